/*
 * Lists the audio files held on a server and lets the user upload, delete and play them. When the
 * form is first shown, loadList fetches the names into the list box. Adding checks the file name,
 * then the RIFF/WAVE header, then whether the name is already listed, before uploading and
 * reloading the list. Deleting checks every selected name against the database before asking for
 * confirmation, then deletes each one and reloads. One player field holds the sound being played,
 * and most actions that change the list or leave the form stop it first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using Solmevo.Utility;
using ServerInterface;
using System.Diagnostics;
using System.Reflection;

namespace Conductor
{
	//==============================================================================================

	public partial class ManageAudioFilesForm : Form
    {
        /// <summary>
        /// The sound currently playing, or null. It is set only when play() succeeds and is cleared
        /// by stopPlayingFile or by a failed play.
        /// </summary>
        private SoundPlayer player = null;

		//==============================================================================================
		#region Form Load / Close

		public ManageAudioFilesForm()
		{
			InitializeComponent();

			// Runs after InitializeComponent so the controls already exist when the theme font is
			// applied.
			AppTheme.SetThemeFont(this);
		}
        //==============================================================================================

        private void ManageAudioFilesForm_Load(object sender, EventArgs e)
        {
            // does AudioTools.exe exist in same directory?
            // If so, then show Audio Tools button so user can optionally
            // use those tools.

            string filename = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\AudioTools.exe";

            // The button is visible only when AudioTools.exe sits in the same folder as the
            // executing assembly. showAudioTools builds the same path.
            this.audioToolsBttn.Visible = File.Exists(filename);

            openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
        }
        //==============================================================================================

        private void ManageAudioFilesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any playing sound whenever the form closes, including when it is closed
            // through closeBttn as the Cancel button.
            stopPlayingFile();
		}
		#endregion
		//==============================================================================================
		#region Global Static Methods

        public static bool isAudioFileValid(string filename)
        {
            // ensure is valid format

            try
            {
                // FileShare.ReadWrite allows the header to be read while another process has the
                // file open. Any exception, such as a missing file or denied access, reaches the
                // catch and gives false.
                using (System.IO.FileStream fileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                {
                    // One 8-byte buffer is reused for three reads: the 4-byte RIFF tag, the 4-byte
                    // size (read only to skip it), and the 8 bytes that follow.
                    byte[] bytes = new byte[8];
                    // Check the 4 bytes: 'R', 'I', 'F', 'F'
                    fileStream.Read(bytes, 0, 4);
                    if (bytes[0] != 'R' || bytes[1] != 'I' || bytes[2] != 'F' || bytes[3] != 'F')
                    {
                        return false;
                    }

                    // Let's go read in another 4 bytes (fileSize).
                    fileStream.Read(bytes, 0, 4);

                    // Check the 8 bytes: 'W', 'A', 'V', 'E', 'f', 'm', 't', ' '
                    fileStream.Read(bytes, 0, 8);
                    // Bytes 8 to 15 of the file must be "WAVE" followed by a "fmt " chunk id. A
                    // RIFF file of another type, or one whose first chunk is not fmt, is rejected.
                    if (bytes[0] != 'W' || bytes[1] != 'A' || bytes[2] != 'V' || bytes[3] != 'E' ||
                        bytes[4] != 'f' || bytes[5] != 'm' || bytes[6] != 't' || bytes[7] != ' ')
                    {
                        return false;
                    }
                }

                // Only the header layout has been checked here, not the encoding of the audio
                // data.
                return true;
            }
            catch
            {
                return false;
            }
        }
        //==============================================================================================

        public static bool isAudioFileNameValid(string fileName)
        {
            // Only the name part is tested, so characters in the folder path do not matter. For
            // example, "C:\My Music\song 1.wav" is reduced to "song 1.wav", which fails on the
            // space.
            string filename = Path.GetFileName(fileName);

            for (int i = 0; i < filename.Length; ++i)
            {
                char c = filename[i];

                if (!isValidAudioFileNameCharacter(c))
                {
                    return false;
                }
            }

            return true;
        }
        //==============================================================================================

        private static bool isValidAudioFileNameCharacter(char c)
        {
            // Char.IsLetter and Char.IsNumber accept any Unicode letter or numeric character, not
            // only ASCII. Spaces, brackets and other punctuation are rejected.
            return Char.IsLetter(c) || Char.IsNumber(c) || c == '.' || c == '_' || c == '-';
        }
		//==============================================================================================
		#endregion
		//==============================================================================================
		#region Form Events

        private void ManageAudioFilesForm_Shown(object sender, EventArgs e)
        {
            // Forces the form, with its wait label, to paint before loadList makes the server
            // request.
            this.Refresh();

            loadList();
            // Run after loading so Delete and Play match the empty selection of a freshly filled
            // list.
            updateControlStates();
        }
        //==============================================================================================

        private void addBttn_Click(object sender, EventArgs e)
        {
            stopPlayingFile();

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A bad name is not fatal: if the user agrees, the file is renamed on disk and the
                // new path replaces the dialog's FileName, so the checks below use it.
                if (!isAudioFileNameValid(openFileDialog.FileName))
                {
                    // invalid filename

                    if (!Dialogs.confirm(Properties.Resources.err_AudioFileNameNotValid))
                    {
                        return;
                    }

                    string originalName = openFileDialog.FileName;

                    if (!renameAudioFile(ref originalName))
                    {
                        Dialogs.error(Properties.Resources.err_AudioFileCouldNotBeRenamed);
                        return;
                    }

                    openFileDialog.FileName = originalName;
                }

                // The order is format check, then duplicate check, then upload. The duplicate
                // check compares only the file name against the names currently in the list box.
                if (!isAudioFileValid(openFileDialog.FileName))
                {
                    // problem with format

                    if (Dialogs.confirm(Properties.Resources.err_AudioFileNotValid))
                    {
                        // Offers to open AudioTools with the rejected file passed on its command
                        // line.
                        showAudioTools(openFileDialog.FileName);
                    }
                }
                else if (audioFileAlreadyExists(openFileDialog.FileName))
                {
                    Dialogs.error(Properties.Resources.err_AudioFileAlreadyExists);
                }
                else
                {
                    // ok to send!

                    if (sendFileToServer(openFileDialog.FileName))
                    {
                        // The list is reloaded only after a successful upload. Failures were
                        // already reported inside sendFileToServer.
                        loadList();
                    }
                }
            }
        }
        //==============================================================================================

        private void deleteBttn_Click(object sender, EventArgs e)
        {
            if (listBox.SelectedItem == null)
            {
                return;
            }

            stopPlayingFile();

            string msg;

            if (listBox.SelectedItems.Count > 1)
            {
                msg = Properties.Resources.err_ConfirmDeleteMultiAudioFiles;
            }
            else
            {
                msg = Properties.Resources.dlg_ConfirmDeleteAudioFile;
            }


            // Every selected file is checked before any deletion. One file in use aborts the whole
            // batch, so nothing is deleted. audioFileInUse fills dummy with text that is passed to
            // the error message along with the file name.
            foreach (object itm in listBox.SelectedItems)
            {
                string filename = itm.ToString();

                // check if file is used in deck...

                string dummy = "";

                if (DB.audioFileInUse(filename, ref dummy))
                {
                    Dialogs.error(Properties.Resources.err_AudioFileInUseCannotDelete, filename, dummy);

                    // abort!
                    return;
                }
            }

            if (Dialogs.confirm(msg))
            {
                // Each deletion stands alone: a failure is reported for that file and the rest
                // still go ahead. The list is not changed until loadList runs, so iterating
                // SelectedItems stays valid.
                foreach (object itm in listBox.SelectedItems)
                {
                    string filename = itm.ToString();

                    if (!deleteFile(filename))
                    {
                        Dialogs.error(Properties.Resources.err_AudioFileCouldNotBeDeleted, filename);
                    }
                }

                loadList();
            }
        }
        //==============================================================================================

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }
        //==============================================================================================

        private void listBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The plus keys and Return act as Add, and the minus keys act as Delete, by clicking
            // the toolbar buttons.
            if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                addBttn.PerformClick();
            }
            else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
            {
                deleteBttn.PerformClick();
            }
        }
        //==============================================================================================

        private void playBttn_Click(object sender, EventArgs e)
        {
            playSelectedFile();
        }
        //==============================================================================================

        private void stopBttn_Click(object sender, EventArgs e)
        {
            stopPlayingFile();
        }
        //==============================================================================================

        private void audioToolsBttn_Click(object sender, EventArgs e)
        {
            stopPlayingFile();

            showAudioTools("");
        }
        #endregion
        //==============================================================================================	
        #region Private Methods

        private void playSelectedFile()
        {
            if (listBox.SelectedItem == null)
            {
                return;
            }

            // The list entry is the name as returned by the server, and it is passed to
            // SoundPlayer unchanged.
            string filename = listBox.SelectedItem.ToString();

            // Stops the previous sound so only one player is ever active.
            if (player != null)
            {
                player.stop();
            }

            player = new SoundPlayer(filename);

            if (player.play())
            {
                this.stopBttn.Enabled = true;
            }
            else
            {
                Dialogs.error(Properties.Resources.CannotPlaySoundFile);
                // The failed player is dropped so that stopPlayingFile has nothing to stop.
                player = null;
            }
        }
        //==============================================================================================

        private void stopPlayingFile()
        {
            if (player != null)
            {
                player.stop();
                player = null;
            }

            // Disabled even if nothing was playing, so Stop is enabled only while a play has
            // succeeded.
            stopBttn.Enabled = false;
        }
        //==============================================================================================

        private void updateControlStates()
        {
            addBttn.Enabled = true;
            deleteBttn.Enabled = (listBox.SelectedItems.Count > 0);
            // Play needs exactly one selection because playSelectedFile uses SelectedItem. Delete
            // works with any number of selected items.
            playBttn.Enabled = (listBox.SelectedItems.Count == 1);
        }
        //==============================================================================================

        private void loadList()
        {
            // BeginUpdate is paired with EndUpdate in the finally block, so drawing resumes even
            // after the early return or an exception.
            listBox.BeginUpdate();
            try
            {
                listBox.Items.Clear();

                GetAudioFileListCommand cmd = new GetAudioFileListCommand();

                List<string> fileNames = cmd.send();

                // An empty list with no errors is a valid result. Failure means no names together
                // with at least one error; for example, 0 names and 1 error shows the error and
                // leaves the list empty. Names that arrive together with errors are still shown.
                if (fileNames.Count < 1 && cmd.errors.Count > 0) // Actually, zero files is valid.
                {
                    MessageDetailForm.ShowError(Properties.Resources.err_AudioFileListUnavailable,
                                                "Error sending getaudiolist command to server.", cmd.errors);
                    return;
                }

                foreach (string filename in fileNames)
                {
                    listBox.Items.Add(filename);
                }

                // Setting Sorted orders the items just added. On later loads it is already true,
                // so items are placed in order as they are added.
                listBox.Sorted = true;
            }
            finally
            {
                listBox.EndUpdate();
                // Hidden in finally, so the wait label goes away after the first load whether or
                // not it worked.
                waitLabel.Hide();
            }
        }
        //==============================================================================================

        private bool audioFileAlreadyExists(string fileName)
        {
            string name = Path.GetFileName(fileName);

            // Items.Contains uses string equality, which is case-sensitive, so "Song.wav" does not
            // match "song.wav".
            return listBox.Items.Contains(name);
        }
        //==============================================================================================

        private bool sendFileToServer(string fileName)
        {
            bool result = true;

            // The progress window is closed in finally even if send throws. result becomes false
            // only when send returns false.
            ProgressForm.instance.showModeless(this, Properties.Resources.cap_UploadingAudioFile);
            try
            {
                UploadAudioFileCommand cmd = new UploadAudioFileCommand(fileName);

                if (!cmd.send())
                {
                    // An invalid audio format gets its own message; every other failure shares the
                    // general upload error.
                    if (cmd.result == APIMessage.ErrorCodes.ERROR_INVALID_AUDIO_FORMAT)  // -4
                    {
                        Dialogs.error(Properties.Resources.err_FileUploadErrorInvalidFormat, cmd.errors);
                    }
                    else
                    {
                        Dialogs.error(Properties.Resources.err_FileUploadError, cmd.errors);
                    }

                    result = false;
                }
            }
            finally
            {
                ProgressForm.instance.end();
            }

            return result;
        }
        //==============================================================================================

        private bool deleteFile(string filename)
        {
            DeleteAudioFileCommand cmd = new DeleteAudioFileCommand(filename);

            bool result = cmd.send();

            return result;
        }
        //==============================================================================================

        private void showAudioTools(string fileName)
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            path = path + "\\AudioTools.exe";

            // For example, with showMaximized set and fileName "C:\a\b.wav", the arguments become:
            // -stayinfront "C:\a\b.wav". With an empty fileName, only the flag is passed, or
            // nothing.
            string cmdLine = "";

            if (AppOptions.showMaximized)
            {
                cmdLine = "-stayinfront ";
            }

            if (fileName != "")
            {
                cmdLine = cmdLine + "\"" + fileName + "\"";
            }

            DialogHelpers.startProcess(path, cmdLine);
        }
        //==============================================================================================

        public static bool renameAudioFile(ref string originalName)
        {
            // Remove any invalid filename characters...

            string newName = "";

            string filename = Path.GetFileName(originalName);
            string foldername = Path.GetDirectoryName(originalName);

            try
            {
                // Keeps only the allowed characters, so "my song (1).wav" becomes "mysong1.wav".
                foreach (char c in filename)
                {
                    if (isValidAudioFileNameCharacter(c))
                    {
                        newName += c;
                    }
                }

                newName = Path.Combine(foldername, newName);

                // This renames the user's file on disk. If the target already exists or the move
                // fails for another reason, the catch returns false. originalName is updated only
                // after the move succeeds.
                File.Move(originalName, newName);
                originalName = newName;
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
	//==============================================================================================
}
