namespace Conductor
{
    partial class ActivityView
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityView));
            this.activityGrid = new Solmevo.Utility.CDataGridView(this.components);
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.col_Kind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Started = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Scheduled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_StopBttn = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 17);
            // 
            // iconBox
            // 
            this.iconBox.Image = global::Conductor.Properties.Resources.activity_button;
            // 
            // activityGrid
            // 
            this.activityGrid.AllowUserToAddRows = false;
            this.activityGrid.AllowUserToDeleteRows = false;
            this.activityGrid.AllowUserToResizeRows = false;
            this.activityGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.activityGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.activityGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.activityGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Kind,
            this.col_Started,
            this.col_Name,
            this.col_Scheduled,
            this.col_StopBttn});
            this.activityGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.activityGrid.Location = new System.Drawing.Point(0, 53);
            this.activityGrid.MultiSelect = false;
            this.activityGrid.Name = "activityGrid";
            this.activityGrid.ReadOnly = true;
            this.activityGrid.RowHeadersVisible = false;
            this.activityGrid.RowTemplate.Height = 32;
            this.activityGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.activityGrid.ShowEditingIcon = false;
            this.activityGrid.Size = new System.Drawing.Size(687, 480);
            this.activityGrid.TabIndex = 9;
            this.activityGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_CellPainting);
            this.activityGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "scheduled_icon.png");
            // 
            // col_Kind
            // 
            this.col_Kind.DataPropertyName = "col_Kind";
            this.col_Kind.HeaderText = "Kind";
            this.col_Kind.Name = "col_Kind";
            this.col_Kind.ReadOnly = true;
            this.col_Kind.Width = 160;
            // 
            // col_Started
            // 
            this.col_Started.DataPropertyName = "col_Started";
            this.col_Started.HeaderText = "Started";
            this.col_Started.Name = "col_Started";
            this.col_Started.ReadOnly = true;
            // 
            // col_Name
            // 
            this.col_Name.DataPropertyName = "col_Name";
            this.col_Name.HeaderText = "Description";
            this.col_Name.MinimumWidth = 50;
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            this.col_Name.Width = 300;
            // 
            // col_Scheduled
            // 
            this.col_Scheduled.HeaderText = "";
            this.col_Scheduled.MinimumWidth = 20;
            this.col_Scheduled.Name = "col_Scheduled";
            this.col_Scheduled.ReadOnly = true;
            this.col_Scheduled.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_Scheduled.ToolTipText = "Scheduled";
            this.col_Scheduled.Width = 20;
            // 
            // col_StopBttn
            // 
            this.col_StopBttn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.col_StopBttn.DividerWidth = 2;
            this.col_StopBttn.HeaderText = "Stop";
            this.col_StopBttn.MinimumWidth = 40;
            this.col_StopBttn.Name = "col_StopBttn";
            this.col_StopBttn.ReadOnly = true;
            this.col_StopBttn.ToolTipText = "Stop the activity";
            this.col_StopBttn.Width = 40;
            // 
            // ActivityView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.activityGrid);
            this.Name = "ActivityView";
            this.Load += new System.EventHandler(this.ActivityView_Load);
            this.Controls.SetChildIndex(this.activityGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Solmevo.Utility.CDataGridView activityGrid;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Kind;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Started;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Scheduled;
        private System.Windows.Forms.DataGridViewButtonColumn col_StopBttn;
    }
}
