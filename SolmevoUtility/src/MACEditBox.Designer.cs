namespace Solmevo.Utility
{
    partial class MACEditBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ex1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ex2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ex4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ex3 = new System.Windows.Forms.TextBox();
            this.ex6 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ex5 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ex1
            // 
            this.ex1.Location = new System.Drawing.Point(0, 0);
            this.ex1.Name = "ex1";
            this.ex1.Size = new System.Drawing.Size(29, 20);
            this.ex1.TabIndex = 0;
            this.ex1.Text = "MM";
            this.ex1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ex_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = ":";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(75, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = ":";
            // 
            // ex2
            // 
            this.ex2.Location = new System.Drawing.Point(44, 0);
            this.ex2.Name = "ex2";
            this.ex2.Size = new System.Drawing.Size(29, 20);
            this.ex2.TabIndex = 1;
            this.ex2.Text = "MM";
            this.ex2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ex_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(165, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = ":";
            // 
            // ex4
            // 
            this.ex4.Location = new System.Drawing.Point(134, 0);
            this.ex4.Name = "ex4";
            this.ex4.Size = new System.Drawing.Size(29, 20);
            this.ex4.TabIndex = 3;
            this.ex4.Text = "MM";
            this.ex4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ex_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(121, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = ":";
            // 
            // ex3
            // 
            this.ex3.AcceptsReturn = true;
            this.ex3.Location = new System.Drawing.Point(90, 0);
            this.ex3.Name = "ex3";
            this.ex3.Size = new System.Drawing.Size(29, 20);
            this.ex3.TabIndex = 2;
            this.ex3.Text = "MM";
            this.ex3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ex_KeyDown);
            // 
            // ex6
            // 
            this.ex6.Location = new System.Drawing.Point(224, 0);
            this.ex6.Name = "ex6";
            this.ex6.Size = new System.Drawing.Size(29, 20);
            this.ex6.TabIndex = 5;
            this.ex6.Text = "MM";
            this.ex6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ex_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(211, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = ":";
            // 
            // ex5
            // 
            this.ex5.Location = new System.Drawing.Point(180, 0);
            this.ex5.Name = "ex5";
            this.ex5.Size = new System.Drawing.Size(29, 20);
            this.ex5.TabIndex = 4;
            this.ex5.Text = "MM";
            this.ex5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ex_KeyDown);
            // 
            // MACEditBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.ex6);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ex5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ex4);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ex3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ex2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ex1);
            this.Name = "MACEditBox";
            this.Size = new System.Drawing.Size(256, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox ex1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ex2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ex4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ex3;
        private System.Windows.Forms.TextBox ex6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ex5;
    }
}
