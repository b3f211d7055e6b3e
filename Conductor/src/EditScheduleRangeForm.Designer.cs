namespace Conductor
{
    partial class EditScheduleRangeForm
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
            this.templateLabel = new System.Windows.Forms.Label();
            this.templateCombo = new System.Windows.Forms.ComboBox();
            this.daysLabel = new System.Windows.Forms.Label();
            this.daysCombo = new System.Windows.Forms.ComboBox();
            this.startLabel = new System.Windows.Forms.Label();
            this.startPicker = new System.Windows.Forms.DateTimePicker();
            this.endLabel = new System.Windows.Forms.Label();
            this.endPicker = new System.Windows.Forms.DateTimePicker();
            this.overwriteCheck = new System.Windows.Forms.CheckBox();
            this.okBttn = new System.Windows.Forms.Button();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.templateLabel.AutoSize = true;
            this.templateLabel.Location = new System.Drawing.Point(12, 15);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.Text = "Day template";
            this.templateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.templateCombo.Location = new System.Drawing.Point(100, 12);
            this.templateCombo.Name = "templateCombo";
            this.templateCombo.Size = new System.Drawing.Size(220, 21);
            this.templateCombo.TabIndex = 0;
            this.daysLabel.AutoSize = true;
            this.daysLabel.Location = new System.Drawing.Point(12, 42);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Text = "Days";
            this.daysCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.daysCombo.Items.AddRange(new object[] {
            "Every day", "Weekdays", "Weekends", "Mondays", "Tuesdays", "Wednesdays",
            "Thursdays", "Fridays", "Saturdays", "Sundays"});
            this.daysCombo.Location = new System.Drawing.Point(100, 39);
            this.daysCombo.Name = "daysCombo";
            this.daysCombo.Size = new System.Drawing.Size(220, 21);
            this.daysCombo.TabIndex = 1;
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new System.Drawing.Point(12, 69);
            this.startLabel.Name = "startLabel";
            this.startLabel.Text = "From";
            this.startPicker.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.startPicker.Location = new System.Drawing.Point(100, 66);
            this.startPicker.Name = "startPicker";
            this.startPicker.Size = new System.Drawing.Size(220, 20);
            this.startPicker.TabIndex = 2;
            this.endLabel.AutoSize = true;
            this.endLabel.Location = new System.Drawing.Point(12, 95);
            this.endLabel.Name = "endLabel";
            this.endLabel.Text = "To";
            this.endPicker.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.endPicker.Location = new System.Drawing.Point(100, 92);
            this.endPicker.Name = "endPicker";
            this.endPicker.Size = new System.Drawing.Size(220, 20);
            this.endPicker.TabIndex = 3;
            this.overwriteCheck.AutoSize = true;
            this.overwriteCheck.Location = new System.Drawing.Point(100, 120);
            this.overwriteCheck.Name = "overwriteCheck";
            this.overwriteCheck.TabIndex = 4;
            this.overwriteCheck.Text = "Replace templates already on these days";
            this.overwriteCheck.UseVisualStyleBackColor = true;
            this.okBttn.Location = new System.Drawing.Point(164, 152);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 5;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBttn.Location = new System.Drawing.Point(245, 152);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 6;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(332, 187);
            this.Controls.Add(this.templateLabel);
            this.Controls.Add(this.templateCombo);
            this.Controls.Add(this.daysLabel);
            this.Controls.Add(this.daysCombo);
            this.Controls.Add(this.startLabel);
            this.Controls.Add(this.startPicker);
            this.Controls.Add(this.endLabel);
            this.Controls.Add(this.endPicker);
            this.Controls.Add(this.overwriteCheck);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditScheduleRangeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Day Template Range";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label templateLabel;
        private System.Windows.Forms.ComboBox templateCombo;
        private System.Windows.Forms.Label daysLabel;
        private System.Windows.Forms.ComboBox daysCombo;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.DateTimePicker startPicker;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.DateTimePicker endPicker;
        private System.Windows.Forms.CheckBox overwriteCheck;
        private System.Windows.Forms.Button okBttn;
        private System.Windows.Forms.Button cancelBttn;
    }
}
