namespace Conductor
{
    partial class ImportCalendarForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.fileLabel = new System.Windows.Forms.Label();
            this.eventList = new System.Windows.Forms.ListView();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.summaryColumn = new System.Windows.Forms.ColumnHeader();
            this.templateLabel = new System.Windows.Forms.Label();
            this.templateCombo = new System.Windows.Forms.ComboBox();
            this.okBttn = new System.Windows.Forms.Button();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.fileLabel.AutoEllipsis = true;
            this.fileLabel.Location = new System.Drawing.Point(12, 9);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(436, 18);
            this.eventList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.eventList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.dateColumn, this.summaryColumn });
            this.eventList.FullRowSelect = true;
            this.eventList.HideSelection = false;
            this.eventList.Location = new System.Drawing.Point(12, 30);
            this.eventList.Name = "eventList";
            this.eventList.Size = new System.Drawing.Size(436, 230);
            this.eventList.TabIndex = 0;
            this.eventList.View = System.Windows.Forms.View.Details;
            this.dateColumn.Text = "Date";
            this.dateColumn.Width = 170;
            this.summaryColumn.Text = "Summary";
            this.summaryColumn.Width = 240;
            this.templateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.templateLabel.AutoSize = true;
            this.templateLabel.Location = new System.Drawing.Point(12, 273);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.Text = "Assign day template";
            this.templateCombo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.templateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.templateCombo.Location = new System.Drawing.Point(130, 270);
            this.templateCombo.Name = "templateCombo";
            this.templateCombo.Size = new System.Drawing.Size(200, 21);
            this.templateCombo.TabIndex = 1;
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.Location = new System.Drawing.Point(292, 305);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 2;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBttn.Location = new System.Drawing.Point(373, 305);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 3;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(460, 340);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.eventList);
            this.Controls.Add(this.templateLabel);
            this.Controls.Add(this.templateCombo);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.MinimizeBox = false;
            this.Name = "ImportCalendarForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Calendar";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label fileLabel;
        private System.Windows.Forms.ListView eventList;
        private System.Windows.Forms.ColumnHeader dateColumn;
        private System.Windows.Forms.ColumnHeader summaryColumn;
        private System.Windows.Forms.Label templateLabel;
        private System.Windows.Forms.ComboBox templateCombo;
        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.Button cancelBttn;
    }
}
