namespace Conductor
{
  partial class EditTopicForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox nameEdit;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.Button okBttn;
    private System.Windows.Forms.Button cancelBttn;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RichTextBox topicEdit;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.FontDialog fontDialog;
    private System.Windows.Forms.ContextMenuStrip topicContextMenu;
    private System.Windows.Forms.ToolStripMenuItem undoItem;
    private System.Windows.Forms.ToolStripMenuItem redoItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem cutItem;
    private System.Windows.Forms.ToolStripMenuItem copyItem;
    private System.Windows.Forms.ToolStripMenuItem pasteItem;
    private System.Windows.Forms.ToolStripMenuItem deleteItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripMenuItem selectAllItem;
    private System.Windows.Forms.ColorDialog colourDialog;
    private System.Windows.Forms.ToolStrip toolbar;
    private System.Windows.Forms.ToolStripButton loadBttn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripButton undoBttn;
    private System.Windows.Forms.ToolStripButton redoBttn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton boldBttn;
    private System.Windows.Forms.ToolStripButton italicBttn;
    private System.Windows.Forms.ToolStripButton underlineBttn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton leftJustBttn;
    private System.Windows.Forms.ToolStripButton centreJustBttn;
    private System.Windows.Forms.ToolStripButton rightJustBttn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton fontBttn;
    private System.Windows.Forms.ToolStripButton setFontColourItem;
    private System.Windows.Forms.ToolStripButton highlightBttn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton bulletBttn;
    private System.Windows.Forms.ToolStripButton indentBttn;
    private System.Windows.Forms.ToolStripButton outdentBttn;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton pictureBttn;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTopicForm));
      this.nameEdit = new System.Windows.Forms.TextBox();
      this.nameLabel = new System.Windows.Forms.Label();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.okBttn = new System.Windows.Forms.Button();
      this.cancelBttn = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.topicEdit = new System.Windows.Forms.RichTextBox();
      this.topicContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.undoItem = new System.Windows.Forms.ToolStripMenuItem();
      this.redoItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.cutItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pasteItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.selectAllItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbar = new System.Windows.Forms.ToolStrip();
      this.loadBttn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.undoBttn = new System.Windows.Forms.ToolStripButton();
      this.redoBttn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.boldBttn = new System.Windows.Forms.ToolStripButton();
      this.italicBttn = new System.Windows.Forms.ToolStripButton();
      this.underlineBttn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.leftJustBttn = new System.Windows.Forms.ToolStripButton();
      this.centreJustBttn = new System.Windows.Forms.ToolStripButton();
      this.rightJustBttn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.fontBttn = new System.Windows.Forms.ToolStripButton();
      this.setFontColourItem = new System.Windows.Forms.ToolStripButton();
      this.highlightBttn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.bulletBttn = new System.Windows.Forms.ToolStripButton();
      this.indentBttn = new System.Windows.Forms.ToolStripButton();
      this.outdentBttn = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.pictureBttn = new System.Windows.Forms.ToolStripButton();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.fontDialog = new System.Windows.Forms.FontDialog();
      this.colourDialog = new System.Windows.Forms.ColorDialog();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.panel1.SuspendLayout();
      this.topicContextMenu.SuspendLayout();
      this.toolbar.SuspendLayout();
      this.SuspendLayout();
      // 
      // nameEdit
      // 
      this.nameEdit.Location = new System.Drawing.Point( 69, 28 );
      this.nameEdit.MaxLength = 50;
      this.nameEdit.Name = "nameEdit";
      this.nameEdit.Size = new System.Drawing.Size( 209, 20 );
      this.nameEdit.TabIndex = 0;
      // 
      // nameLabel
      // 
      this.nameLabel.AutoSize = true;
      this.nameLabel.Location = new System.Drawing.Point( 66, 12 );
      this.nameLabel.Name = "nameLabel";
      this.nameLabel.Size = new System.Drawing.Size( 35, 13 );
      this.nameLabel.TabIndex = 50;
      this.nameLabel.Text = "Name";
      // 
      // pictureBox
      // 
      this.pictureBox.Image = global::Conductor.Properties.Resources.edit_topic;
      this.pictureBox.Location = new System.Drawing.Point( 12, 12 );
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size( 48, 48 );
      this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pictureBox.TabIndex = 52;
      this.pictureBox.TabStop = false;
      // 
      // okBttn
      // 
      this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.okBttn.Location = new System.Drawing.Point( 434, 456 );
      this.okBttn.Margin = new System.Windows.Forms.Padding( 3, 8, 3, 3 );
      this.okBttn.Name = "okBttn";
      this.okBttn.Size = new System.Drawing.Size( 75, 23 );
      this.okBttn.TabIndex = 2;
      this.okBttn.Text = "OK";
      this.okBttn.UseVisualStyleBackColor = true;
      this.okBttn.Click += new System.EventHandler( this.okBttn_Click );
      // 
      // cancelBttn
      // 
      this.cancelBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelBttn.Location = new System.Drawing.Point( 515, 456 );
      this.cancelBttn.Name = "cancelBttn";
      this.cancelBttn.Size = new System.Drawing.Size( 75, 23 );
      this.cancelBttn.TabIndex = 3;
      this.cancelBttn.Text = "Cancel";
      this.cancelBttn.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point( 66, 54 );
      this.label1.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 0 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 54, 13 );
      this.label1.TabIndex = 53;
      this.label1.Text = "Note Text";
      // 
      // panel1
      // 
      this.panel1.Controls.Add( this.topicEdit );
      this.panel1.Controls.Add( this.toolbar );
      this.panel1.Location = new System.Drawing.Point( 69, 70 );
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size( 521, 375 );
      this.panel1.TabIndex = 1;
      // 
      // topicEdit
      // 
      this.topicEdit.AcceptsTab = true;
      this.topicEdit.ContextMenuStrip = this.topicContextMenu;
      this.topicEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.topicEdit.HideSelection = false;
      this.topicEdit.Location = new System.Drawing.Point( 0, 25 );
      this.topicEdit.Name = "topicEdit";
      this.topicEdit.Size = new System.Drawing.Size( 521, 350 );
      this.topicEdit.TabIndex = 0;
      this.topicEdit.Text = "";
      this.topicEdit.SelectionChanged += new System.EventHandler( this.topicEdit_SelectionChanged );
      this.topicEdit.Enter += new System.EventHandler( this.topicEdit_Enter );
      // 
      // topicContextMenu
      // 
      this.topicContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.undoItem,
            this.redoItem,
            this.toolStripSeparator8,
            this.cutItem,
            this.copyItem,
            this.pasteItem,
            this.deleteItem,
            this.toolStripSeparator7,
            this.selectAllItem} );
      this.topicContextMenu.Name = "topicContextMenu";
      this.topicContextMenu.Size = new System.Drawing.Size( 123, 170 );
      this.topicContextMenu.Opening += new System.ComponentModel.CancelEventHandler( this.topicContextMenu_Opening );
      // 
      // undoItem
      // 
      this.undoItem.Name = "undoItem";
      this.undoItem.Size = new System.Drawing.Size( 122, 22 );
      this.undoItem.Text = "Undo";
      this.undoItem.Click += new System.EventHandler( this.undoItem_Click );
      // 
      // redoItem
      // 
      this.redoItem.Name = "redoItem";
      this.redoItem.Size = new System.Drawing.Size( 122, 22 );
      this.redoItem.Text = "Redo";
      this.redoItem.Click += new System.EventHandler( this.redoItem_Click );
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size( 119, 6 );
      // 
      // cutItem
      // 
      this.cutItem.Name = "cutItem";
      this.cutItem.Size = new System.Drawing.Size( 122, 22 );
      this.cutItem.Text = "Cut";
      this.cutItem.Click += new System.EventHandler( this.cutItem_Click );
      // 
      // copyItem
      // 
      this.copyItem.Name = "copyItem";
      this.copyItem.Size = new System.Drawing.Size( 122, 22 );
      this.copyItem.Text = "Copy";
      this.copyItem.Click += new System.EventHandler( this.copyItem_Click );
      // 
      // pasteItem
      // 
      this.pasteItem.Name = "pasteItem";
      this.pasteItem.Size = new System.Drawing.Size( 122, 22 );
      this.pasteItem.Text = "Paste";
      this.pasteItem.Click += new System.EventHandler( this.pasteItem_Click );
      // 
      // deleteItem
      // 
      this.deleteItem.Name = "deleteItem";
      this.deleteItem.Size = new System.Drawing.Size( 122, 22 );
      this.deleteItem.Text = "Delete";
      this.deleteItem.Click += new System.EventHandler( this.deleteItem_Click );
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size( 119, 6 );
      // 
      // selectAllItem
      // 
      this.selectAllItem.Name = "selectAllItem";
      this.selectAllItem.Size = new System.Drawing.Size( 122, 22 );
      this.selectAllItem.Text = "Select All";
      this.selectAllItem.Click += new System.EventHandler( this.selectAllItem_Click );
      // 
      // toolbar
      // 
      this.toolbar.BackColor = System.Drawing.SystemColors.Window;
      this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolbar.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.loadBttn,
            this.toolStripSeparator6,
            this.undoBttn,
            this.redoBttn,
            this.toolStripSeparator1,
            this.boldBttn,
            this.italicBttn,
            this.underlineBttn,
            this.toolStripSeparator2,
            this.leftJustBttn,
            this.centreJustBttn,
            this.rightJustBttn,
            this.toolStripSeparator3,
            this.fontBttn,
            this.setFontColourItem,
            this.highlightBttn,
            this.toolStripSeparator5,
            this.bulletBttn,
            this.indentBttn,
            this.outdentBttn,
            this.toolStripSeparator4,
            this.pictureBttn} );
      this.toolbar.Location = new System.Drawing.Point( 0, 0 );
      this.toolbar.Name = "toolbar";
      this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolbar.Size = new System.Drawing.Size( 521, 25 );
      this.toolbar.TabIndex = 56;
      this.toolbar.Text = "toolStrip1";
      // 
      // loadBttn
      // 
      this.loadBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.loadBttn.Image = global::Conductor.Properties.Resources.VSFolder_open;
      this.loadBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.loadBttn.Name = "loadBttn";
      this.loadBttn.Size = new System.Drawing.Size( 23, 22 );
      this.loadBttn.Text = "Load";
      this.loadBttn.Click += new System.EventHandler( this.loadBttn_Click );
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size( 6, 25 );
      // 
      // undoBttn
      // 
      this.undoBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.undoBttn.Image = global::Conductor.Properties.Resources.Edit_UndoHS;
      this.undoBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.undoBttn.Name = "undoBttn";
      this.undoBttn.Size = new System.Drawing.Size( 23, 22 );
      this.undoBttn.Text = "Undo";
      this.undoBttn.Click += new System.EventHandler( this.undoBttn_Click );
      // 
      // redoBttn
      // 
      this.redoBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.redoBttn.Image = global::Conductor.Properties.Resources.Edit_RedoHS;
      this.redoBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.redoBttn.Name = "redoBttn";
      this.redoBttn.Size = new System.Drawing.Size( 23, 22 );
      this.redoBttn.Text = "Redo";
      this.redoBttn.Click += new System.EventHandler( this.redoBttn_Click );
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
      // 
      // boldBttn
      // 
      this.boldBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.boldBttn.Image = global::Conductor.Properties.Resources.boldhs;
      this.boldBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.boldBttn.Name = "boldBttn";
      this.boldBttn.Size = new System.Drawing.Size( 23, 22 );
      this.boldBttn.Text = "Bold";
      this.boldBttn.Click += new System.EventHandler( this.boldBttn_Click );
      // 
      // italicBttn
      // 
      this.italicBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.italicBttn.Image = global::Conductor.Properties.Resources.ItalicHS;
      this.italicBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.italicBttn.Name = "italicBttn";
      this.italicBttn.Size = new System.Drawing.Size( 23, 22 );
      this.italicBttn.Text = "Italics";
      this.italicBttn.Click += new System.EventHandler( this.italicBttn_Click );
      // 
      // underlineBttn
      // 
      this.underlineBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.underlineBttn.Image = global::Conductor.Properties.Resources.underline;
      this.underlineBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.underlineBttn.Name = "underlineBttn";
      this.underlineBttn.Size = new System.Drawing.Size( 23, 22 );
      this.underlineBttn.Text = "Underline";
      this.underlineBttn.Click += new System.EventHandler( this.underlineBttn_Click );
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );
      // 
      // leftJustBttn
      // 
      this.leftJustBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.leftJustBttn.Image = global::Conductor.Properties.Resources.align_left;
      this.leftJustBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.leftJustBttn.Name = "leftJustBttn";
      this.leftJustBttn.Size = new System.Drawing.Size( 23, 22 );
      this.leftJustBttn.Text = "Left Justify";
      this.leftJustBttn.Click += new System.EventHandler( this.leftJustBttn_Click );
      // 
      // centreJustBttn
      // 
      this.centreJustBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.centreJustBttn.Image = global::Conductor.Properties.Resources.align_centre;
      this.centreJustBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.centreJustBttn.Name = "centreJustBttn";
      this.centreJustBttn.Size = new System.Drawing.Size( 23, 22 );
      this.centreJustBttn.Text = "Centre";
      this.centreJustBttn.Click += new System.EventHandler( this.centreJustBttn_Click );
      // 
      // rightJustBttn
      // 
      this.rightJustBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.rightJustBttn.Image = global::Conductor.Properties.Resources.align_right;
      this.rightJustBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.rightJustBttn.Name = "rightJustBttn";
      this.rightJustBttn.Size = new System.Drawing.Size( 23, 22 );
      this.rightJustBttn.Text = "Right Justify";
      this.rightJustBttn.Click += new System.EventHandler( this.rightJustBttn_Click );
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );
      // 
      // fontBttn
      // 
      this.fontBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.fontBttn.Image = global::Conductor.Properties.Resources.FontHS;
      this.fontBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.fontBttn.Name = "fontBttn";
      this.fontBttn.Size = new System.Drawing.Size( 23, 22 );
      this.fontBttn.Text = "Font";
      this.fontBttn.Click += new System.EventHandler( this.fontBttn_Click );
      // 
      // setFontColourItem
      // 
      this.setFontColourItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.setFontColourItem.Image = global::Conductor.Properties.Resources.Color_fontHS;
      this.setFontColourItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.setFontColourItem.Name = "setFontColourItem";
      this.setFontColourItem.Size = new System.Drawing.Size( 23, 22 );
      this.setFontColourItem.Text = "toolStripButton1";
      this.setFontColourItem.Click += new System.EventHandler( this.setFontColourItem_Click );
      // 
      // highlightBttn
      // 
      this.highlightBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.highlightBttn.Image = global::Conductor.Properties.Resources.HighlightHS;
      this.highlightBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.highlightBttn.Name = "highlightBttn";
      this.highlightBttn.Size = new System.Drawing.Size( 23, 22 );
      this.highlightBttn.Text = "Highlight";
      this.highlightBttn.Click += new System.EventHandler( this.highlightBttn_Click );
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 25 );
      // 
      // bulletBttn
      // 
      this.bulletBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.bulletBttn.Image = global::Conductor.Properties.Resources.List_BulletsHS;
      this.bulletBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.bulletBttn.Name = "bulletBttn";
      this.bulletBttn.Size = new System.Drawing.Size( 23, 22 );
      this.bulletBttn.Text = "Bullet List";
      this.bulletBttn.Click += new System.EventHandler( this.bulletBttn_Click );
      // 
      // indentBttn
      // 
      this.indentBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.indentBttn.Image = global::Conductor.Properties.Resources.IndentHS;
      this.indentBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.indentBttn.Name = "indentBttn";
      this.indentBttn.Size = new System.Drawing.Size( 23, 22 );
      this.indentBttn.Text = "Indent";
      this.indentBttn.Click += new System.EventHandler( this.indentBttn_Click );
      // 
      // outdentBttn
      // 
      this.outdentBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.outdentBttn.Image = global::Conductor.Properties.Resources.OutdentHS;
      this.outdentBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.outdentBttn.Name = "outdentBttn";
      this.outdentBttn.Size = new System.Drawing.Size( 23, 22 );
      this.outdentBttn.Text = "Outdent";
      this.outdentBttn.Click += new System.EventHandler( this.outdentBttn_Click );
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 25 );
      // 
      // pictureBttn
      // 
      this.pictureBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.pictureBttn.Image = ((System.Drawing.Image)(resources.GetObject( "pictureBttn.Image" )));
      this.pictureBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.pictureBttn.Name = "pictureBttn";
      this.pictureBttn.Size = new System.Drawing.Size( 23, 22 );
      this.pictureBttn.Text = "Insert Picture...";
      this.pictureBttn.Click += new System.EventHandler( this.pictureBttn_Click );
      // 
      // openFileDialog
      // 
      this.openFileDialog.Filter = "RTF Files (*.rtf)|*.rtf|Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
      this.openFileDialog.Title = "Open File";
      // 
      // fontDialog
      // 
      this.fontDialog.ShowColor = true;
      // 
      // colourDialog
      // 
      this.colourDialog.AnyColor = true;
      this.colourDialog.FullOpen = true;
      // 
      // EditTopicForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.CancelButton = this.cancelBttn;
      this.ClientSize = new System.Drawing.Size( 602, 491 );
      this.Controls.Add( this.panel1 );
      this.Controls.Add( this.label1 );
      this.Controls.Add( this.nameEdit );
      this.Controls.Add( this.nameLabel );
      this.Controls.Add( this.pictureBox );
      this.Controls.Add( this.okBttn );
      this.Controls.Add( this.cancelBttn );
      this.MinimizeBox = false;
      this.Name = "EditTopicForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Edit Text Note";
      this.Load += new System.EventHandler( this.EditTopicForm_Load );
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.panel1.ResumeLayout( false );
      this.panel1.PerformLayout();
      this.topicContextMenu.ResumeLayout( false );
      this.toolbar.ResumeLayout( false );
      this.toolbar.PerformLayout();
      this.ResumeLayout( false );
      this.PerformLayout();

    }

    #endregion
  }
}
