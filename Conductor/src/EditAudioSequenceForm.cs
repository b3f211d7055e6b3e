/*
 * Collects an audio sequence's name, description, priority, play count and ordered steps in a
 * modal dialog, and the caller reads them back through the public properties after an OK result.
 * add, edit and duplicate each set up the controls and call ShowDialog; edit and duplicate also
 * append every stored step to both ssteps and the list view first. Toolbar clicks, keys and
 * double-clicks go to the step methods, which open EditAudioSequenceStepForm, change ssteps and
 * then rebuild the view from it, or move a row and its step together. okBttn_Click checks the name
 * against the database and requires at least one row before closing with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Solmevo.Utility;

namespace Conductor
{
	/// <summary>
	/// Dialog for adding, editing or copying an audio sequence. The steps list and the rows of
	/// audioListView are kept in the same order, so a row's index is also the index of its step.
	/// </summary>
	public class EditAudioSequenceForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox descEdit;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button okBttn;
		private System.Windows.Forms.Button cancelBttn;
		private System.Windows.Forms.TextBox nameEdit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel audioPanel;
		private System.Windows.Forms.ListView audioListView;
		private System.Windows.Forms.ToolStrip groupsToolStrip;
		private System.Windows.Forms.ToolStripButton addBttn;
		private System.Windows.Forms.ToolStripButton editBttn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton deleteBttn;
		private System.Windows.Forms.ToolStripButton downBttn;
		private System.Windows.Forms.ToolStripButton upBttn;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox priorityCombo;
		private System.Windows.Forms.ToolTip toolTips;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader fileColumnHeader;
		private System.Windows.Forms.ColumnHeader durationColumnHeader;
		private System.Windows.Forms.Label playCountLabel;
		private System.Windows.Forms.NumericUpDown playCountEdit;
		private System.Windows.Forms.Label warnLabel;
		private System.Windows.Forms.CheckBox playContinuouslyCheck;

		/// <summary>
		/// Holds the steps in play order. edit and duplicate append to it, so they expect a new
		/// form with an empty list.
		/// </summary>
		SeqStepList ssteps = new SeqStepList();
		
		// Editing an existing sequence, so readonly name checking
		private bool editing = false;
		/// <summary>
		/// Name the sequence had when edit loaded it; okBttn_Click compares the trimmed
		/// sequenceName with it to decide whether a duplicate-name lookup is needed.
		/// </summary>
		private string originalName;

		/// <summary>
		/// The theme font is applied after InitializeComponent, so every designer-created control
		/// already exists when it runs.
		/// </summary>
		public EditAudioSequenceForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Set control fonts
			AppTheme.SetThemeFont(this);
		}

		/// <summary>
		/// Reads return the text with leading and trailing white space removed, while writes store
		/// the value as given, so a padded name reads back trimmed.
		/// </summary>
		public string sequenceName {
			get {
				return nameEdit.Text.Trim();
			}
			set {
				nameEdit.Text = value;
			}
		}

		public string description {
			get {
				return descEdit.Text.Trim();
			}
			set {
				descEdit.Text = value;
			}
		}

		/// <summary>
		/// Converts through Priority.fromIndex and Priority.toIndex, so the order of the combo's
		/// Low, Medium and High rows must match those mappings.
		/// </summary>
		public Priority.Level priority {
			get {
				return Priority.fromIndex(priorityCombo.SelectedIndex);
			}
			set {
				priorityCombo.SelectedIndex = Priority.toIndex(value);
			}
		}

		/// <summary>
		/// Returns the number of times to play the sequence.  0 = play continuously.
		/// </summary>
		public int playCount {
			get {
				// 0 stands for "play continuously"; otherwise the value is in the box's range of 1
				// to 10000.
				if (playContinuouslyCheck.Checked) {
					return 0;
				} else {
					return (int)playCountEdit.Value;
				}
			}
			set {
				// Zero or a negative count turns on continuous play and leaves the count box
				// unchanged. A count above 10000 is outside the box's range and the NumericUpDown
				// will throw.
				if (value < 1) {
					playContinuouslyCheck.Checked = true;
				} else {
					playContinuouslyCheck.Checked = false;
					playCountEdit.Value = value;
				}

				// Called here as well because CheckedChanged does not fire when Checked already
				// holds the new value, and the count box's enabled state must still follow it.
				updateToolbarStates();
			}
		}

		/// <summary>
		/// Returns the list the dialog edits, not a copy; setting it replaces the list but does not
		/// refresh the list view.
		/// </summary>
		public SeqStepList steps {
			get {
				return ssteps;
			}
			set {
				ssteps = value;
			}
		}

		/// <summary>
		/// Starts a new sequence: priority defaults to Medium, the play count keeps the designer
		/// value of 1 and the step list starts empty. The warning label is hidden and its space
		/// given to the step panel.
		/// </summary>
		public DialogResult add(IWin32Window parent) {
			pictureBox.Image = Properties.Resources.add_audio_sequence;
			Text = Properties.Resources.cap_AddAudioSequence;

			priorityCombo.SelectedIndex = Priority.toIndex(Priority.Level.Medium);

			showWarnLabel(false);

			return ShowDialog(parent);
		}

		/// <summary>
		/// Fills the controls from a stored sequence and sets editing, which relaxes the
		/// duplicate-name check in okBttn_Click. seq.priority and s.kind are cast straight to the
		/// enum types, so the stored numbers must match those enums.
		/// </summary>
		public DialogResult edit(IWin32Window parent, audiosequence seq) {
			editing = true;

			Text = Properties.Resources.cap_EditAudioSequence;

			originalName = seq.name;

			nameEdit.Text = seq.name;
			descEdit.Text = seq.description;
			priorityCombo.SelectedIndex = Priority.toIndex((Priority.Level)seq.priority);
			// Going through the property applies the continuous-play rule, so a stored repeats of
			// 0 checks the box and disables the count box.
			playCount = seq.repeats;

			foreach (audiosequencestep s in seq.audiosequencesteps) {
				SeqStep ss = new SeqStep();

				ss.kind = (SeqStep.SeqStepKind)s.kind;
				ss.fileName = s.filename;
				ss.duration = s.duration;

				// Each step is appended to steps and its row is added right after, so row i and
				// step i always describe the same step.
				steps.Add(ss);

				// Add the item to the view
				insertListViewItem(ss);
			}

			string conflicts = "";
			// The warning shows only when scheduled events already use this sequence. The conflict
			// text is not shown in this dialog.
			showWarnLabel(DB.audioSequenceInUse(seq.id, ref conflicts));

			return ShowDialog(parent);
		}

		/// <summary>
		/// Appends one row for a step: the first column holds the file name for an audio step and
		/// the word Delay for every other kind, and the second holds the duration.
		/// </summary>
		private void insertListViewItem(SeqStep ss) {
			ListViewItem item;

			if (ss.kind == SeqStep.SeqStepKind.AudioStep) {
				item = audioListView.Items.Add(ss.fileName);
			} else {
				item = audioListView.Items.Add("Delay");
			}

			// A duration of -1 is shown as "Complete". Other values are shown as plain numbers.
			if (ss.duration == -1) {
				item.SubItems.Add("Complete");
			} else {
				item.SubItems.Add(ss.duration.ToString());
			}
		}

		/// <summary>
		/// Copies the fields and steps of seq into a new sequence; a sequence named Intro is
		/// offered as Intro copy. seq.id is not kept, and the in-use warning is hidden.
		/// </summary>
		public DialogResult duplicate(IWin32Window parent, audiosequence seq) {
			Text = Properties.Resources.cap_AddAudioSequence;

			// editing stays false, so the copy must pass the duplicate-name check like any new
			// sequence.
			nameEdit.Text = seq.name + " copy";
			descEdit.Text = seq.description;
			priorityCombo.SelectedIndex = Priority.toIndex((Priority.Level)seq.priority);
			playCount = seq.repeats;

			foreach (audiosequencestep s in seq.audiosequencesteps) {
				SeqStep ss = new SeqStep();

				ss.kind = (SeqStep.SeqStepKind)s.kind;
				ss.fileName = s.filename;
				ss.duration = s.duration;

				steps.Add(ss);

				// Add the item to the view
				insertListViewItem(ss);
			}

			showWarnLabel(false);

			return ShowDialog(parent);
		}

		/// <summary>
		/// Sets the first button states once the form loads; with no row selected, Edit, Delete, Up
		/// and Down all start disabled.
		/// </summary>
		private void EditAudioSequenceForm_Load(object sender, System.EventArgs e) {
			updateToolbarStates();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose call, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.descEdit = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.okBttn = new System.Windows.Forms.Button();
			this.cancelBttn = new System.Windows.Forms.Button();
			this.nameEdit = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.audioPanel = new System.Windows.Forms.Panel();
			this.audioListView = new System.Windows.Forms.ListView();
			this.fileColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.durationColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.groupsToolStrip = new System.Windows.Forms.ToolStrip();
			this.addBttn = new System.Windows.Forms.ToolStripButton();
			this.editBttn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteBttn = new System.Windows.Forms.ToolStripButton();
			this.downBttn = new System.Windows.Forms.ToolStripButton();
			this.upBttn = new System.Windows.Forms.ToolStripButton();
			this.label4 = new System.Windows.Forms.Label();
			this.priorityCombo = new System.Windows.Forms.ComboBox();
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.playCountEdit = new System.Windows.Forms.NumericUpDown();
			this.playContinuouslyCheck = new System.Windows.Forms.CheckBox();
			this.playCountLabel = new System.Windows.Forms.Label();
			this.warnLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.audioPanel.SuspendLayout();
			this.groupsToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.playCountEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// descEdit
			// 
			this.descEdit.AcceptsReturn = true;
			this.descEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.descEdit.Location = new System.Drawing.Point(78, 70);
			this.descEdit.MaxLength = 1024;
			this.descEdit.Multiline = true;
			this.descEdit.Name = "descEdit";
			this.descEdit.Size = new System.Drawing.Size(342, 42);
			this.descEdit.TabIndex = 1;
			this.toolTips.SetToolTip(this.descEdit, "The description of the audio sequence");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(75, 54);
			this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "Description";
			// 
			// okBttn
			// 
			this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okBttn.Location = new System.Drawing.Point(264, 409);
			this.okBttn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
			this.okBttn.Name = "okBttn";
			this.okBttn.Size = new System.Drawing.Size(75, 23);
			this.okBttn.TabIndex = 5;
			this.okBttn.Text = "OK";
			this.okBttn.UseVisualStyleBackColor = true;
			this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
			// 
			// cancelBttn
			// 
			this.cancelBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelBttn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBttn.Location = new System.Drawing.Point(345, 409);
			this.cancelBttn.Name = "cancelBttn";
			this.cancelBttn.Size = new System.Drawing.Size(75, 23);
			this.cancelBttn.TabIndex = 6;
			this.cancelBttn.Text = "Cancel";
			this.cancelBttn.UseVisualStyleBackColor = true;
			// 
			// nameEdit
			// 
			this.nameEdit.Location = new System.Drawing.Point(78, 28);
			this.nameEdit.MaxLength = 50;
			this.nameEdit.Name = "nameEdit";
			this.nameEdit.Size = new System.Drawing.Size(189, 20);
			this.nameEdit.TabIndex = 0;
			this.toolTips.SetToolTip(this.nameEdit, "The name of the audio sequence");
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(75, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Sequence Name";
			// 
			// pictureBox
			// 
			this.pictureBox.Image = global::Conductor.Properties.Resources.edit_audio_sequence;
			this.pictureBox.Location = new System.Drawing.Point(12, 12);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(48, 48);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox.TabIndex = 9;
			this.pictureBox.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(75, 118);
			this.label3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 13);
			this.label3.TabIndex = 16;
			this.label3.Text = "Priority";
			// 
			// audioPanel
			// 
			this.audioPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.audioPanel.Controls.Add(this.audioListView);
			this.audioPanel.Controls.Add(this.groupsToolStrip);
			this.audioPanel.Location = new System.Drawing.Point(78, 242);
			this.audioPanel.Name = "audioPanel";
			this.audioPanel.Size = new System.Drawing.Size(342, 123);
			this.audioPanel.TabIndex = 4;
			// 
			// audioListView
			// 
			this.audioListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fileColumnHeader,
            this.durationColumnHeader});
			this.audioListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.audioListView.FullRowSelect = true;
			this.audioListView.HideSelection = false;
			this.audioListView.Location = new System.Drawing.Point(0, 0);
			this.audioListView.MultiSelect = false;
			this.audioListView.Name = "audioListView";
			this.audioListView.Size = new System.Drawing.Size(342, 98);
			this.audioListView.TabIndex = 0;
			this.toolTips.SetToolTip(this.audioListView, "The audio files in the sequence");
			this.audioListView.UseCompatibleStateImageBehavior = false;
			this.audioListView.View = System.Windows.Forms.View.Details;
			this.audioListView.SelectedIndexChanged += new System.EventHandler(this.audioListView_SelectedIndexChanged);
			this.audioListView.DoubleClick += new System.EventHandler(this.audioListView_DoubleClick);
			this.audioListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.audioListView_KeyDown);
			this.audioListView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.audioListView_KeyPress);
			// 
			// fileColumnHeader
			// 
			this.fileColumnHeader.Text = "Audio File";
			this.fileColumnHeader.Width = 250;
			// 
			// durationColumnHeader
			// 
			this.durationColumnHeader.Text = "Duration";
			this.durationColumnHeader.Width = 80;
			// 
			// groupsToolStrip
			// 
			this.groupsToolStrip.BackColor = System.Drawing.SystemColors.Window;
			this.groupsToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.groupsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBttn,
            this.editBttn,
            this.toolStripSeparator2,
            this.deleteBttn,
            this.downBttn,
            this.upBttn});
			this.groupsToolStrip.Location = new System.Drawing.Point(0, 98);
			this.groupsToolStrip.Name = "groupsToolStrip";
			this.groupsToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.groupsToolStrip.Size = new System.Drawing.Size(342, 25);
			this.groupsToolStrip.TabIndex = 1;
			this.groupsToolStrip.Text = "toolStrip1";
			// 
			// addBttn
			// 
			this.addBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.addBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
			this.addBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.addBttn.Name = "addBttn";
			this.addBttn.Size = new System.Drawing.Size(23, 22);
			this.addBttn.Text = "Add";
			this.addBttn.ToolTipText = "Add new audio to sequence";
			this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
			// 
			// editBttn
			// 
			this.editBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.editBttn.Image = global::Conductor.Properties.Resources.small_black_pencil;
			this.editBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.editBttn.Name = "editBttn";
			this.editBttn.Size = new System.Drawing.Size(23, 22);
			this.editBttn.Text = "Edit";
			this.editBttn.ToolTipText = "Edit selected item";
			this.editBttn.Click += new System.EventHandler(this.editBttn_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// deleteBttn
			// 
			this.deleteBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
			this.deleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteBttn.Name = "deleteBttn";
			this.deleteBttn.Size = new System.Drawing.Size(23, 22);
			this.deleteBttn.Text = "Delete";
			this.deleteBttn.ToolTipText = "Delete selected item";
			this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
			// 
			// downBttn
			// 
			this.downBttn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.downBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.downBttn.Image = global::Conductor.Properties.Resources.small_down_arrow;
			this.downBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.downBttn.Name = "downBttn";
			this.downBttn.Size = new System.Drawing.Size(23, 22);
			this.downBttn.Text = "Down";
			this.downBttn.ToolTipText = "Move selected item down";
			this.downBttn.Click += new System.EventHandler(this.downBttn_Click);
			// 
			// upBttn
			// 
			this.upBttn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.upBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.upBttn.Image = global::Conductor.Properties.Resources.small_up_arrow;
			this.upBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.upBttn.Name = "upBttn";
			this.upBttn.Size = new System.Drawing.Size(23, 22);
			this.upBttn.Text = "Up";
			this.upBttn.ToolTipText = "Move selected item up";
			this.upBttn.Click += new System.EventHandler(this.upBttn_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(75, 226);
			this.label4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 13);
			this.label4.TabIndex = 21;
			this.label4.Text = "Audio";
			// 
			// priorityCombo
			// 
			this.priorityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.priorityCombo.FormattingEnabled = true;
			this.priorityCombo.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
			this.priorityCombo.Location = new System.Drawing.Point(78, 134);
			this.priorityCombo.Name = "priorityCombo";
			this.priorityCombo.Size = new System.Drawing.Size(120, 21);
			this.priorityCombo.TabIndex = 2;
			this.toolTips.SetToolTip(this.priorityCombo, "The priority of the audio sequence");
			// 
			// playCountEdit
			// 
			this.playCountEdit.Location = new System.Drawing.Point(78, 200);
			this.playCountEdit.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.playCountEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.playCountEdit.Name = "playCountEdit";
			this.playCountEdit.Size = new System.Drawing.Size(120, 20);
			this.playCountEdit.TabIndex = 3;
			this.playCountEdit.ThousandsSeparator = true;
			this.toolTips.SetToolTip(this.playCountEdit, "The number of times the sequence plays");
			this.playCountEdit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// playContinuouslyCheck
			// 
			this.playContinuouslyCheck.AutoSize = true;
			this.playContinuouslyCheck.Location = new System.Drawing.Point(78, 161);
			this.playContinuouslyCheck.Name = "playContinuouslyCheck";
			this.playContinuouslyCheck.Size = new System.Drawing.Size(109, 17);
			this.playContinuouslyCheck.TabIndex = 25;
			this.playContinuouslyCheck.Text = "Play Continuously";
			this.toolTips.SetToolTip(this.playContinuouslyCheck, "The sequence is played continuously, and must be stopped manually");
			this.playContinuouslyCheck.UseVisualStyleBackColor = true;
			this.playContinuouslyCheck.CheckedChanged += new System.EventHandler(this.playContinuouslyCheck_CheckedChanged);
			// 
			// playCountLabel
			// 
			this.playCountLabel.AutoSize = true;
			this.playCountLabel.Location = new System.Drawing.Point(75, 184);
			this.playCountLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.playCountLabel.Name = "playCountLabel";
			this.playCountLabel.Size = new System.Drawing.Size(58, 13);
			this.playCountLabel.TabIndex = 22;
			this.playCountLabel.Text = "Play Count";
			// 
			// warnLabel
			// 
			this.warnLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.warnLabel.Image = global::Conductor.Properties.Resources.warning16;
			this.warnLabel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.warnLabel.Location = new System.Drawing.Point(75, 370);
			this.warnLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.warnLabel.Name = "warnLabel";
			this.warnLabel.Size = new System.Drawing.Size(345, 32);
			this.warnLabel.TabIndex = 24;
			this.warnLabel.Text = "This audio sequence is being used by one or more scheduled \r\nevents. Increasing i" +
    "ts duration may cause events to overlap.";
			this.warnLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// EditAudioSequenceForm
			// 
			this.AcceptButton = this.okBttn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.cancelBttn;
			this.ClientSize = new System.Drawing.Size(432, 444);
			this.Controls.Add(this.playContinuouslyCheck);
			this.Controls.Add(this.warnLabel);
			this.Controls.Add(this.playCountEdit);
			this.Controls.Add(this.playCountLabel);
			this.Controls.Add(this.priorityCombo);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.audioPanel);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.descEdit);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.okBttn);
			this.Controls.Add(this.cancelBttn);
			this.Controls.Add(this.nameEdit);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditAudioSequenceForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Audio Sequence";
			this.Load += new System.EventHandler(this.EditAudioSequenceForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.audioPanel.ResumeLayout(false);
			this.audioPanel.PerformLayout();
			this.groupsToolStrip.ResumeLayout(false);
			this.groupsToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.playCountEdit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Checks run in order: a non-empty name, a name not already taken, at least one step. The
		/// first failure passes the offending control to Dialogs.error and returns.
		/// </summary>
		private void okBttn_Click(object sender, System.EventArgs e) {
			// A name of only spaces counts as empty, because it is trimmed before the test.
			if (nameEdit.Text.Trim() == "") {
				Dialogs.error(Properties.Resources.err_AudioSequenceNameRequired, nameEdit);
				return;
			}

			// A new or copied sequence may not reuse any existing name.
			if (!editing && DB.audioSequenceExists(sequenceName)) {
				Dialogs.error(Properties.Resources.err_AudioSequenceNameAlreadyExists, nameEdit);
				return;
			}

			// When editing, the lookup is skipped if the name is unchanged, so the sequence is not
			// reported as a duplicate of itself.
			if (editing && originalName != sequenceName && DB.audioSequenceExists(sequenceName)) {
				Dialogs.error(Properties.Resources.err_AudioSequenceNameAlreadyExists, nameEdit);
				return;
			}

			// Counts rows rather than steps; the two lists are kept the same length.
			if (audioListView.Items.Count < 1) {
				Dialogs.error(Properties.Resources.err_NoStepsInAudioSequence, audioListView);
				return;
			}

			// Setting DialogResult closes the modal dialog. Each early return above leaves it open
			// so the user can correct the field.
			DialogResult = DialogResult.OK;
		}

		private void audioListView_SelectedIndexChanged(object sender, System.EventArgs e) {
			updateToolbarStates();
		}

		private void addBttn_Click(object sender, System.EventArgs e) {
			addAudioStep();
		}

		private void editBttn_Click(object sender, System.EventArgs e) {
			editSelectedAudioStep();
		}

		private void deleteBttn_Click(object sender, System.EventArgs e) {
			deleteSelectedAudioStep();
		}

		private void upBttn_Click(object sender, System.EventArgs e) {
			moveSelectedStepUp();
		}

		private void downBttn_Click(object sender, System.EventArgs e) {
			moveSelectedStepDown();
		}

		private void audioListView_DoubleClick(object sender, System.EventArgs e) {
			editSelectedAudioStep();
		}

		/// <summary>
		/// ListViewHelpers.handleEditingKeys chooses which of the three actions to run from the key
		/// code, and its result becomes e.Handled.
		/// </summary>
		private void audioListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			e.Handled = ListViewHelpers.handleEditingKeys(e.KeyCode,
				new ListViewHelpers.EditingFunctionDelegate(delegate { addAudioStep(); }),
				new ListViewHelpers.EditingFunctionDelegate(delegate { editSelectedAudioStep(); }),
				new ListViewHelpers.EditingFunctionDelegate(delegate { deleteSelectedAudioStep(); }));
		}

		private void audioListView_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			ListViewHelpers.incrementalSearch(sender as ListView, e.KeyChar);
			// Marked handled so the ListView's own type-ahead does not also act on the key.
			e.Handled = true;
		}

		private void playContinuouslyCheck_CheckedChanged(object sender, System.EventArgs e) {
			updateToolbarStates();
		}

		/// <summary>
		/// Edit and Delete need exactly one selected row; the list view allows only one at a time,
		/// so this is the same as having any selection.
		/// </summary>
		private void updateToolbarStates() {
			editBttn.Enabled =
				(audioListView.SelectedItems.Count == 1) ? true : false;

			deleteBttn.Enabled =
				(audioListView.SelectedItems.Count == 1) ? true : false;

			// Up is enabled only when the selection is not the first row, and Down only when it is
			// not the last. With 3 rows and row 2 selected, Down is disabled.
			upBttn.Enabled =
				((audioListView.SelectedItems.Count == 1) &&
				 (audioListView.SelectedItems[0].Index > 0))
				? true : false;

			downBttn.Enabled =
				((audioListView.SelectedItems.Count == 1) &&
				 (audioListView.SelectedItems[0].Index < audioListView.Items.Count - 1))
				? true : false;

			// The count box and its label are disabled while continuous play is checked, which is
			// why this runs on check changes and from the playCount setter as well as on selection
			// changes.
			playCountEdit.Enabled = !playContinuouslyCheck.Checked;
			playCountLabel.Enabled = playCountEdit.Enabled;
		}

		/// <summary>
		/// The new step always goes to the end of steps, after which the whole view is rebuilt from
		/// the list.
		/// </summary>
		private void addAudioStep() {
			using (EditAudioSequenceStepForm form = new EditAudioSequenceStepForm()) {
				if (form.add(this) == DialogResult.OK) {
					string selected = form.fileName;

					SeqStep ss = new SeqStep();

					ss.kind = form.kind;
					ss.fileName = form.fileName;
					ss.duration = form.duration;

					steps.Add(ss);

					loadSequenceSteps(selected);
					updateToolbarStates();
				}
			}
		}

		private void editSelectedAudioStep() {
			if (audioListView.SelectedItems.Count != 1) {
				return;
			}

			using (EditAudioSequenceStepForm form = new EditAudioSequenceStepForm()) {
				// The selected row's index picks the step, which is then changed in place, so it
				// keeps its position in steps.
				SeqStep selected = steps[audioListView.SelectedItems[0].Index];

				if (form.edit(this, selected) == DialogResult.OK) {
					selected.kind = form.kind;
					selected.fileName = form.fileName;
					selected.duration = form.duration;

					loadSequenceSteps(selected.fileName);
					updateToolbarStates();
				}
			}
		}

		private void deleteSelectedAudioStep() {
			if (audioListView.SelectedItems.Count != 1) {
				return;
			}

			// The index is read before the row is removed, because a removed item no longer has a
			// valid index.
			int i = audioListView.SelectedIndices[0];
			// If the user declines the confirmation, neither the step nor the row is touched.
			if (Dialogs.confirm(Properties.Resources.dlg_ConfirmDeleteSequenceStep)) {
				// The step must be removed before the row. After that removal the selection is
				// gone and the index can no longer be read.
				steps.RemoveAt(audioListView.SelectedItems[0].Index);
				audioListView.SelectedItems[0].Remove();

				// After a delete the row that moved into the old position is selected. If the last
				// row was deleted, the new last row is selected instead. Deleting row 2 of 3
				// selects row 1; deleting the only row selects nothing.
				if (i < audioListView.Items.Count) {
					audioListView.Items[i].Selected = true;
				} else {
					if ((i-1) > -1) {
						audioListView.Items[i-1].Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// Moves the row by taking it out and inserting it one place higher, then reselects and
		/// focuses it so Up can be pressed again; the row at index 2 ends at index 1.
		/// </summary>
		private void moveSelectedStepUp() {
			if ((audioListView.SelectedItems.Count != 1) &&
				 (audioListView.SelectedItems[0].Index < 1)) {
				return;
			}

			int i = audioListView.SelectedItems[0].Index;

			ListViewItem item = audioListView.SelectedItems[0];

			// The same item object is reinserted, so its text and duration column move with it.
			audioListView.SelectedItems[0].Remove();
			audioListView.Items.Insert(i-1, item);

			item.Selected = true;
			item.Focused = true;

			// The step list is moved the same way as the row, so indexes stay aligned for edit and
			// delete.
			SeqStep ss = steps[i];
			steps.RemoveAt(i);
			steps.Insert(i-1, ss);
		}

		/// <summary>
		/// Mirror of moveSelectedStepUp: row i and step i both move to i+1, so with 3 rows the row
		/// at index 0 ends at index 1.
		/// </summary>
		private void moveSelectedStepDown() {
			if ((audioListView.SelectedItems.Count != 1) &&
				 (audioListView.SelectedItems[0].Index > audioListView.Items.Count-1)) {
				return;
			}

			int i = audioListView.SelectedItems[0].Index;

			ListViewItem item = audioListView.SelectedItems[0];

			audioListView.SelectedItems[0].Remove();
			audioListView.Items.Insert(i+1, item);

			item.Selected = true;
			item.Focused = true;

			SeqStep ss = steps[i];
			steps.RemoveAt(i);
			steps.Insert(i+1, ss);
		}

		/// <summary>
		/// BeginUpdate and EndUpdate stop the view from redrawing once per row, and the finally
		/// block makes drawing resume even if adding a row throws.
		/// </summary>
		private void loadSequenceSteps(string selected) {
			audioListView.BeginUpdate();
			try {
				// The whole view is rebuilt from steps. Any selection is lost, so callers must
				// restore it themselves.
				audioListView.Items.Clear();

				// Add all steps into the view, callers may need to refresh selection
				foreach (SeqStep ss in steps) {
					insertListViewItem(ss);
				}
			} finally {
				audioListView.EndUpdate();
			}
		}

		/// <summary>
		/// When the label is shown the panel keeps its designer height, which leaves room for the
		/// label below it.
		/// </summary>
		private void showWarnLabel(bool show) {
			warnLabel.Visible = show;

			if (!show) {
				// The panel grows into the space of the hidden label. Each entry point calls this
				// once; a second call with false would grow the panel again.
				audioPanel.Height = audioPanel.Height + warnLabel.Height;
			}
		}
	}
}
