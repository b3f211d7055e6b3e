namespace Solmevo.Utility {
    partial class FilterView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ContextMenuStrip criteriaMenu;
        private System.Windows.Forms.Button criteriaBttn;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.ToolStripMenuItem containsItem;
        private System.Windows.Forms.ToolStripMenuItem startsWithItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.criteriaMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.containsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startsWithItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.filterTextEdit = new System.Windows.Forms.TextBox();
            this.criteriaBttn = new System.Windows.Forms.Button();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.cancelBttn = new System.Windows.Forms.Button();
            this.criteriaMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // criteriaMenu
            // 
            this.criteriaMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.containsItem,
            this.startsWithItem,
            this.toolStripSeparator1});
            this.criteriaMenu.Name = "contextMenuStrip1";
            this.criteriaMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.criteriaMenu.Size = new System.Drawing.Size(130, 54);
            // 
            // containsItem
            // 
            this.containsItem.Checked = true;
            this.containsItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.containsItem.Name = "containsItem";
            this.containsItem.Size = new System.Drawing.Size(129, 22);
            this.containsItem.Text = "Contains";
            this.containsItem.Click += new System.EventHandler(this.containsItem_Click);
            // 
            // startsWithItem
            // 
            this.startsWithItem.Name = "startsWithItem";
            this.startsWithItem.Size = new System.Drawing.Size(129, 22);
            this.startsWithItem.Text = "Starts with";
            this.startsWithItem.Click += new System.EventHandler(this.startsWithItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(126, 6);
            // 
            // filterTextEdit
            // 
            this.filterTextEdit.AcceptsReturn = true;
            this.filterTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.filterTextEdit.CausesValidation = false;
            this.filterTextEdit.Location = new System.Drawing.Point(30, 5);
            this.filterTextEdit.Margin = new System.Windows.Forms.Padding(0);
            this.filterTextEdit.Name = "filterTextEdit";
            this.filterTextEdit.Size = new System.Drawing.Size(160, 13);
            this.filterTextEdit.TabIndex = 5;
            this.toolTips.SetToolTip(this.filterTextEdit, "Enter filter text");
            this.filterTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyDown);
            this.filterTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.filterTextEdit_KeyUp);
            // 
            // criteriaBttn
            // 
            this.criteriaBttn.FlatAppearance.BorderSize = 0;
            this.criteriaBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.criteriaBttn.Image = Solmevo.Utility.Properties.Resources.small_black_magnifier_with_arrow;
            this.criteriaBttn.Location = new System.Drawing.Point(3, 3);
            this.criteriaBttn.Name = "criteriaBttn";
            this.criteriaBttn.Size = new System.Drawing.Size(22, 17);
            this.criteriaBttn.TabIndex = 4;
            this.criteriaBttn.TabStop = false;
            this.criteriaBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTips.SetToolTip(this.criteriaBttn, "Select the filter criteria");
            this.criteriaBttn.UseVisualStyleBackColor = true;
            this.criteriaBttn.Click += new System.EventHandler(this.criteriaBttn_Click);
            // 
            // cancelBttn
            // 
            this.cancelBttn.Image = Solmevo.Utility.Properties.Resources.cross_in_box;
            this.cancelBttn.Location = new System.Drawing.Point(193, 4);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(16, 16);
            this.cancelBttn.TabIndex = 6;
            this.cancelBttn.TabStop = false;
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.cancelBttn.Click += new System.EventHandler(this.cancelBttn_Click);
            // 
            // FilterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.cancelBttn);
            this.Controls.Add(this.filterTextEdit);
            this.Controls.Add(this.criteriaBttn);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FilterView";
            this.Size = new System.Drawing.Size(213, 23);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FilterView_Paint);
            this.Resize += new System.EventHandler(this.FilterView_Resize);
            this.criteriaMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox filterTextEdit;
        private System.Windows.Forms.Button cancelBttn;
    }
}
