/*
 * A modal dialog that creates or edits one sequence step: either an audio step that names a file
 * stored on the server, or a timed pause. The add and edit methods load the server's file list
 * into the combo, set up the controls and show the form, and the kind, fileName and duration
 * properties read the result back from the controls. While the form is open, the user can upload a
 * local file after optional renaming and validation, preview the selected file, or pass an invalid
 * file to an external conversion tool. updateControlStates keeps control enablement in step with
 * the radio choice, the fixed-duration check and the combo selection.
 */
using Solmevo.Utility;
using ServerInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Conductor
{
    public class EditAudioSequenceStepForm : Form
    {
        /// <summary>
        /// The preview that is playing now, or null. playSelectedFile replaces it, and
        /// stopPlayingFile stops it and clears it.
        /// </summary>
        private SoundPlayer player;
        private IContainer components;
        private Button okBttn;
        private Button cancelBttn;
        private PictureBox pictureBox;
        private ComboBox fileCombo;
        private Button addBttn;
        private NumericUpDown durationEdit;
        private ToolTip toolTip1;
        private OpenFileDialog openFileDialog;
        private RadioButton audioRadio;
        private RadioButton pauseRadio;
        private Label label1;
        private Label label3;
        private NumericUpDown pauseDurationEdit;
        private Label label4;
        private CheckBox fixedDurationCheck;
        private Label label2;
        private Label label5;
        private Button playBttn;
        private Button stopBttn;

        public SeqStep.SeqStepKind kind
        {
            get
            {
                // Anything other than the audio radio counts as a pause step.
                return (this.audioRadio.Checked == true ? SeqStep.SeqStepKind.AudioStep : SeqStep.SeqStepKind.PauseStep);
            }
        }

        /// <summary>
        /// With the combo in DropDownList style, this is the selected item's name, or empty when
        /// nothing is selected. It is returned whatever the kind, so it is not empty-checked for
        /// pause steps.
        /// </summary>
        public string fileName
        {
            get
            {
                return this.fileCombo.Text;
            }
        }

        /// <summary>
        /// For an audio step, -1 means play the file for its natural length. Both edits have a
        /// minimum of 1, so -1 never collides with a real value in milliseconds.
        /// </summary>
        public int duration
        {
            get
            {
                if (this.audioRadio.Checked == true)
                {
                    // For example, with fixed duration checked and 2500 in the edit the result is
                    // 2500. Unchecked, it is -1 whatever the edit holds.
                    return (this.fixedDurationCheck.Checked == true ? (int) this.durationEdit.Value : -1);
                }
                else
                {
                    return (int) this.pauseDurationEdit.Value;
                }
            }
        }

        public EditAudioSequenceStepForm()
        {
            this.InitializeComponent();
            // The theme font is applied after InitializeComponent, because the controls it reaches
            // must already exist.
            Solmevo.Utility.AppTheme.SetThemeFont(this);
        }

        /// <summary>
        /// The list must be loaded before the selection is set, because IndexOf searches the combo
        /// items. If the step's file is no longer on the server, IndexOf gives -1, nothing is
        /// selected, and OK refuses the step.
        /// </summary>
        public DialogResult edit(IWin32Window parent, SeqStep step)
        {
            // The designer's edit_audio_step image stays in place here, while add swaps in a
            // different image.
            this.Text = Properties.Resources.cap_EditAudioSequenceStep;

            this.loadAudioFileList();

            if (step.kind == SeqStep.SeqStepKind.AudioStep)
            {
                this.audioRadio.Checked = true;
                this.fileCombo.SelectedIndex = this.fileCombo.Items.IndexOf(step.fileName);
                this.fixedDurationCheck.Checked = step.duration != -1;
                // NumericUpDown throws when given a value outside 1..3,600,000. So a step's
                // duration must be -1 or within that range.
                if (step.duration != -1)
                {
                    this.durationEdit.Value = step.duration;
                }
            }
            else
            {
                this.pauseRadio.Checked = true;
                // Unlike the audio branch, there is no -1 guard here, so a pause step's duration
                // must already lie in the edit's 1..3,600,000 range or the assignment throws.
                this.pauseDurationEdit.Value = step.duration;
            }

            // CheckedChanged does not fire when Checked keeps its value, so the handler is called
            // directly. updateControlStates then also takes the audio radio into account.
            this.fixedDurationCheck_CheckedChanged(this.fixedDurationCheck, new EventArgs());
            this.updateControlStates();

            return this.ShowDialog(parent);
        }

        /// <summary>
        /// Starts from the designer defaults: fixed duration unchecked, both edits at 1000 and no
        /// file selected. OK is therefore refused until the user picks a file.
        /// </summary>
        public DialogResult add(IWin32Window parent)
        {
            this.Text = Properties.Resources.cap_AddAudioSequenceStep;
            this.pictureBox.Image = Properties.Resources.add_audio_step;
            this.audioRadio.Checked = true;
            this.loadAudioFileList();
            this.updateControlStates();

            return this.ShowDialog(parent);
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            // Pause durations need no check here, because the edit's range already bounds them.
            if (this.audioRadio.Checked == true)
            {
                if (this.fileCombo.SelectedIndex < 0)
                {
                    Dialogs.error(Properties.Resources.err_AudioStepFileRequired, this.fileCombo);
                    return;
                }
            }

            // Setting DialogResult closes the modal form. Returning early without it keeps the
            // dialog open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs in this order: choose a local file, fix its name, validate it, reject duplicates,
        /// upload, reload the list. Any failure or decline returns with the list unchanged.
        /// </summary>
        private void addBttn_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                if (ManageAudioFilesForm.isAudioFileNameValid(this.openFileDialog.FileName) == false)
                {
                    // Declining here leaves the file unrenamed and does nothing else.
                    if (Dialogs.confirm(Properties.Resources.err_AudioFileNameNotValid) == false)
                    {
                        return;
                    }

                    // The renamed path is written back to the dialog so the validity check,
                    // duplicate check and upload all use the new name.
                    string fileName = this.openFileDialog.FileName;
                    if (ManageAudioFilesForm.renameAudioFile(ref fileName) == false)
                    {
                        Dialogs.error(Properties.Resources.err_AudioFileCouldNotBeRenamed);
                        return;
                    }
                    this.openFileDialog.FileName = fileName;
                }

                // Files that fail validation are never uploaded. The user may only open the
                // conversion tool for them.
                if (ManageAudioFilesForm.isAudioFileValid(this.openFileDialog.FileName) == false)
                {
                    if (Dialogs.confirm(Properties.Resources.err_AudioFileNotValid) == true)
                    {
                        this.showAudioTools(this.openFileDialog.FileName);
                    }
                }
                else
                {
                    // is the file already on the server?
                    if (audioFileAlreadyExists(this.openFileDialog.FileName))
                    {
                        Dialogs.error(Properties.Resources.err_AudioFileAlreadyExists);
                        return;
                    }

                    if (this.sendFileToServer(this.openFileDialog.FileName) == true)
                    {
                        // The list is reloaded so the newly uploaded file can be chosen.
                        this.loadAudioFileList();
                    }
                }
            }
        }

        /// <summary>
        /// The radios use Click, not CheckedChanged, so setting Checked in code does not call these
        /// handlers. That is why add and edit call updateControlStates themselves.
        /// </summary>
        private void audioRadio_Click(object sender, EventArgs e)
        {
            this.updateControlStates();
        }

        private void pauseRadio_Click(object sender, EventArgs e)
        {
            this.updateControlStates();
        }

        private void fixedDurationCheck_CheckedChanged(object sender, EventArgs e)
        {
            // This looks only at the check, not at the audio radio, which is why edit follows its
            // direct call with updateControlStates.
            this.durationEdit.Enabled = this.fixedDurationCheck.Checked;
        }

        private void playBttn_Click(object sender, EventArgs e)
        {
            this.playSelectedFile();
        }

        private void stopBttn_Click(object sender, EventArgs e)
        {
            this.stopPlayingFile();
        }

        private void fileCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updateControlStates();
        }

        private void loadAudioFileList()
        {
            List<string> fileList;
            // EndUpdate runs in finally so the combo redraws even if the server call throws. The
            // combo is Sorted, so the server's order doesn't matter.
            this.fileCombo.BeginUpdate();
            try
            {
                // The items are cleared before the server call, so if send throws, the combo is
                // left empty.
                fileCombo.Items.Clear();

                GetAudioFileListCommand cmd = new GetAudioFileListCommand();
                fileList = cmd.send();

                foreach (string file in fileList)
                {
                    fileCombo.Items.Add(file);
                }
            }
            finally
            {
                this.fileCombo.EndUpdate();
            }
        }

        /// <summary>
        /// The combo holds bare file names, so only the name part is compared. Items.Contains uses
        /// string equality, which is case-sensitive.
        /// </summary>
        private bool audioFileAlreadyExists(string  fileName)
        {
            // For example, a chosen path ending in bell.wav matches an item "bell.wav" but not
            // "Bell.wav".
            string justFileName = Path.GetFileName(fileName);
            return this.fileCombo.Items.Contains(justFileName);
        }


        private bool sendFileToServer(string fileName)
        {
            // ok only becomes false when send returns false. An exception skips the return
            // entirely.
            bool ok = true;

            // The progress form is closed in finally even if the upload throws. Exceptions still
            // propagate to the caller.
            ProgressForm.instance.showModeless(this, Properties.Resources.cap_UploadingAudioFile);
            try
            {
                // send file up to server
                UploadAudioFileCommand cmd = new UploadAudioFileCommand(fileName);
                if (cmd.send () == false)
                {
                    // INVALID_VALUE gets its own message because the server rejected the file's
                    // format.
                    if (cmd.result == APIMessage.ErrorCodes.ERROR_INVALID_AUDIO_FORMAT)
                    {
                        // cmd.errors is passed along so the server's error details reach the
                        // message.
                        Dialogs.error(Properties.Resources.err_FileUploadErrorInvalidFormat, cmd.errors);
                    }
                    else
                    {
                        Dialogs.error(Properties.Resources.err_FileUploadError, cmd.errors);
                    }
                    ok = false;
                }

            }
            finally
            {
                ProgressForm.instance.end();
            }
            return ok;
        }

        private void updateControlStates()
        {
            // For example, with the delay radio chosen, the combo, the fixed check and
            // durationEdit are disabled and pauseDurationEdit is enabled. Play can still stay
            // enabled if a file remains selected.
            this.fileCombo.Enabled = (this.audioRadio.Checked == true);
            this.durationEdit.Enabled = ((this.fixedDurationCheck.Checked == true) && (this.audioRadio.Checked == true));
            this.fixedDurationCheck.Enabled = (this.audioRadio.Checked == true);
            this.pauseDurationEdit.Enabled = (this.audioRadio.Checked == false);
            // Play depends only on there being a selection.
            this.playBttn.Enabled = (this.fileCombo.SelectedIndex > -1);
        }

        private void playSelectedFile()
        {
            if (this.fileCombo.SelectedItem == null)
            {
                return;
            }

            // The bare name shown in the combo is what the player receives.
            string fileName = this.fileCombo.SelectedItem.ToString() ;

            // Any earlier preview is stopped before it is replaced, so two sounds never overlap.
            if (this.player != null)
            {
                this.player.stop();
            }

            this.player = new SoundPlayer(fileName);
            if (this.player.play() == true)
            {
                // Stop is enabled only when play reports success.
                this.stopBttn.Enabled = true;
            }
            else
            {
                Dialogs.error(Properties.Resources.CannotPlaySoundFile);
                // The player is cleared on failure so Stop has nothing to act on.
                this.player = null;
            }
        }

        private void stopPlayingFile()
        {
            if (this.player != null)
            {
                this.player.stop();
                this.player = null;
            }
            // Stop is disabled even when nothing was playing, which keeps the button in step with
            // the player field.
            this.stopBttn.Enabled = false;
        }

        private void showAudioTools(string fileName)
        {
            // The tool is expected to sit beside the running assembly.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\AudioTools.exe";
            // For example, with showMaximized true and fileName "a.wav", the command line becomes
            // -stayinfront "a.wav". With showMaximized false and an empty name, it stays empty.
            string cmdLine = "";
            if (AppOptions.showMaximized == true)
            {
                // The trailing space separates the option from the file argument.
                cmdLine = "-stayinfront ";
            }
            if (fileName != "")
            {
                // The path is quoted so spaces in it do not split it into several arguments. An
                // empty name starts the tool with no file.
                cmdLine += "\"" + fileName + "\"";
            }
            // startProcess receives the path and the arguments separately.
            DialogHelpers.startProcess(path, cmdLine);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1. The child controls are disposed through base.Dispose.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this sets behaviour the code relies on. fileCombo is a sorted
        /// DropDownList. Both duration edits range from 1 to 3,600,000 and start at 1000, with
        /// durationEdit stepping by 100. durationEdit and stopBttn start disabled, and audioRadio
        /// starts checked. cancelBttn carries DialogResult.Cancel, so it closes the form by itself,
        /// while okBttn has no DialogResult, which leaves okBttn_Click to decide whether the form
        /// closes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okBttn = new System.Windows.Forms.Button();
            this.cancelBttn = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.fileCombo = new System.Windows.Forms.ComboBox();
            this.addBttn = new System.Windows.Forms.Button();
            this.durationEdit = new System.Windows.Forms.NumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pauseDurationEdit = new System.Windows.Forms.NumericUpDown();
            this.audioRadio = new System.Windows.Forms.RadioButton();
            this.pauseRadio = new System.Windows.Forms.RadioButton();
            this.fixedDurationCheck = new System.Windows.Forms.CheckBox();
            this.playBttn = new System.Windows.Forms.Button();
            this.stopBttn = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pauseDurationEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okBttn.Location = new System.Drawing.Point(415, 222);
            this.okBttn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 13;
            this.okBttn.Text = "OK";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            // 
            // cancelBttn
            // 
            this.cancelBttn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelBttn.DialogResult = DialogResult.Cancel;
            this.cancelBttn.Location = new System.Drawing.Point(496, 222);
            this.cancelBttn.Name = "cancelBttn";
            this.cancelBttn.Size = new System.Drawing.Size(75, 23);
            this.cancelBttn.TabIndex = 14;
            this.cancelBttn.Text = "Cancel";
            this.cancelBttn.UseVisualStyleBackColor = true;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(Conductor.Properties.Resources.edit_audio_step));
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 29;
            this.pictureBox.TabStop = false;
            // 
            // fileCombo
            // 
            this.fileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fileCombo.FormattingEnabled = true;
            this.fileCombo.Location = new System.Drawing.Point(109, 70);
            this.fileCombo.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.fileCombo.Name = "fileCombo";
            this.fileCombo.Size = new System.Drawing.Size(255, 21);
            this.fileCombo.Sorted = true;
            this.fileCombo.TabIndex = 3;
            this.toolTip1.SetToolTip(this.fileCombo, "The audio file that will play");
            this.fileCombo.SelectedIndexChanged += new System.EventHandler(this.fileCombo_SelectedIndexChanged);
            // 
            // addBttn
            // 
            this.addBttn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.addBttn.Location = new System.Drawing.Point(370, 70);
            this.addBttn.Name = "addBttn";
            this.addBttn.Size = new System.Drawing.Size(61, 23);
            this.addBttn.TabIndex = 4;
            this.addBttn.Text = "&Add...";
            this.toolTip1.SetToolTip(this.addBttn, "Add a new audio file. The file selected will be\r\nuploaded to the server.");
            this.addBttn.UseVisualStyleBackColor = true;
            this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
            // 
            // durationEdit
            // 
            this.durationEdit.Enabled = false;
            this.durationEdit.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.durationEdit.Location = new System.Drawing.Point(129, 118);
            this.durationEdit.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.durationEdit.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.durationEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.durationEdit.Name = "durationEdit";
            this.durationEdit.Size = new System.Drawing.Size(120, 20);
            this.durationEdit.TabIndex = 7;
            this.durationEdit.ThousandsSeparator = true;
            this.toolTip1.SetToolTip(this.durationEdit, "The amount of time the audio will play for. \r\nIf the audio file is shorter than t" +
        "his duration,\r\nit will loop, otherwise if the audio file is longer\r\nit will be t" +
        "runcated.");
            this.durationEdit.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // pauseDurationEdit
            // 
            this.pauseDurationEdit.Location = new System.Drawing.Point(108, 186);
            this.pauseDurationEdit.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.pauseDurationEdit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pauseDurationEdit.Name = "pauseDurationEdit";
            this.pauseDurationEdit.Size = new System.Drawing.Size(120, 20);
            this.pauseDurationEdit.TabIndex = 11;
            this.pauseDurationEdit.ThousandsSeparator = true;
            this.toolTip1.SetToolTip(this.pauseDurationEdit, "The length of the delay");
            this.pauseDurationEdit.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // audioRadio
            // 
            this.audioRadio.AutoSize = true;
            this.audioRadio.Checked = true;
            this.audioRadio.Location = new System.Drawing.Point(89, 31);
            this.audioRadio.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.audioRadio.Name = "audioRadio";
            this.audioRadio.Size = new System.Drawing.Size(52, 17);
            this.audioRadio.TabIndex = 1;
            this.audioRadio.TabStop = true;
            this.audioRadio.Text = "Audio";
            this.toolTip1.SetToolTip(this.audioRadio, "Play an audio file");
            this.audioRadio.UseVisualStyleBackColor = true;
            this.audioRadio.Click += new System.EventHandler(this.audioRadio_Click);
            // 
            // pauseRadio
            // 
            this.pauseRadio.AutoSize = true;
            this.pauseRadio.Location = new System.Drawing.Point(88, 147);
            this.pauseRadio.Name = "pauseRadio";
            this.pauseRadio.Size = new System.Drawing.Size(52, 17);
            this.pauseRadio.TabIndex = 9;
            this.pauseRadio.Text = "Delay";
            this.toolTip1.SetToolTip(this.pauseRadio, "Delay, no audio will play for the\r\nspecified duration");
            this.pauseRadio.UseVisualStyleBackColor = true;
            this.pauseRadio.Click += new System.EventHandler(this.pauseRadio_Click);
            // 
            // fixedDurationCheck
            // 
            this.fixedDurationCheck.AutoSize = true;
            this.fixedDurationCheck.Location = new System.Drawing.Point(109, 97);
            this.fixedDurationCheck.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.fixedDurationCheck.Name = "fixedDurationCheck";
            this.fixedDurationCheck.Size = new System.Drawing.Size(117, 17);
            this.fixedDurationCheck.TabIndex = 6;
            this.fixedDurationCheck.Text = "Play Fixed Duration";
            this.toolTip1.SetToolTip(this.fixedDurationCheck, "If not checked the sound will play for the\r\nnormal length of the audio file.\r\nIf " +
        "checked, the audio will play for the specified\r\nduration, looping if the durati" +
        "on is longer than\r\nthe file length.");
            this.fixedDurationCheck.UseVisualStyleBackColor = true;
            this.fixedDurationCheck.CheckedChanged += new System.EventHandler(this.fixedDurationCheck_CheckedChanged);
            // 
            // playBttn
            // 
            this.playBttn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.playBttn.Image = ((System.Drawing.Image)(Conductor.Properties.Resources.play_sound16));
            this.playBttn.Location = new System.Drawing.Point(437, 70);
            this.playBttn.Name = "playBttn";
            this.playBttn.Size = new System.Drawing.Size(64, 23);
            this.playBttn.TabIndex = 5;
            this.playBttn.Text = "&Play";
            this.playBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.playBttn, "Plays the audio file");
            this.playBttn.UseVisualStyleBackColor = true;
            this.playBttn.Click += new System.EventHandler(this.playBttn_Click);
            // 
            // stopBttn
            // 
            this.stopBttn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.stopBttn.Enabled = false;
            this.stopBttn.Image = ((System.Drawing.Image)(Conductor.Properties.Resources.stop_play16));
            this.stopBttn.Location = new System.Drawing.Point(507, 70);
            this.stopBttn.Name = "stopBttn";
            this.stopBttn.Size = new System.Drawing.Size(64, 23);
            this.stopBttn.TabIndex = 30;
            this.stopBttn.Text = "&Stop";
            this.stopBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.stopBttn, "Stops the audio playing");
            this.stopBttn.UseVisualStyleBackColor = true;
            this.stopBttn.Click += new System.EventHandler(this.stopBttn_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Wave Files|*.wav|All files |*.*";
            this.openFileDialog.Title = "Select Audio File";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(66, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(107, 54);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Audio File";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(104, 170);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Delay Duration";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(255, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "milliseconds";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(234, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "milliseconds";
            // 
            // EditAudioSequenceStepForm
            // 
            this.AcceptButton = this.okBttn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.cancelBttn;
            this.ClientSize = new System.Drawing.Size(583, 257);
            this.Controls.Add(this.stopBttn);
            this.Controls.Add(this.playBttn);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fixedDurationCheck);
            this.Controls.Add(this.pauseDurationEdit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pauseRadio);
            this.Controls.Add(this.audioRadio);
            this.Controls.Add(this.durationEdit);
            this.Controls.Add(this.addBttn);
            this.Controls.Add(this.fileCombo);
            this.Controls.Add(this.okBttn);
            this.Controls.Add(this.cancelBttn);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditAudioSequenceStepForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Audio";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.durationEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pauseDurationEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
