/*
 * Shows one month as a seven-column, six-row calendar grid with a list of day templates beside it,
 * and lets the user assign or remove a template on the selected days. Each in-month cell holds a
 * DayData built by fillGridDayData from the schedule items stored for the viewed year and month;
 * cells outside the month hold null, and painting, button states, assign, delete and polling all
 * test for that null. The navigation buttons change currentDate and then refill the grid and the
 * date label. Assign and delete write through DB and then change the cell's DayData in place and
 * repaint, without a new query. A five-second timer and a database-change notification bring in
 * changes made elsewhere.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Solmevo.Utility;

namespace Conductor
{
	/// <summary>
	/// Summary description for MonthView.
	/// </summary>
	public class MonthView : SchedulerBaseView
	{
		/// <summary>
		/// The viewed month. Every handler that changes it refills the grid and updates the label
		/// straight after, so cells and label stay in step.
		/// </summary>
		private DateTime currentDate;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.Panel rightPanel;
		private CToolStrip toolbar;
		private System.Windows.Forms.ToolStripButton changeRangeBttn;
		private CListBox templatesListBox;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private CToolStrip dateToolbar;
		private System.Windows.Forms.ToolStripButton todayBttn;
		private System.Windows.Forms.ToolStripButton skipBackBttn;
		private System.Windows.Forms.ToolStripButton stepBackBttn;
		private System.Windows.Forms.ToolStripLabel dateDisplayLabel;
		private System.Windows.Forms.ToolStripButton stepForwardBttn;
		private System.Windows.Forms.ToolStripButton skipForwardBttn;
		/// <summary>
		/// Cell values are DayData for days of the viewed month and null for padding cells; no
		/// other value type is ever stored.
		/// </summary>
		private System.Windows.Forms.DataGridView monthGrid;
        private System.Windows.Forms.ToolStripButton assignBttn;
		private System.Windows.Forms.ToolStripButton deleteBttn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private DataGridViewTextBoxColumn col_Sunday;
		private DataGridViewTextBoxColumn col_Monday;
		private DataGridViewTextBoxColumn col_Tuesday;
		private DataGridViewTextBoxColumn col_Wednesday;
		private DataGridViewTextBoxColumn col_Thursday;
		private DataGridViewTextBoxColumn col_Friday;
		private DataGridViewTextBoxColumn col_Saturday;
		private System.Windows.Forms.Panel splitStripPanel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton importBttn;
		private OpenFileDialog openFileDialog;
		/// <summary>
		/// Interval is 5000 ms; it is enabled only once MonthView_Load has filled the grid.
		/// </summary>
		private Timer refreshViewTimer;

		public MonthView()
		{
            InitializeComponent();

            foreach (Control c in this.Controls)
            {
                // Every top-level control takes the system message-box font before the date label
                // size is worked out from the view's font.
                c.Font = SystemFonts.MessageBoxFont;
            }

            currentDate = DateTime.Today;
            // The loop above sets only the child controls' fonts, so this.Font here is still the
            // view's own font and the label ends up two points larger than it.
            dateDisplayLabel.Font = new Font(this.Font.FontFamily, this.Font.Size + 2);

            // Zoom is applied to the template list and the bottom toolbar only; the date toolbar
            // and the grid keep their size.
            templatesListBox.Zoom(AppOptions.zoomLevel);
            toolbar.Zoom(AppOptions.zoomLevel);
            if (AppOptions.zoomLevel > 1)
            {
                // At larger zoom levels the template panel grows by half, from 175 to 262 pixels.
                leftPanel.Width = (int) (leftPanel.Width * 1.5);
            }
        }

        /// <summary>
        /// The components container holds the timer, which was created with it, so disposing the
        /// container also stops and releases the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthView));
            this.leftPanel = new System.Windows.Forms.Panel();
            this.templatesListBox = new Conductor.CListBox(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.monthGrid = new System.Windows.Forms.DataGridView();
            this.col_Sunday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Monday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Tuesday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Wednesday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Thursday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Friday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Saturday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateToolbar = new Conductor.CToolStrip(this.components);
            this.skipBackBttn = new System.Windows.Forms.ToolStripButton();
            this.stepBackBttn = new System.Windows.Forms.ToolStripButton();
            this.dateDisplayLabel = new System.Windows.Forms.ToolStripLabel();
            this.stepForwardBttn = new System.Windows.Forms.ToolStripButton();
            this.skipForwardBttn = new System.Windows.Forms.ToolStripButton();
            this.todayBttn = new System.Windows.Forms.ToolStripButton();
            this.toolbar = new Conductor.CToolStrip(this.components);
            this.assignBttn = new System.Windows.Forms.ToolStripButton();
            this.deleteBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.changeRangeBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.importBttn = new System.Windows.Forms.ToolStripButton();
            this.splitStripPanel = new System.Windows.Forms.Panel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.refreshViewTimer = new System.Windows.Forms.Timer(this.components);
            this.leftPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.rightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monthGrid)).BeginInit();
            this.dateToolbar.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            //
            // leftPanel
            //
            this.leftPanel.Controls.Add(this.templatesListBox);
            this.leftPanel.Controls.Add(this.panel1);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(175, 416);
            this.leftPanel.TabIndex = 8;
            //
            // templatesListBox
            //
            this.templatesListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.templatesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templatesListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.templatesListBox.FormattingEnabled = true;
            this.templatesListBox.IntegralHeight = false;
            this.templatesListBox.ItemHeight = 17;
            this.templatesListBox.Location = new System.Drawing.Point(0, 39);
            this.templatesListBox.Name = "templatesListBox";
            this.templatesListBox.Size = new System.Drawing.Size(175, 377);
            this.templatesListBox.TabIndex = 0;
            this.templatesListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.templatesListBox_DrawItem);
            this.templatesListBox.SelectedIndexChanged += new System.EventHandler(this.templatesListBox_SelectedIndexChanged);
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(175, 39);
            this.panel1.TabIndex = 4;
            //
            // label1
            //
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Templates";
            //
            // rightPanel
            //
            this.rightPanel.Controls.Add(this.monthGrid);
            this.rightPanel.Controls.Add(this.dateToolbar);
            this.rightPanel.Controls.Add(this.toolbar);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightPanel.Location = new System.Drawing.Point(176, 0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(396, 416);
            this.rightPanel.TabIndex = 9;
            //
            // monthGrid
            //
            this.monthGrid.AllowDrop = true;
            this.monthGrid.AllowUserToAddRows = false;
            this.monthGrid.AllowUserToDeleteRows = false;
            this.monthGrid.AllowUserToResizeColumns = false;
            this.monthGrid.AllowUserToResizeRows = false;
            this.monthGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.monthGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.monthGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.monthGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.monthGrid.ColumnHeadersHeight = 24;
            this.monthGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.monthGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Sunday,
            this.col_Monday,
            this.col_Tuesday,
            this.col_Wednesday,
            this.col_Thursday,
            this.col_Friday,
            this.col_Saturday});
            this.monthGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthGrid.EnableHeadersVisualStyles = false;
            this.monthGrid.Location = new System.Drawing.Point(0, 39);
            this.monthGrid.Name = "monthGrid";
            this.monthGrid.ReadOnly = true;
            this.monthGrid.RowHeadersVisible = false;
            this.monthGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.monthGrid.RowTemplate.Height = 40;
            this.monthGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.monthGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.monthGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.monthGrid.ShowCellErrors = false;
            this.monthGrid.ShowEditingIcon = false;
            this.monthGrid.ShowRowErrors = false;
            this.monthGrid.Size = new System.Drawing.Size(396, 348);
            this.monthGrid.StandardTab = true;
            this.monthGrid.TabIndex = 1;
            this.monthGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.monthGrid_CellPainting);
            this.monthGrid.SelectionChanged += new System.EventHandler(this.monthGrid_SelectionChanged);
            this.monthGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.monthGrid_KeyDown);
            this.monthGrid.Resize += new System.EventHandler(this.monthGrid_Resize);
            //
            // col_Sunday
            //
            this.col_Sunday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Sunday.HeaderText = "Sunday";
            this.col_Sunday.Name = "col_Sunday";
            this.col_Sunday.ReadOnly = true;
            this.col_Sunday.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // col_Monday
            //
            this.col_Monday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Monday.HeaderText = "Monday";
            this.col_Monday.Name = "col_Monday";
            this.col_Monday.ReadOnly = true;
            this.col_Monday.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // col_Tuesday
            //
            this.col_Tuesday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Tuesday.HeaderText = "Tuesday";
            this.col_Tuesday.Name = "col_Tuesday";
            this.col_Tuesday.ReadOnly = true;
            this.col_Tuesday.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // col_Wednesday
            //
            this.col_Wednesday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Wednesday.HeaderText = "Wednesday";
            this.col_Wednesday.Name = "col_Wednesday";
            this.col_Wednesday.ReadOnly = true;
            this.col_Wednesday.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // col_Thursday
            //
            this.col_Thursday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Thursday.HeaderText = "Thursday";
            this.col_Thursday.Name = "col_Thursday";
            this.col_Thursday.ReadOnly = true;
            this.col_Thursday.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // col_Friday
            //
            this.col_Friday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Friday.HeaderText = "Friday";
            this.col_Friday.Name = "col_Friday";
            this.col_Friday.ReadOnly = true;
            this.col_Friday.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // col_Saturday
            //
            this.col_Saturday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Saturday.HeaderText = "Saturday";
            this.col_Saturday.Name = "col_Saturday";
            this.col_Saturday.ReadOnly = true;
            this.col_Saturday.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // dateToolbar
            //
            this.dateToolbar.AutoSize = false;
            this.dateToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.dateToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dateToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.skipBackBttn,
            this.stepBackBttn,
            this.dateDisplayLabel,
            this.stepForwardBttn,
            this.skipForwardBttn,
            this.todayBttn});
            this.dateToolbar.Location = new System.Drawing.Point(0, 0);
            this.dateToolbar.Name = "dateToolbar";
            this.dateToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dateToolbar.Size = new System.Drawing.Size(396, 39);
            this.dateToolbar.TabIndex = 10;
            //
            // skipBackBttn
            //
            this.skipBackBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.skipBackBttn.Image = global::Conductor.Properties.Resources.media_skip_backward32;
            this.skipBackBttn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.skipBackBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.skipBackBttn.Name = "skipBackBttn";
            this.skipBackBttn.Size = new System.Drawing.Size(36, 36);
            this.skipBackBttn.Text = "Previous year";
            this.skipBackBttn.Click += new System.EventHandler(this.skipBackBttn_Click);
            //
            // stepBackBttn
            //
            this.stepBackBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stepBackBttn.Image = global::Conductor.Properties.Resources.media_seek_backward32;
            this.stepBackBttn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stepBackBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stepBackBttn.Name = "stepBackBttn";
            this.stepBackBttn.Size = new System.Drawing.Size(36, 36);
            this.stepBackBttn.Text = "Previous Month";
            this.stepBackBttn.Click += new System.EventHandler(this.stepBackBttn_Click);
            //
            // dateDisplayLabel
            //
            this.dateDisplayLabel.AutoSize = false;
            this.dateDisplayLabel.Name = "dateDisplayLabel";
            this.dateDisplayLabel.Size = new System.Drawing.Size(150, 36);
            this.dateDisplayLabel.Text = "28 Jan 2010";
            //
            // stepForwardBttn
            //
            this.stepForwardBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stepForwardBttn.Image = global::Conductor.Properties.Resources.media_seek_forward32;
            this.stepForwardBttn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.stepForwardBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stepForwardBttn.Name = "stepForwardBttn";
            this.stepForwardBttn.Size = new System.Drawing.Size(36, 36);
            this.stepForwardBttn.Text = "Next Month";
            this.stepForwardBttn.Click += new System.EventHandler(this.stepForwardBttn_Click);
            //
            // skipForwardBttn
            //
            this.skipForwardBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.skipForwardBttn.Image = global::Conductor.Properties.Resources.media_skip_forward32;
            this.skipForwardBttn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.skipForwardBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.skipForwardBttn.Name = "skipForwardBttn";
            this.skipForwardBttn.Size = new System.Drawing.Size(36, 36);
            this.skipForwardBttn.Text = "Next Year";
            this.skipForwardBttn.Click += new System.EventHandler(this.skipForwardBttn_Click);
            //
            // todayBttn
            //
            this.todayBttn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.todayBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.todayBttn.Image = ((System.Drawing.Image)(resources.GetObject("todayBttn.Image")));
            this.todayBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.todayBttn.Name = "todayBttn";
            this.todayBttn.Size = new System.Drawing.Size(90, 36);
            this.todayBttn.Text = "Current Month";
            this.todayBttn.ToolTipText = "Set the view to the current month";
            this.todayBttn.Click += new System.EventHandler(this.todayBttn_Click);
            //
            // toolbar
            //
            this.toolbar.AutoSize = false;
            this.toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assignBttn,
            this.deleteBttn,
            this.toolStripSeparator2,
            this.changeRangeBttn,
            this.toolStripSeparator1,
            this.importBttn});
            this.toolbar.Location = new System.Drawing.Point(0, 387);
            this.toolbar.Name = "toolbar";
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(396, 29);
            this.toolbar.TabIndex = 8;
            this.toolbar.Text = "toolStrip1";
            //
            // assignBttn
            //
            this.assignBttn.AutoSize = false;
            this.assignBttn.Image = global::Conductor.Properties.Resources.small_black_star;
            this.assignBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.assignBttn.Name = "assignBttn";
            this.assignBttn.Size = new System.Drawing.Size(62, 22);
            this.assignBttn.Text = "Assign";
            this.assignBttn.ToolTipText = "Assign the selected day template\r\nto the selected days of the month.";
            this.assignBttn.Click += new System.EventHandler(this.assignBttn_Click);
            //
            // deleteBttn
            //
            this.deleteBttn.AutoSize = false;
            this.deleteBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
            this.deleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteBttn.Name = "deleteBttn";
            this.deleteBttn.Size = new System.Drawing.Size(60, 22);
            this.deleteBttn.Text = "Delete";
            this.deleteBttn.ToolTipText = "Remove the day template from the selected\r\ndays of the month";
            this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            //
            // changeRangeBttn
            //
            this.changeRangeBttn.AutoSize = false;
            this.changeRangeBttn.Image = global::Conductor.Properties.Resources.change_range;
            this.changeRangeBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.changeRangeBttn.Name = "changeRangeBttn";
            this.changeRangeBttn.Size = new System.Drawing.Size(69, 22);
            this.changeRangeBttn.Text = "Range...";
            this.changeRangeBttn.ToolTipText = "Assign or remove day templates from a \r\nrange of days";
            this.changeRangeBttn.Click += new System.EventHandler(this.changeRangeBttn_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            //
            // importBttn
            //
            this.importBttn.AutoSize = false;
            this.importBttn.Image = global::Conductor.Properties.Resources.import_calendar16;
            this.importBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importBttn.Name = "importBttn";
            this.importBttn.Size = new System.Drawing.Size(72, 22);
            this.importBttn.Text = "Import...";
            this.importBttn.Click += new System.EventHandler(this.importBttn_Click);
            //
            // splitStripPanel
            //
            this.splitStripPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitStripPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitStripPanel.Location = new System.Drawing.Point(175, 0);
            this.splitStripPanel.Name = "splitStripPanel";
            this.splitStripPanel.Size = new System.Drawing.Size(1, 416);
            this.splitStripPanel.TabIndex = 1;
            //
            // openFileDialog
            //
            this.openFileDialog.DefaultExt = "ics";
            this.openFileDialog.Filter = "iCal Files|*.ics|All Files|*.*";
            this.openFileDialog.Title = "Select Calendar File";
            //
            // refreshViewTimer
            //
            this.refreshViewTimer.Interval = 5000;
            this.refreshViewTimer.Tick += new System.EventHandler(this.refreshViewTimer_Tick);
            //
            // MonthView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.splitStripPanel);
            this.Controls.Add(this.leftPanel);
            this.Name = "MonthView";
            this.Size = new System.Drawing.Size(572, 416);
            this.Load += new System.EventHandler(this.MonthView_Load);
            this.leftPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.rightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.monthGrid)).EndInit();
            this.dateToolbar.ResumeLayout(false);
            this.dateToolbar.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// One entry in the template list, with the template's stored id, name and colour; the list
		/// box holds these objects directly.
		/// </summary>
		private class TemplateData
		{
			public string name;
			public Color colour;
			public long id;

			public TemplateData(long id, string name, int argb)
			{
				this.id = id;
				this.name = name;
				// The stored colour is a packed ARGB integer.
				colour = Color.FromArgb(argb);
			}

			/// <summary>
			/// Gives the template name wherever the list item is turned into text.
			/// </summary>
			public override string ToString()
			{
				return name;
			}
		}

		/// <summary>
		/// The value held by one in-month grid cell: the stored schedule item id, the day number
		/// and a copy of its template's name and colour, so painting needs no query.
		/// </summary>
		private class DayData
		{
			public long id;
			public int dayNumber;
			public bool templateAssigned;
			public string templateName;
			public Color templateColour;

			public DayData(long id, int dayOfMonth, string templateName, Color colour)
			{
				this.id = id;
				// An id of -1 marks a day with no stored schedule item; assign and delete test id
				// against -1 to choose between insert, update and delete.
				templateAssigned = (id != -1);
				dayNumber = dayOfMonth;
				this.templateName = templateName;
				templateColour = colour;
			}

			public override string ToString()
			{
				// The grid paints this day number as the cell text, because the cell value is the
				// DayData itself.
				return dayNumber.ToString();
			}
		}

		/// <summary>
		/// Id of the template selected in the list.
		/// </summary>
		public long selectedTemplateId
		{
			get
			{
				if (templatesListBox.SelectedItem == null)
				{
					// -1 means no template is selected.
					return -1;
				}
				else
				{
					// Every list item is a TemplateData, since loadTemplateList adds nothing else.
					return (templatesListBox.SelectedItem as TemplateData).id;
				}
			}

			// Changing the selection here raises SelectedIndexChanged when the index actually
			// changes, which updates the buttons and passes on the new id.
			set
			{
				// Values that match no template fall back to the first item. On an empty list the
				// selection is left as it is.
				foreach (Object o in templatesListBox.Items)
				{
					if ((o as TemplateData).id == value)
					{
						templatesListBox.SelectedItem = o;
						return;
					}
				}
				if (templatesListBox.Items.Count > 0)
				{
					templatesListBox.SelectedItem = templatesListBox.Items[0];
					return;
				}
			}
		}

		#region Event Handlers

		private void MonthView_Load(object sender, EventArgs e)
		{
			// Subscribed on load rather than in the constructor, so the handler only runs once the
			// grid and list are set up.
			NotificationCentre.global.OnDatabaseChange += new NotificationCentre.DatabaseChangedEventHandler(global_OnDatabaseChange);

			// Rows must exist before fillGridDayData runs, because it only fills existing rows and
			// has none to fill otherwise.
			monthGrid.Rows.Add(6);
			fillGridDayData();
            updateDateDisplay();
            loadTemplateList();
            updateControlStates();
			// The timer starts last, so its first poll runs against a filled grid.
			refreshViewTimer.Enabled = true;
        }

		/// <summary>
		/// The cells hold copies of template names and colours, so after the templates change the
		/// grid is refilled as well as the list, and renamed or recoloured templates show at once.
		/// </summary>
		void global_OnDatabaseChange(object sender, NotificationCentre.DatabaseChangedEventArgs args)
		{
			// Check if the template list is out of date
			if ((args.tablesChanged & NotificationCentre.DBTable.Templates) != 0)
			{
				loadTemplateList();
				fillGridDayData();
			}
		}

		private void templatesListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			ListBox listBox = sender as ListBox;
			
			// For a selected item this fills the highlight colour, so the text brush below must
			// switch to HighlightText to stay readable.
			e.DrawBackground();
			
			// The index is -1 when the list is empty; the background is still drawn first.
			if (e.Index < 0)
			{
				return;
			}

			// The colour box, the name and the focus rectangle are drawn in that order, so the
			// name is drawn over the box where they overlap.
			TemplateData templateData = (TemplateData)listBox.Items[e.Index];

			// Items with an id of zero or less get no colour box, only their name.
			if (templateData.id > 0)
			{
				// With the 17-pixel item height this gives an 11-pixel box 23 pixels wide, ending
				// 4 pixels short of the item's right edge.
				int heightOfColourBox = e.Bounds.Height - 6;

				// Anti-aliasing is set only for the rounded box and the old mode is put back, so
				// the text and focus rectangle draw as before.
				SmoothingMode oldSmoothing = e.Graphics.SmoothingMode;
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				using (SolidBrush fillBrush = new SolidBrush(templateData.colour))
				{
					e.Graphics.FillRoundRect(fillBrush,
						e.Bounds.Left + e.Bounds.Width - heightOfColourBox - 16,	// right aligned
						e.Bounds.Top + 2,											// vertical offset of 2
						heightOfColourBox + 12,
						heightOfColourBox,
						2	);														// 2 pixel rounding radius
				}
				e.Graphics.SmoothingMode = oldSmoothing;
			}

			Brush textBrush;
			if ((e.State & DrawItemState.Selected) != 0)
			{
				textBrush = SystemBrushes.HighlightText;
			}
			else
			{
				textBrush = SystemBrushes.WindowText;
			}
			using (StringFormat drawFormat = new StringFormat())
			{
				drawFormat.LineAlignment = StringAlignment.Center;
				// The name is drawn across the full item bounds and centred vertically;
				// horizontally it starts at the left edge.
				e.Graphics.DrawString(templateData.name, listBox.Font, textBrush, e.Bounds, drawFormat);
			}

			if ((e.State & DrawItemState.Focus) != 0)
			{
			    ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
			}
		}

		/// <summary>
		/// Paints each body cell in full: padding cells as a grey block, day cells as the normal
		/// background and day number, then the template's colour box and a red outline on today.
		/// </summary>
		private void monthGrid_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (e.Value == null)
				{
					// A null value marks a cell outside the viewed month, which is drawn as a
					// plain control-coloured block.
					e.PaintBackground(e.CellBounds, false);
					Rectangle filledRect = e.CellBounds;
					filledRect.Inflate(-1, -1);
					e.Graphics.FillRectangle(SystemBrushes.Control, filledRect);
				}
				else
				{
					// Any non-null value is a DayData, because fillGridDayData stores nothing
					// else.
					DayData cellData = (DayData)e.Value;

					// Passing true lets a selected day show the selection highlight; the padding
					// branch passes false so those cells never look selected.
					e.PaintBackground(e.CellBounds, true);
					e.PaintContent(e.CellBounds);

					if (cellData.templateAssigned)
					{
						Rectangle filledRect = e.CellBounds;
						// The fill is inset 6 pixels on every side, then its left edge moves 16
						// pixels further right. A 100x40 cell gives a 72x28 box starting 22 pixels
						// in.
						filledRect.Inflate(-6, -6);
						filledRect.X += 16;
						filledRect.Width -= 16;

						SmoothingMode oldSmoothing = e.Graphics.SmoothingMode;
						e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
						using (SolidBrush fillBrush = new SolidBrush(cellData.templateColour))
						{
							e.Graphics.FillRoundRect(fillBrush, filledRect, 4);
						}
						e.Graphics.SmoothingMode = oldSmoothing;
					}

					// DateTime.Now is read on each paint, so the today outline moves to the new
					// day only when the grid is next repainted.
					DateTime now = DateTime.Now;
					// Only the year and month of currentDate are compared; its day part is never
					// used by the view.
					if ((now.Month == currentDate.Month) && (now.Year == currentDate.Year) && (cellData.dayNumber == now.Day))
					{
						// This is today
						// Need to redraw the outline at a reduced size to get round trouble with the repainting of the
						// three sides shared with adjacent cells

						Rectangle outline = e.CellBounds;
						// The last column loses 4 pixels of width rather than 2, so its outline
						// stays inside the cell.
						if (e.ColumnIndex == monthGrid.ColumnCount - 1)
						{
							outline.Width -= 4;
						}
						else
						{
							outline.Width -= 2;
						}
						outline.Height -= 2;
						using (Pen p = new Pen(Color.Red))
						{
							e.Graphics.DrawRectangle(p, outline);
						}
					}

				}
				// Marking every body cell handled stops the grid's default painting; the header
				// row (index -1) still paints normally.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Resets currentDate to today and refills, whatever month was being viewed.
		/// </summary>
		private void todayBttn_Click(object sender, System.EventArgs e)
		{
			currentDate = DateTime.Today;
			fillGridDayData();
			updateDateDisplay();
		}

		private void skipBackBttn_Click(object sender, System.EventArgs e)
		{
			// AddYears also clamps the day, so 29 February becomes 28 February; only year and
			// month are used afterwards.
			currentDate = currentDate.AddYears(-1);
			fillGridDayData();
			updateDateDisplay();
		}

		private void stepBackBttn_Click(object sender, System.EventArgs e)
		{
			// AddMonths clamps the day; 31 January becomes the last day of February. This is
			// harmless because only the year and month are shown.
			currentDate = currentDate.AddMonths(-1);
			fillGridDayData();
			updateDateDisplay();
		}

		private void stepForwardBttn_Click(object sender, System.EventArgs e)
		{
			currentDate = currentDate.AddMonths(1);
			fillGridDayData();
			updateDateDisplay();
		}

		private void skipForwardBttn_Click(object sender, System.EventArgs e)
		{
			currentDate = currentDate.AddYears(1);
			fillGridDayData();
			updateDateDisplay();
		}

		private void changeRangeBttn_Click(object sender, System.EventArgs e)
		{
            rangeChange();
        }

        private void monthGrid_Resize(object sender, System.EventArgs e)
		{
			// The rows exist only after MonthView_Load adds all six, so a resize before that
			// changes nothing.
			foreach (DataGridViewRow row in monthGrid.Rows)
			{
				// The space below the headers is split evenly over the six rows. With a 348-pixel
				// client height and 24-pixel headers, each row is 54 pixels; any remainder pixels
				// stay empty.
				row.Height = (monthGrid.ClientSize.Height - monthGrid.ColumnHeadersHeight) / 6;
			}
		}

        private void assignBttn_Click(object sender, System.EventArgs e)
        {
            assignTemplateToSelected();
        }

		private void deleteBttn_Click(object sender, System.EventArgs e)
		{
			deleteTemplateFromSelected();
		}

		/// <summary>
		/// selectedTemplateId is -1 when the selection was cleared, and that value is passed on as
		/// it is.
		/// </summary>
		private void templatesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			updateControlStates();
			notifySelectedTemplateChange(selectedTemplateId);
        }

        private void monthGrid_SelectionChanged(object sender, System.EventArgs e)
		{
            updateControlStates();
        }

		/// <summary>
		/// Alt with Left or Right steps a month, and Alt+Shift with Left or Right skips a year.
		/// Delete, Backspace and minus remove the template, while Return, Insert and plus assign
		/// it. PerformClick does nothing for a disabled button, so these keys follow the same
		/// enabled rules as the toolbar.
		/// </summary>
		private void monthGrid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Left && e.Alt && !e.Shift)
			{
				stepBackBttn.PerformClick();
			}
			else if(e.KeyCode == Keys.Right && e.Alt && !e.Shift)
			{
				stepForwardBttn.PerformClick();
			}
			// Alt+Left without Shift was handled above. In this second chain it matches none of
			// the tests, so one key press never fires two actions.
			if (e.KeyCode == Keys.Left && e.Shift && e.Alt)
			{
				skipBackBttn.PerformClick();
			}
			else if (e.KeyCode == Keys.Right && e.Shift && e.Alt)
			{
				skipForwardBttn.PerformClick();
			}
            else if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Subtract) || (e.KeyCode == Keys.Back) || (e.KeyCode == Keys.OemMinus))
            {
                deleteBttn.PerformClick();
            }
            else if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Add) || (e.KeyCode == Keys.Insert) || (e.KeyCode == Keys.Oemplus))
            {
                assignBttn.PerformClick();
            }
        }

		private void refreshViewTimer_Tick(object sender, EventArgs e)
		{
			// Polls every 5 seconds; the database notification handler only reacts to template
			// changes, so schedule item changes reach the grid through this check.
			checkForChanges();
		}

		private void importBttn_Click(object sender, EventArgs e)
		{
			DialogResult result = openFileDialog.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				using (ImportCalendarForm form = new ImportCalendarForm())
				{
					result = form.ShowDialog(this, openFileDialog.FileName);
					if (result == DialogResult.OK)
					{
						// The grid is refilled only when the import form reports success.
						fillGridDayData();
					}
				}
			}
		}

        #endregion

        private void updateDateDisplay()
		{
			// The month name comes from the current culture.
			dateDisplayLabel.Text = currentDate.ToString("MMMM yyyy");
        }

        private void loadTemplateList()
        {
            templatesListBox.BeginUpdate();

            try
            {
				// The selection is remembered by id before Clear, so the same template stays
				// selected after a reload even if its position changes.
				long oldTemplateId = -1;
				if (templatesListBox.SelectedItem != null)
				{
					oldTemplateId = (templatesListBox.SelectedItem as TemplateData).id;
				}

				templatesListBox.Items.Clear();

				// Each query opens its own data context and disposes it at the end of the block,
				// so no context is held between calls.
				using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
				{
					// Templates are listed in name order. If the previously selected template no
					// longer exists, no item is selected afterwards.
					foreach (scheduletemplate _template in dataContext.scheduletemplates.OrderBy(t => t.name))
					{
						int count = templatesListBox.Items.Add(new TemplateData(_template.id, _template.name, _template.colour));

						if (_template.id == oldTemplateId)
						{
							templatesListBox.SelectedIndex = count;
						}
					}
				}
            }
            finally
            {
                // EndUpdate runs in finally, so the list repaints even if the query throws.
                templatesListBox.EndUpdate();
            }
        }

		/// <summary>
		/// Rebuilds every cell from the database for the viewed month. It replaces each DayData, so
		/// any in-place changes made by assign or delete are dropped in favour of what is stored.
		/// </summary>
		private void fillGridDayData()
		{
			// Date & position of first day of this month in the calendar
			DateTime firstDayOfMonth = new DateTime(currentDate.Year, currentDate.Month, 1);
			DayOfWeek positionOfFirstDay = firstDayOfMonth.DayOfWeek;

			// February of a leap year gives 29 here. The dayOfMonth > daysInMonth test below then
			// blanks the remaining cells.
			int daysInMonth = DateTime.DaysInMonth(currentDate.Year, currentDate.Month);
			int dayOfMonth = 1;

			// Create LINQ interface
			using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
			{
				// Get schedule items for this month
				var scheduleItems =
					from w in dataContext.scheduleitems
					where w.month == currentDate.Month
					where w.year == currentDate.Year
					orderby w.dayofmonth
					select w;

				// Indexed directly by day of month (1 to 31), so slot 0 is never filled and the
				// array needs 32 entries.
				scheduleitem[] items = new scheduleitem[32];

				// If two stored items share a day, the one enumerated last stays in the array.
				foreach (scheduleitem item in scheduleItems)
				{
					items[item.dayofmonth] = item;
				}

				// Fill the table from top-left to bottom right with appropriate dates
				// and link them to the appropriate day template.
				foreach (DataGridViewRow row in monthGrid.Rows)
				{
					foreach (DataGridViewColumn column in monthGrid.Columns)
					{
						// Columns run Sunday to Saturday, so a cell's index row*7+column lines up
						// with DayOfWeek (Sunday = 0). If the 1st is a Wednesday (3), cells 0 to 2
						// stay blank and day 1 lands in cell 3. Six rows give 42 cells, enough for
						// the worst case of 6 blanks plus 31 days.
						if ((((row.Index * 7) + column.Index) < (int)positionOfFirstDay) || (dayOfMonth > daysInMonth))
						{
							// Blank cells also lose their tooltip, so text left from a previously
							// viewed month does not show.
							monthGrid[column.Index, row.Index].Value = null;
							monthGrid[column.Index, row.Index].ToolTipText = "";
						}
						else
						{
							Color colour;
							string name;
							long itemId;

							// An item with no template is shown as an empty day and gets id -1,
							// just like a day with no item.
							if ((items[dayOfMonth] == null) || (items[dayOfMonth].scheduletemplate == null))
							{
								colour = SystemColors.Window;
								name = "";
								itemId = -1;
							}
							else
							{
								colour = Color.FromArgb(items[dayOfMonth].scheduletemplate.colour);
								name = items[dayOfMonth].scheduletemplate.name;
								itemId = items[dayOfMonth].id;
							}

							monthGrid[column.Index, row.Index].Value = new DayData(itemId, dayOfMonth, name, colour);
							// The tooltip shows the template name and is empty for unassigned
							// days.
							monthGrid[column.Index, row.Index].ToolTipText = name;
							dayOfMonth++;
						}
					}
				}
			}
		}

        private void updateControlStates()
        {
			// True as soon as one selected cell holds a day of the month; padding cells alone
			// leave both buttons disabled.
			bool selectedDaysMask = false;
			foreach (DataGridViewCell cell in monthGrid.SelectedCells)
			{
				if (cell.Value != null)
				{
					selectedDaysMask = true;
					break;
				}
			}

			// Assign needs exactly one template and at least one in-month day. Delete needs only
			// the day.
			assignBttn.Enabled = ((templatesListBox.SelectedItems.Count == 1) && selectedDaysMask);
			deleteBttn.Enabled = selectedDaysMask;
        }

        private void assignTemplateToSelected()
        {
			// Without a selected template there is nothing to assign, so no cell is touched.
			if (templatesListBox.SelectedItems.Count < 1)
			{
				return;
			}

			TemplateData template = (TemplateData)templatesListBox.SelectedItems[0];

            foreach (DataGridViewCell cell in monthGrid.SelectedCells)
            {
				if (cell.Value != null)
				{
					DayData dayData = (DayData)cell.Value;
					bool error = false;

					// A day that already has a stored item gets its template updated; otherwise a
					// new item is inserted for this day, month and year.
					if (dayData.id > -1)
					{
						if (!DB.updateScheduleItem(dayData.id, template.id))
						{
							DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_ScheduleItemCouldNotBeUpdated);
							error = true;
						}
					}
					else
					{
						long newId;
						if(!DB.addScheduleItem(dayData.dayNumber, currentDate.Month, currentDate.Year, template.id, out newId))
						{
							DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_ScheduleItemCouldNotBeAdded);
							error = true;
						}
						else
						{
							// Storing the new id makes a later assign on this cell update the row
							// instead of inserting a second one.
							dayData.id = newId;
						}
					}

					// On a failed write the cell keeps its old template. The loop goes on with the
					// other selected cells, showing one dialog for each failure.
					if (!error)
					{
						dayData.templateName = template.name;
						dayData.templateColour = template.colour;
						dayData.templateAssigned = true;
						cell.ToolTipText = dayData.templateName;
					}
				}
			}
			// The DayData objects were changed in place, which the grid does not notice, so it
			// must be told to repaint.
			monthGrid.Invalidate();
        }

		private void deleteTemplateFromSelected()
		{
			// Nothing selected means nothing to delete; padding cells inside a selection are
			// skipped below.
			if (monthGrid.SelectedCells.Count < 1)
			{
				return;
			}

			foreach (DataGridViewCell cell in monthGrid.SelectedCells)
			{
				if (cell.Value != null)
				{
					DayData dayData = (DayData)cell.Value;
					// Only cells that already hold a stored item need a database delete; the
					// others are already empty.
					if (dayData.id > -1)
					{
						if (!DB.deleteScheduleItem(dayData.id))
						{
							DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_ScheduleItemCouldNotBeDeleted);
						}
						else
						{
							// Resetting the id to -1 makes a later assign on this cell insert a
							// new item.
							dayData.id = -1;
							dayData.templateName = "";
							dayData.templateColour = SystemColors.Window;
							dayData.templateAssigned = false;
						}
					}
				}
			}
            monthGrid.Invalidate();
        }

        private void rangeChange()
        {
            // Tell the user what's going to happen and ask if that's okay
            using (EditScheduleRangeForm form = new EditScheduleRangeForm())
            {
                if (DialogResult.OK == form.ShowDialog(this))
                {
                    // The form's choices are read only after OK. A cancelled form changes nothing
                    // and leaves the grid as it is.
                    long templateId = form.templateId;
                    RangeDays.Kind rangeDays = form.rangeDays;
                    DateTime rangeStart = form.rangeStart;
                    DateTime rangeEnd = form.rangeEnd;
                    bool overwrite = form.overwrite;

                    if (overwrite)
                    {
                        int count = 0;
                        // When overwriting is off, no statistics are gathered and no confirmation
                        // is asked.
                        string text = overwriteStatistics(templateId, rangeDays, rangeStart, rangeEnd, out count);
                        // Confirmation is asked only when at least one existing item would change
                        // to another template.
                        if ((count > 0) && !Solmevo.Utility.Dialogs.confirm(Properties.Resources.dlg_ConfirmOverwriteScheduledItems + "\n" + text))
                        {
                            return;
                        }
                    }

					// Do it
					if (!DB.setScheduleItemRange(templateId, rangeDays, rangeStart, rangeEnd, overwrite))
					{
						DialogHelpers.DBErrorDialogWithDetail(Properties.Resources.err_ScheduleItemCouldNotBeUpdated);
					}
					// The grid is refilled even after a failed range update, so it shows what was
					// actually stored.
					fillGridDayData();
                }
            }
        }

        /// <summary>
        /// Counts stored items in the range whose template differs from templateId and whose
        /// weekday passes RangeDays.isValid, grouped by template name. The database only filters on
        /// template and start year; the full date test runs in memory, because dates are stored as
        /// separate year, month and day parts. For a range of 1 to 10 March, an item on 12 March of
        /// the same year is fetched but not counted.
        /// </summary>
        private string overwriteStatistics(long templateId, RangeDays.Kind days, DateTime start, DateTime end, out int count)
        {
            string text = "";
            count = 0;

            using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
            {
                Dictionary<string, int> dictionary = new Dictionary<string, int>();

                // Query schedule items
                var scheduleItems = from w in dataContext.scheduleitems
                                    where w.templateid != templateId
                                        && w.year >= start.Year
                                    select w;

                foreach (scheduleitem scheduleItem in scheduleItems)
                {
                    DateTime itemDate = new DateTime(scheduleItem.year, scheduleItem.month, scheduleItem.dayofmonth);
                    // Both ends of the range are inclusive.
                    if (itemDate >= start && itemDate <= end && RangeDays.isValid(days, itemDate.DayOfWeek))
                    {
                        if (dictionary.ContainsKey(scheduleItem.scheduletemplate.name))
                        {
                            int itemCount = dictionary[scheduleItem.scheduletemplate.name];
                            dictionary[scheduleItem.scheduletemplate.name] = itemCount + 1;
                        }
                        else
                        {
                            dictionary[scheduleItem.scheduletemplate.name] = 1;
                        }
                        count++;
                    }
                }
                if (count > 0)
                {
                    // Lines follow the dictionary's enumeration order and are not sorted.
                    foreach (string key in dictionary.Keys)
                    {
                        // Builds one line per template, for example "3 Weekday" and "1 Holiday",
                        // each ending in a newline.
                        text += dictionary[key].ToString() + " " + key + "\n";
                    }
                }
            }
            return text;
        }

		/// <summary>
		/// Reports whether any in-month cell disagrees with the stored items, and stops at the
		/// first mismatch. Only ids are compared, so the test reacts to items being added, removed
		/// or replaced under a new id.
		/// </summary>
		private bool doesGridNeedUpdate()
		{
			// Date & position of first day of this month in the calendar
			DateTime firstDayOfMonth = new DateTime(currentDate.Year, currentDate.Month, 1);
			DayOfWeek positionOfFirstDay = firstDayOfMonth.DayOfWeek;

			int daysInMonth = DateTime.DaysInMonth(currentDate.Year, currentDate.Month);
			int dayOfMonth = 1;

			// Create LINQ interface
			using (conductorDataContext dataContext = new conductorDataContext(DB.connectionString))
			{
				// Get schedule items for this month
				var scheduleItems =
					from w in dataContext.scheduleitems
					where w.month == currentDate.Month
					where w.year == currentDate.Year
					orderby w.dayofmonth
					select w;

				scheduleitem[] items = new scheduleitem[32];

				foreach (scheduleitem item in scheduleItems)
				{
					items[item.dayofmonth] = item;
				}

				// Check each day of the month viewed in the grid
				foreach (DataGridViewRow row in monthGrid.Rows)
				{
					foreach (DataGridViewColumn column in monthGrid.Columns)
					{
						// Walks the cells in the same order and with the same blank-cell test as
						// fillGridDayData, so dayOfMonth matches the DayData held in each cell.
						if ((((row.Index * 7) + column.Index) >= (int)positionOfFirstDay) && (dayOfMonth <= daysInMonth))
						{
							// && binds tighter than ||, so the last test reads: both an item and a
							// cell value exist, and their ids differ.
							if ((items[dayOfMonth] == null && monthGrid[column.Index, row.Index].Value != null) ||
								(items[dayOfMonth] != null && monthGrid[column.Index, row.Index].Value == null) ||
								(items[dayOfMonth] != null && monthGrid[column.Index, row.Index].Value != null)
								&& (items[dayOfMonth].id != (monthGrid[column.Index, row.Index].Value as DayData).id))
							{
								return true;
							}
							dayOfMonth++;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Called by the timer; the grid is refilled only when a mismatch was found, which keeps
		/// the user's cell selection between polls.
		/// </summary>
		private void checkForChanges()
		{
			// Check if the schedule items are out of date
			if (doesGridNeedUpdate())
			{
				fillGridDayData();
				updateDateDisplay();
				// Refilling replaces the cell values, so the buttons are checked again against the
				// new values.
				updateControlStates();
			}
		}
	}
}
