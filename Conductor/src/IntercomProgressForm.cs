/*
 * Runs one intercom or PA session as a dialog and, when a PC microphone is used, drives that
 * microphone through MicInputDLL. The constructor picks the layout for PC-mic or no-mic mode and
 * subscribes to the global status feed. Shown starts the duration clock and opens the microphone,
 * so isIntercom and the control GPO, address and port must be set before the form is shown.
 * Push-to-talk and click-to-talk turn the microphone on and off and run the animation. A lost
 * server or session aborts the dialog, Finish stops the session on the server, and FormClosing
 * unsubscribes and unregisters the level callback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Solmevo.Utility;

using ServerInterface;

namespace Conductor
{
    public partial class IntercomProgressForm : Form
    {
        /// <summary>
        /// Setting true switches the caption to intercom, hides click-to-talk and enlarges
        /// push-to-talk to fill the panel; setting false changes only the caption.
        /// </summary>
        public bool isIntercom
        {
            get { return callIsIntercom; }
            set
            {
                callIsIntercom = value;

                if (callIsIntercom)
                {
                    caption = Properties.Resources.cap_Intercom;

                    clickTalkBttn.Hide();
                    pushTalkBttn.Height = micPanel.Height - 8;
                    pushTalkBttn.Font = new Font(pushTalkBttn.Font.FontFamily, 14);
                }
                else
                {
                    caption = Properties.Resources.cap_PA;
                }

                Text = caption;
            }
        }

        /// <summary>
        /// The GPO, address and port reach only micInput_InitWithControl in Shown, and only when
        /// isIntercom is true.
        /// </summary>
        int gpo = 1;
        public int controlGPO { set { gpo = value; } }

        string ip = "";
        public string controlAddress { set { ip = value; } }

        int port = 7262;
        public int controlPort { set { port = value; } }

        TimeSpan duration;
        string caption = Properties.Resources.cap_Intercom;

        /// <summary>
        /// -1 means no session yet; global_OnStatusChange ignores updates until a real id is set.
        /// </summary>
        long session = -1;
        public long sessionId { get { return session; } set { session = value; } }

        public string description { set { destLabel.Text = value; } }

        bool callIsIntercom = false;
        bool usingPCMic = false;
        /// <summary>
        /// Stays 0 until Shown opens the microphone; a positive value marks an open handle.
        /// </summary>
        int micHandle = 0;

        int micAnimFrame = 0;

        public IntercomProgressForm(bool usePCMic)
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            finishBttn.Font = new Font(Font.FontFamily, 14);

            usingPCMic = usePCMic;

            clickTalkBttn.Text = Properties.Resources.cap_ClickToTalk;
            // With a PC mic the animation waits for talking; without one the mic panel is hidden
            // and the animation loops for the whole session.
            if (usingPCMic)
            {
                infoLabel.Text = "";
                micAnimTimer.Enabled = false;
            }
            else
            {
                micPanel.Hide();
                // Info label and Finish move up into the hidden panel's place.
                infoLabel.Top = micPanel.Top;
                finishBttn.Top = micPanel.Top;

                micAnimTimer.Enabled = true;
            }
            // Fits the height to Finish plus a 16 px margin: Top 121 + 48 + 16 = 185 with the mic
            // panel, or 43 + 48 + 16 = 107 without it.
            Size s = ClientSize;
            s.Height = (finishBttn.Top + finishBttn.Height + 16);
            ClientSize = s;

            destLabel.Location = new Point(infoLabel.Location.X, destLabel.Location.Y);
            destLabel.Font = new Font(destLabel.Font.FontFamily, destLabel.Font.Size + 2);

            // Removed again in FormClosing, so the global updater keeps no handler for a closed
            // form.
            ActivityBackgroundUpdater.global.OnStatusChange += new ActivityBackgroundUpdater.StatusChangeEventHandler(global_OnStatusChange);
        }

        private void IntercomProgressForm_Load(object sender, EventArgs e)
        {
            // With no control box, the dialog ends through Finish, a status abort or a failed mic
            // setup.
            ControlBox = false;
        }

        private void IntercomProgressForm_Shown(object sender, EventArgs e)
        {
            durationTimer.Enabled = true;

            if (usingPCMic)
            {
                // Controls stay disabled while the microphone starts; Refresh paints the wait
                // message before the init calls run on the UI thread.
                finishBttn.Enabled = false;
                pushTalkBttn.Enabled = false;
                clickTalkBttn.Enabled = false;
                infoLabel.Text = Properties.Resources.cap_InitPCMicPleaseWait;
                Refresh();

                if (isIntercom)
                {
                    micHandle = MicInputDLL.micInput_InitWithControl(gpo, ip, port);
                }
                else
                {
                    micHandle = MicInputDLL.micInput_Init();
                }
                // A handle above 0 counts as opened; the mic is then set inactive so the session
                // starts in listen mode, and either failure shows an error and closes.
                if (micHandle > 0)
                {
                    if (MicInputDLL.micInput_Active(micHandle, false))
                    {
                        // Feeds levelCallback; unregistered in FormClosing only when a handle was
                        // obtained.
                        MicInputDLL.micInput_RegisterInputLevelDelegate(micHandle, levelCallback);

                        finishBttn.Enabled = true;
                        pushTalkBttn.Enabled = true;
                        clickTalkBttn.Enabled = true;
                        infoLabel.Text = "";
                    }
                    else
                    {
                        Dialogs.error(Properties.Resources.err_CannotSetupForMic);
                        Close();
                    }
                }
                else
                {
                    Dialogs.error(Properties.Resources.err_CannotOpenPCMic);
                    Close();
                }
            }
        }

        private void IntercomProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ActivityBackgroundUpdater.global.OnStatusChange -= new ActivityBackgroundUpdater.StatusChangeEventHandler(global_OnStatusChange);

            if (usingPCMic && micHandle > 0)
            {
                MicInputDLL.micInput_UnregisterInputLevelDelegate(levelCallback);
            }
        }

        private void global_OnStatusChange(StatusCommand.Status status)
        {
            if (session > -1)
            {
                // A null status means the server is gone; setting DialogResult closes the modal
                // form with Abort.
                if (status == null)
                {
                    Dialogs.error(Properties.Resources.err_ServerNoLongerAvailable);
                    DialogResult = DialogResult.Abort;
                }
                else
                {
                    // A missing or empty session list, or one without this id, means the session
                    // ended elsewhere.
                    if (status.sessions == null || status.sessions.Count < 1 || !status.sessions.sessionExists(session))
                    {
                        Dialogs.error(Properties.Resources.err_SessionHasBeenStopped);
                        DialogResult = DialogResult.Abort;
                    }
                }
            }
        }

        public void levelCallback(int level)
        {
            // ProgressBar.Value must stay within Minimum..Maximum, here the default 0–100, or the
            // setter throws.
            micLevelBar.Value = level;
        }

        private void finishBttn_Click(object sender, EventArgs e)
        {
            // Disabled first so a second click cannot start another hangup while each attempt
            // waits up to 30 s; OK is returned even if both attempts fail.
            finishBttn.Enabled = false;
            hangup();
            DialogResult = DialogResult.OK;
        }

        private void durationTimer_Tick(object sender, EventArgs e)
        {
            // One second is added per 1000 ms tick and zero parts are left out: 3725 s gives 1
            // hour, 2 minutes, 5 seconds in the resource wording.
            duration = duration.Add(new TimeSpan(0, 0, 1));

            int h = duration.Hours;
            int m = duration.Minutes;
            int s = duration.Seconds;

            string t = "";
            if (h > 1)
            {
                t = h + " " + Properties.Resources.cap_Hours + ", ";
            }
            else if (h == 1)
            {
                t = h + " " + Properties.Resources.cap_Hour + ", ";
            }

            if (m > 1)
            {
                t = t + m + " " + Properties.Resources.cap_Minutes + ", ";
            }
            else if (m == 1)
            {
                t = t + m + " " + Properties.Resources.cap_Minute + ", ";
            }

            if (s > 1)
            {
                t = t + s + " " + Properties.Resources.cap_Seconds;
            }
            else if (s == 1)
            {
                t = t + s + " " + Properties.Resources.cap_Second;
            }

            Text = caption + "  -  " + Properties.Resources.cap_Duration + ": " + t;
        }

        private void pushTalkBttn_MouseDown(object sender, MouseEventArgs e)
        {
            activatePushToTalk();
        }

        private void pushTalkBttn_MouseUp(object sender, MouseEventArgs e)
        {
            deactivatePushToTalk();
        }

        private void clickTalkBttn_Click(object sender, EventArgs e)
        {
            // The DLL's own active state decides the toggle, so it matches whatever push-to-talk
            // last set.
            if (MicInputDLL.micInput_IsActive(micHandle))
            {
                deactivateClickToTalk();
            }
            else
            {
                activateClickToTalk();
            }
        }

        private void IntercomProgressForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Space before the focused control; holding Space acts as
            // push-to-talk.
            if (usingPCMic)
            {
                if (e.KeyCode == Keys.Space)
                {
                    pushTalkBttn.Focus();

                    activatePushToTalk();

                    e.Handled = true;
                }
            }
        }

        private void IntercomProgressForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (usingPCMic)
            {
                if (e.KeyCode == Keys.Space)
                {
                    deactivatePushToTalk();

                    e.Handled = true;
                }
            }
        }

        private void IntercomProgressForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character is marked handled, so none reaches the focused control as typed
            // input.
            e.Handled = true;
        }

        private void micAnimPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws the current frame, then advances it, going back to 0 after the last of the 19
            // images.
            micAnimImageList.Draw(e.Graphics, 0, 0, micAnimFrame);

            micAnimFrame++;
            if (micAnimFrame >= micAnimImageList.Images.Count)
            {
                micAnimFrame = 0;
            }
        }

        private void micAnimTimer_Tick(object sender, EventArgs e)
        {
            // Each 50 ms tick forces a paint, so one loop of 19 frames takes about 950 ms.
            micAnimPanel.Refresh();
        }

        private void activatePushToTalk()
        {
            // While held, click-to-talk and Finish are disabled so the session cannot end or
            // switch mode mid-talk.
            MicInputDLL.micInput_Active(micHandle, true);

            micAnimTimer.Enabled = true;

            clickTalkBttn.Enabled = false;
            finishBttn.Enabled = false;

            infoLabel.Text = Properties.Resources.cap_ReleaseToListen;
        }

        private void deactivatePushToTalk()
        {
            MicInputDLL.micInput_Active(micHandle, false);

            micAnimTimer.Enabled = false;

            clickTalkBttn.Enabled = true;
            finishBttn.Enabled = true;

            infoLabel.Text = "";
        }

        private void activateClickToTalk()
        {
            // Push-to-talk and Finish stay disabled until the next click calls
            // deactivateClickToTalk.
            MicInputDLL.micInput_Active(micHandle, true);

            pushTalkBttn.Enabled = false;
            finishBttn.Enabled = false;
            micAnimTimer.Enabled = true;

            clickTalkBttn.Text = Properties.Resources.cap_ClickToStop;
            infoLabel.Text = Properties.Resources.cap_ClickToListen;
        }

        private void deactivateClickToTalk()
        {
            MicInputDLL.micInput_Active(micHandle, false);

            micAnimTimer.Enabled = false;
            pushTalkBttn.Enabled = true;
            finishBttn.Enabled = true;

            clickTalkBttn.Text = Properties.Resources.cap_ClickToTalk;
            infoLabel.Text = "";
        }

        private void hangup()
        {
            // Stops the session with a 30000 ms timeout; after a failure it shows an error and
            // tries once more, then reports a final failure.
            StopSessionCommand cmd = new StopSessionCommand(sessionId);
            APIMessage.ErrorCodes err = cmd.send(true, false, 30000);
            if (err != APIMessage.ErrorCodes.NoError)
            {
                Dialogs.error(Properties.Resources.err_CannotHangupIntercomRetry);
                cmd = new StopSessionCommand(sessionId);
                err = cmd.send(true, false, 30000);
                if (err != APIMessage.ErrorCodes.NoError)
                {
                    Dialogs.error(Properties.Resources.err_CannotHangupIntercom);
                }
            }
        }
    }
}
