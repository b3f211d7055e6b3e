namespace Conductor {
    partial class DiagView {

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolsPanel = new System.Windows.Forms.Panel();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.infoBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.showReadMessagesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.debugMessagesEnabledItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discoveryMessagesEnabledItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.errorCheck = new System.Windows.Forms.ToolStripButton();
            this.infoCheck = new System.Windows.Forms.ToolStripButton();
            this.debugCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.logsBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.logsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.loggingDataSet = new Conductor.LoggingDataSet();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.refreshBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.limitEdit = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.logsDataGridView = new System.Windows.Forms.DataGridView();
            this.col_Type = new System.Windows.Forms.DataGridViewImageColumn();
            this.col_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Thread = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.markSelectedAsReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundLoader = new System.ComponentModel.BackgroundWorker();
            this.waitPanel = new System.Windows.Forms.Panel();
            this.stopLoadingBttn = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.waitPanelLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveLogsDialog = new System.Windows.Forms.SaveFileDialog();
            this.logsTableAdapter = new Conductor.LoggingDataSetTableAdapters.LogsTableAdapter();
            this.tableAdapterManager = new Conductor.LoggingDataSetTableAdapters.TableAdapterManager();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.toolsPanel.SuspendLayout();
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logsBindingNavigator)).BeginInit();
            this.logsBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loggingDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logsDataGridView)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.waitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 15);
            // 
            // iconBox
            // 
            this.iconBox.Image = global::Conductor.Properties.Resources.diag_icon;
            // 
            // toolsPanel
            // 
            this.toolsPanel.AutoSize = true;
            this.toolsPanel.Controls.Add(this.toolBar);
            this.toolsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolsPanel.Location = new System.Drawing.Point(0, 504);
            this.toolsPanel.Name = "toolsPanel";
            this.toolsPanel.Size = new System.Drawing.Size(687, 29);
            this.toolsPanel.TabIndex = 8;
            // 
            // toolBar
            // 
            this.toolBar.AutoSize = false;
            this.toolBar.BackColor = System.Drawing.SystemColors.Window;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoBttn,
            this.toolStripDropDownButton1,
            this.toolStripSeparator10,
            this.errorCheck,
            this.infoCheck,
            this.debugCheck,
            this.toolStripSeparator11});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolBar.Size = new System.Drawing.Size(687, 29);
            this.toolBar.TabIndex = 6;
            this.toolBar.Text = "toolStrip1";
            // 
            // infoBttn
            // 
            this.infoBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.infoBttn.Image = global::Conductor.Properties.Resources.small_i;
            this.infoBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.infoBttn.Name = "infoBttn";
            this.infoBttn.Size = new System.Drawing.Size(23, 26);
            this.infoBttn.Text = "toolStripButton1";
            this.infoBttn.ToolTipText = "Show details for selected message";
            this.infoBttn.Click += new System.EventHandler(this.infoBttn_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.showReadMessagesItem,
            this.toolStripSeparator6,
            this.exportMenuItem,
            this.exportSelectedMenuItem,
            this.toolStripSeparator9,
            this.deleteAllMenuItem,
            this.deleteMenuItem,
            this.toolStripSeparator8,
            this.debugMessagesEnabledItem,
            this.discoveryMessagesEnabledItem});
            this.toolStripDropDownButton1.Image = global::Conductor.Properties.Resources.small_black_gear16x16;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 26);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Action menu";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(224, 22);
            this.toolStripMenuItem2.Text = "Mark Selected As Read";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.markAsReadItem_Click);
            // 
            // showReadMessagesItem
            // 
            this.showReadMessagesItem.Name = "showReadMessagesItem";
            this.showReadMessagesItem.Size = new System.Drawing.Size(224, 22);
            this.showReadMessagesItem.Text = "Show Read Messages";
            this.showReadMessagesItem.Click += new System.EventHandler(this.showReadMessagesItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(221, 6);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Size = new System.Drawing.Size(224, 22);
            this.exportMenuItem.Text = "Export All...";
            this.exportMenuItem.Click += new System.EventHandler(this.exportItem_Click);
            // 
            // exportSelectedMenuItem
            // 
            this.exportSelectedMenuItem.Name = "exportSelectedMenuItem";
            this.exportSelectedMenuItem.Size = new System.Drawing.Size(224, 22);
            this.exportSelectedMenuItem.Text = "Export Selected...";
            this.exportSelectedMenuItem.Click += new System.EventHandler(this.exportSelectedMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(221, 6);
            // 
            // deleteAllMenuItem
            // 
            this.deleteAllMenuItem.Name = "deleteAllMenuItem";
            this.deleteAllMenuItem.Size = new System.Drawing.Size(224, 22);
            this.deleteAllMenuItem.Text = "Delete All Messages...";
            this.deleteAllMenuItem.Click += new System.EventHandler(this.deleteAllItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8});
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(224, 22);
            this.deleteMenuItem.Text = "Delete";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem6.Text = "Error Messages...";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.deleteErrorsItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem7.Text = "Information Messages...";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.deleteInfosItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem8.Text = "Debug Messages...";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.deleteDebugsItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(221, 6);
            // 
            // debugMessagesEnabledItem
            // 
            this.debugMessagesEnabledItem.Name = "debugMessagesEnabledItem";
            this.debugMessagesEnabledItem.Size = new System.Drawing.Size(224, 22);
            this.debugMessagesEnabledItem.Text = "Debug Messages Enabled";
            this.debugMessagesEnabledItem.Click += new System.EventHandler(this.debugMessagesEnabledItem_Click);
            // 
            // discoveryMessagesEnabledItem
            // 
            this.discoveryMessagesEnabledItem.Name = "discoveryMessagesEnabledItem";
            this.discoveryMessagesEnabledItem.Size = new System.Drawing.Size(224, 22);
            this.discoveryMessagesEnabledItem.Text = "Discovery Messages Enabled";
            this.discoveryMessagesEnabledItem.Click += new System.EventHandler(this.discoveryMessagesEnabledItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.AutoSize = false;
            this.toolStripSeparator10.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(12, 25);
            // 
            // errorCheck
            // 
            this.errorCheck.Checked = true;
            this.errorCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.errorCheck.Image = global::Conductor.Properties.Resources.error_on_ball;
            this.errorCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.errorCheck.Name = "errorCheck";
            this.errorCheck.Size = new System.Drawing.Size(23, 26);
            this.errorCheck.Text = "toolStripButton2";
            this.errorCheck.ToolTipText = "Toggle error messages on/off";
            this.errorCheck.Click += new System.EventHandler(this.errorCheck_CheckedChanged);
            // 
            // infoCheck
            // 
            this.infoCheck.Checked = true;
            this.infoCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.infoCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.infoCheck.Image = global::Conductor.Properties.Resources.info_on_ball;
            this.infoCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.infoCheck.Name = "infoCheck";
            this.infoCheck.Size = new System.Drawing.Size(23, 26);
            this.infoCheck.Text = "toolStripButton3";
            this.infoCheck.ToolTipText = "Toggle info messages on/off";
            this.infoCheck.Click += new System.EventHandler(this.infoCheck_CheckedChanged);
            // 
            // debugCheck
            // 
            this.debugCheck.Checked = true;
            this.debugCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.debugCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.debugCheck.Image = global::Conductor.Properties.Resources.debug_on_ball;
            this.debugCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.debugCheck.Name = "debugCheck";
            this.debugCheck.Size = new System.Drawing.Size(23, 26);
            this.debugCheck.Text = "toolStripButton4";
            this.debugCheck.ToolTipText = "Toggle debug messages on/off";
            this.debugCheck.Click += new System.EventHandler(this.debugCheck_CheckedChanged);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.AutoSize = false;
            this.toolStripSeparator11.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(12, 25);
            // 
            // logsBindingNavigator
            // 
            this.logsBindingNavigator.AddNewItem = null;
            this.logsBindingNavigator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
            this.logsBindingNavigator.BindingSource = this.logsBindingSource;
            this.logsBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.logsBindingNavigator.DeleteItem = null;
            this.logsBindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.logsBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.refreshBttn,
            this.toolStripLabel1,
            this.limitEdit,
            this.toolStripLabel2});
            this.logsBindingNavigator.Location = new System.Drawing.Point(0, 53);
            this.logsBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.logsBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.logsBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.logsBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.logsBindingNavigator.Name = "logsBindingNavigator";
            this.logsBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.logsBindingNavigator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.logsBindingNavigator.Size = new System.Drawing.Size(687, 25);
            this.logsBindingNavigator.TabIndex = 0;
            this.logsBindingNavigator.Text = "bindingNavigator1";
            // 
            // logsBindingSource
            // 
            this.logsBindingSource.DataMember = "Logs";
            this.logsBindingSource.DataSource = this.loggingDataSet;
            this.logsBindingSource.Filter = "";
            // 
            // loggingDataSet
            // 
            this.loggingDataSet.DataSetName = "LoggingDataSet";
            this.loggingDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem.Text = "of {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = global::Conductor.Properties.Resources.media_skip_backward;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = global::Conductor.Properties.Resources.media_seek_backward;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.bindingNavigatorPositionItem.Margin = new System.Windows.Forms.Padding(1);
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(58, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Current position";
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = global::Conductor.Properties.Resources.media_seek_forward;
            this.bindingNavigatorMoveNextItem.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = global::Conductor.Properties.Resources.media_skip_forward;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // refreshBttn
            // 
            this.refreshBttn.Image = global::Conductor.Properties.Resources.Refresh161;
            this.refreshBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshBttn.Margin = new System.Windows.Forms.Padding(32, 1, 0, 2);
            this.refreshBttn.Name = "refreshBttn";
            this.refreshBttn.Size = new System.Drawing.Size(66, 22);
            this.refreshBttn.Text = "Refresh";
            this.refreshBttn.ToolTipText = "Refresh log view";
            this.refreshBttn.Click += new System.EventHandler(this.refreshBttn_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(32, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(48, 22);
            this.toolStripLabel1.Text = "Limit to";
            // 
            // limitEdit
            // 
            this.limitEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(223)))), ((int)(((byte)(227)))));
            this.limitEdit.Margin = new System.Windows.Forms.Padding(1);
            this.limitEdit.Name = "limitEdit";
            this.limitEdit.Size = new System.Drawing.Size(60, 23);
            this.limitEdit.Text = "500";
            this.limitEdit.ToolTipText = "Sets the maximum number of log messages\r\nthat are loaded from the database. To " +
    "change,\r\ntype in a number and press Return or click the\r\nRefresh button.";
            this.limitEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.limitEdit_KeyDown);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(46, 22);
            this.toolStripLabel2.Text = "records";
            // 
            // logsDataGridView
            // 
            this.logsDataGridView.AllowUserToAddRows = false;
            this.logsDataGridView.AllowUserToDeleteRows = false;
            this.logsDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.logsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.logsDataGridView.AutoGenerateColumns = false;
            this.logsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Type,
            this.col_Date,
            this.col_Source,
            this.col_Thread,
            this.col_Message,
            this.col_id});
            this.logsDataGridView.ContextMenuStrip = this.gridContextMenu;
            this.logsDataGridView.DataSource = this.logsBindingSource;
            this.logsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logsDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.logsDataGridView.Location = new System.Drawing.Point(0, 78);
            this.logsDataGridView.Name = "logsDataGridView";
            this.logsDataGridView.ReadOnly = true;
            this.logsDataGridView.RowHeadersVisible = false;
            this.logsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.logsDataGridView.ShowEditingIcon = false;
            this.logsDataGridView.Size = new System.Drawing.Size(687, 426);
            this.logsDataGridView.TabIndex = 1;
            this.logsDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.logsDataGridView_CellDoubleClick);
            this.logsDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.logsDataGridView_CellFormatting);
            this.logsDataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grid_ColumnWidthChanged);
            this.logsDataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.grid_DataBindingComplete);
            this.logsDataGridView.SelectionChanged += new System.EventHandler(this.logsDataGridView_SelectionChanged);
            this.logsDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.logsDataGridView_KeyDown);
            this.logsDataGridView.Resize += new System.EventHandler(this.logsDataGridView_Resize);
            // 
            // col_Type
            // 
            this.col_Type.DataPropertyName = "logtype";
            this.col_Type.HeaderText = "Type";
            this.col_Type.Name = DiagView.colType;
            this.col_Type.ReadOnly = true;
            // 
            // col_Date
            // 
            this.col_Date.DataPropertyName = "date";
            this.col_Date.HeaderText = "Date";
            this.col_Date.Name = DiagView.colDateTime;
            this.col_Date.ReadOnly = true;
            // 
            // col_Source
            // 
            this.col_Source.DataPropertyName = "source";
            this.col_Source.HeaderText = "Source";
            this.col_Source.Name = DiagView.colSource;
            this.col_Source.ReadOnly = true;
            this.col_Source.Width = 150;
            // 
            // col_Thread
            // 
            this.col_Thread.DataPropertyName = "threadid";
            this.col_Thread.HeaderText = "Thread";
            this.col_Thread.Name = DiagView.colThreadId;
            this.col_Thread.ReadOnly = true;
            this.col_Thread.Visible = false;
            // 
            // col_Message
            // 
            this.col_Message.DataPropertyName = "message";
            this.col_Message.HeaderText = "Message";
            this.col_Message.Name = DiagView.colMessage;
            this.col_Message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Message.ReadOnly = true;
            // 
            // col_id
            // 
            this.col_id.DataPropertyName = "id";
            this.col_id.HeaderText = "id";
            this.col_id.Name = DiagView.colId;
            this.col_id.ReadOnly = true;
            this.col_id.Visible = false;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.markSelectedAsReadToolStripMenuItem});
            this.gridContextMenu.Name = "gridContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(194, 26);
            // 
            // markSelectedAsReadToolStripMenuItem
            // 
            this.markSelectedAsReadToolStripMenuItem.Name = "markSelectedAsReadToolStripMenuItem";
            this.markSelectedAsReadToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.markSelectedAsReadToolStripMenuItem.Text = "Mark Selected As Read";
            this.markSelectedAsReadToolStripMenuItem.Click += new System.EventHandler(this.markAsReadItem_Click);
            // 
            // backgroundLoader
            // 
            this.backgroundLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundLoader_DoWork);
            this.backgroundLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundLoader_RunWorkerCompleted);
            // 
            // waitPanel
            // 
            this.waitPanel.BackColor = System.Drawing.SystemColors.Window;
            this.waitPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.waitPanel.Controls.Add(this.stopLoadingBttn);
            this.waitPanel.Controls.Add(this.progressBar1);
            this.waitPanel.Controls.Add(this.waitPanelLabel);
            this.waitPanel.Location = new System.Drawing.Point(232, 226);
            this.waitPanel.Name = "waitPanel";
            this.waitPanel.Size = new System.Drawing.Size(233, 130);
            this.waitPanel.TabIndex = 10;
            this.waitPanel.Visible = false;
            // 
            // stopLoadingBttn
            // 
            this.stopLoadingBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stopLoadingBttn.Location = new System.Drawing.Point(78, 83);
            this.stopLoadingBttn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 14);
            this.stopLoadingBttn.Name = "stopLoadingBttn";
            this.stopLoadingBttn.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.stopLoadingBttn.Size = new System.Drawing.Size(76, 32);
            this.stopLoadingBttn.TabIndex = 1;
            this.stopLoadingBttn.Text = "Stop";
            this.toolTip1.SetToolTip(this.stopLoadingBttn, "Press to stop loading the diagnostic logs.\r\nAny logs already loaded will be availa" +
        "ble for viewing.\r\nThe most recent logs are loaded first");
            this.stopLoadingBttn.UseVisualStyleBackColor = true;
            this.stopLoadingBttn.Click += new System.EventHandler(this.stopLoadingBttn_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(21, 47);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(198, 24);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // waitPanelLabel
            // 
            this.waitPanelLabel.AutoSize = true;
            this.waitPanelLabel.Location = new System.Drawing.Point(17, 20);
            this.waitPanelLabel.Name = "waitPanelLabel";
            this.waitPanelLabel.Size = new System.Drawing.Size(179, 15);
            this.waitPanelLabel.TabIndex = 0;
            this.waitPanelLabel.Text = "Loading Messages, Please Wait...";
            // 
            // saveLogsDialog
            // 
            this.saveLogsDialog.DefaultExt = "log";
            this.saveLogsDialog.Filter = "Log Files|*.log|All Files|*.*";
            this.saveLogsDialog.Title = "Save Logs";
            // 
            // logsTableAdapter
            // 
            this.logsTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.Connection = null;
            this.tableAdapterManager.UpdateOrder = Conductor.LoggingDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // DiagView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.waitPanel);
            this.Controls.Add(this.logsDataGridView);
            this.Controls.Add(this.toolsPanel);
            this.Controls.Add(this.logsBindingNavigator);
            this.Name = "DiagView";
            this.Load += new System.EventHandler(this.DiagView_Load);
            this.Controls.SetChildIndex(this.logsBindingNavigator, 0);
            this.Controls.SetChildIndex(this.toolsPanel, 0);
            this.Controls.SetChildIndex(this.logsDataGridView, 0);
            this.Controls.SetChildIndex(this.waitPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.toolsPanel.ResumeLayout(false);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logsBindingNavigator)).EndInit();
            this.logsBindingNavigator.ResumeLayout(false);
            this.logsBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loggingDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logsDataGridView)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.waitPanel.ResumeLayout(false);
            this.waitPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private string currentFilterColumn;
        private string currentFilterText;
        private int currentFilterType;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel toolsPanel;
        private LoggingDataSet loggingDataSet;
        private System.Windows.Forms.BindingSource logsBindingSource;
        private Conductor.LoggingDataSetTableAdapters.LogsTableAdapter logsTableAdapter;
        private Conductor.LoggingDataSetTableAdapters.TableAdapterManager tableAdapterManager;
        private System.Windows.Forms.BindingNavigator logsBindingNavigator;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.DataGridView logsDataGridView;
        private System.ComponentModel.BackgroundWorker backgroundLoader;
        private System.Windows.Forms.ToolStripButton refreshBttn;
        private System.Windows.Forms.Panel waitPanel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label waitPanelLabel;
        private System.Windows.Forms.Button stopLoadingBttn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SaveFileDialog saveLogsDialog;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox limitEdit;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton infoBttn;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem showReadMessagesItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem debugMessagesEnabledItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton errorCheck;
        private System.Windows.Forms.ToolStripButton infoCheck;
        private System.Windows.Forms.ToolStripButton debugCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem markSelectedAsReadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem discoveryMessagesEnabledItem;
        private System.Windows.Forms.ToolStripMenuItem exportSelectedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllMenuItem;
        private System.Windows.Forms.DataGridViewImageColumn col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Source;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Thread;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Message;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_id;
    }
}
