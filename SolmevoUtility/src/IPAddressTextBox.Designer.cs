namespace Solmevo.Utility
{
    partial class IPAddressTextBox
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
            this.ex1 = new System.Windows.Forms.NumericUpDown();
            this.ex2 = new System.Windows.Forms.NumericUpDown();
            this.ex3 = new System.Windows.Forms.NumericUpDown();
            this.ex4 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ex1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ex2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ex3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ex4)).BeginInit();
            this.SuspendLayout();
            // 
            // ex1
            // 
            this.ex1.Location = new System.Drawing.Point(0, 0);
            this.ex1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ex1.Name = "ex1";
            this.ex1.Size = new System.Drawing.Size(49, 20);
            this.ex1.TabIndex = 0;
            this.ex1.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ex1.ValueChanged += new System.EventHandler(this.extentValueChanged);
            this.ex1.Enter += new System.EventHandler(this.extent_Enter);
            this.ex1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // ex2
            // 
            this.ex2.Location = new System.Drawing.Point(65, 0);
            this.ex2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ex2.Name = "ex2";
            this.ex2.Size = new System.Drawing.Size(49, 20);
            this.ex2.TabIndex = 1;
            this.ex2.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ex2.ValueChanged += new System.EventHandler(this.extentValueChanged);
            this.ex2.Enter += new System.EventHandler(this.extent_Enter);
            this.ex2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // ex3
            // 
            this.ex3.Location = new System.Drawing.Point(130, 0);
            this.ex3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ex3.Name = "ex3";
            this.ex3.Size = new System.Drawing.Size(49, 20);
            this.ex3.TabIndex = 2;
            this.ex3.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ex3.ValueChanged += new System.EventHandler(this.extentValueChanged);
            this.ex3.Enter += new System.EventHandler(this.extent_Enter);
            this.ex3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // ex4
            // 
            this.ex4.Location = new System.Drawing.Point(195, 0);
            this.ex4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ex4.Name = "ex4";
            this.ex4.Size = new System.Drawing.Size(49, 20);
            this.ex4.TabIndex = 3;
            this.ex4.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ex4.ValueChanged += new System.EventHandler(this.extentValueChanged);
            this.ex4.Enter += new System.EventHandler(this.extent_Enter);
            this.ex4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 2);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(117, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = ".";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(182, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = ".";
            // 
            // IPAddressTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ex4);
            this.Controls.Add(this.ex3);
            this.Controls.Add(this.ex2);
            this.Controls.Add(this.ex1);
            this.Name = "IPAddressTextBox";
            this.Size = new System.Drawing.Size(246, 22);
            ((System.ComponentModel.ISupportInitialize)(this.ex1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ex2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ex3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ex4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown ex1;
        private System.Windows.Forms.NumericUpDown ex2;
        private System.Windows.Forms.NumericUpDown ex3;
        private System.Windows.Forms.NumericUpDown ex4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
