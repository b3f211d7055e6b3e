/*
 * Shows the buttons of one kind (bells, emergency alerts or controls), read from the database, as
 * tabs grouped by category, and sends execute or stop commands to the server when they are
 * clicked. The constructor reads the size and icon options and subscribes to database-change
 * notifications. Load builds the buttons through loadButtons, and a size change of the base panel
 * re-runs updateButtonLayout. Each button carries a ButtonActivationInfo in its Tag, which the
 * click handlers read and update with the server's session id. For the control kind,
 * updateButtonsForActivity uses those ids to reset toggles whose process has ended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Conductor
{
    public class BellsView : BaseView, IGlobalImagesUser
    {
        /// <summary>
        /// Per-button state stored in the button's Tag. loadButtons creates it from the database
        /// row, and the click handlers and updateButtonsForActivity read it and change processId.
        /// </summary>
        internal class ButtonActivationInfo
        {
            public string caption;
            public long buttonId;
            public long? sequenceId;
            public bool confirm;
            public bool alwaysToAllZones;     // If the button has no associated audio, this field is irrelevant.
            /// <summary>
            /// Session id returned by the server when the button was executed. Zero means no
            /// running session is known for this button.
            /// </summary>
            public long processId;

            /// <summary>
            /// processId is not set here, so a new button starts at 0 (not running).
            /// </summary>
            public ButtonActivationInfo(long buttonId, long? seqId, bool confirm, bool toAll, String caption)
            {
                this.buttonId = buttonId;
                this.sequenceId = seqId;
                this.confirm = confirm;
                this.alwaysToAllZones = toAll;
                this.caption = caption;
            }
        }

        const int GroupGap = 16;
        const int GroupPanelHeight = 24;
        const int ButtonGap = 4;

        /// <summary>
        /// These three tables are indexed by the same buttonSizeIndex, so the index must be 0 to 3.
        /// Index 1, for example, gives 256x64 buttons with 14pt text. A width of -1 means the
        /// button stretches to the width of its tab page.
        /// </summary>
        static int[] ButtonWidths = { 128, 256, 320, -1 };
        static int[] ButtonHeights = { 48, 64, 128, 64 };
        static float[] ButtonFontSizes = { 12, 14, 18, 14 };

        ImageList buttonImages;


        readonly ButtonKind buttonKind;         // bells or emergencies.
        /// <summary>
        /// Index into the size tables. It comes from AppOptions and is read again whenever the
        /// Buttons table changes.
        /// </summary>
        int buttonSizeIndex;
        bool buttonIconsShown = true;

        public BellsView(ButtonKind buttonKind)
        {
            InitializeComponent();

            this.buttonKind = buttonKind;
            // Both options are read again in global_OnDatabaseChange, so a change to them takes
            // effect when the buttons are reloaded.
            this.buttonSizeIndex = AppOptions.buttonSize(buttonKind);
            this.buttonIconsShown = AppOptions.displayButtonIcon(buttonKind);
            // alter view based on the kind of buttons required
            switch (this.buttonKind)
            {
                // This kind keeps the bells icon that InitializeComponent assigns to iconBox. The
                // other two kinds replace it.
                case ButtonKind.BellsAndAlarms:
                    headingLabel.Text = Conductor.Properties.Resources.cap_BellsAndTones;
                    break;
                case ButtonKind.EmergencyAlerts:
                    headingLabel.Text = Conductor.Properties.Resources.cap_EmergencyAlerts;
                    iconBox.Image = Conductor.Properties.Resources.emergency_bell_icon;
                    break;
                case ButtonKind.Control:
                    headingLabel.Text = Conductor.Properties.Resources.cap_Control;
                    iconBox.Image = Conductor.Properties.Resources.control_icon;
                    break;
            }


            // After this subscription, any change to the Buttons table rebuilds this view's
            // buttons.
            NotificationCentre.global.OnDatabaseChange += new NotificationCentre.DatabaseChangedEventHandler(global_OnDatabaseChange);
        }

        #region Interface implementation

        /// <summary>
        /// loadButtons copies this reference onto each icon button, so only buttons created after
        /// this call get the image list.
        /// </summary>
        public void setGlobalImages(ImageList imageList)
        {
            buttonImages = imageList;
        }

        /// <summary>
        /// Applies only to the control kind. For each toggle with a known processId, it searches
        /// status.actions for that id. If the id is not listed, the process has ended, so the
        /// toggle is unticked and its caption is restored. For example, with processId 42 and
        /// action ids {17, 30}, the toggle resets. Toggles with processId 0 are left as they are.
        /// </summary>
        public void updateButtonsForActivity(ServerInterface.StatusCommand.Status status)
        {
            if (this.buttonKind == ButtonKind.Control)
            {
                foreach (TabPage page in pages.TabPages)
                {
                    for (int ci = 0; ci < page.Controls.Count; ci++)
                    {
                        var control = page.Controls[ci];
                        if (control is CheckBox)
                        {
                            CheckBox ctl = control as CheckBox;
                            if (ctl.Tag != null)
                            {
                                ButtonActivationInfo info = (ButtonActivationInfo)ctl.Tag;
                                if (info.processId > 0)
                                {
                                    bool stillActive = false;
                                    foreach (ServerInterface.StatusCommand.Status.ActionInfo ai in status.actions)
                                    {
                                        if (ai.id == info.processId)
                                        {
                                            stillActive = true;
                                            break;
                                        }
                                    }
                                    if (stillActive == false)
                                    {
                                        info.processId = 0;  // Finished so forget it
                                        ctl.Checked = false;
                                        // Replaces the Wait caption that controlBttnClick showed
                                        // while the process was running.
                                        ctl.Text = info.caption;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        public void changeToFirstTab()
        {
            pages.SelectedIndex = 0;
        }

        /// <summary>
        /// Buttons are built here, on Load, rather than in the constructor.
        /// </summary>
        private void BellsView_Load(object sender, EventArgs e)
        { 
            loadButtons();
        }

        #endregion

        #region UI events

        /// <summary>
        /// Only a change of the panel's bounds re-runs the layout. Other layout passes, such as the
        /// ones caused by adding controls, are ignored.
        /// </summary>
        private void layoutBasePanel_Layout(object sender, LayoutEventArgs e)
        {
            if (e.AffectedProperty == "Bounds")
            {
                updateButtonLayout();
            }
        }
        /// <summary>
        /// WinForms toggles a CheckBox's Checked state before Click fires, so Checked == false here
        /// means the user has just turned the control off, and true means it has just been turned
        /// on.
        /// </summary>
        private void controlBttnClick(object sender, EventArgs e)
        {
            CheckBox bttnCtl = sender as CheckBox;
            var info = (ButtonActivationInfo)bttnCtl.Tag;

            if (bttnCtl.Checked == false)
            {
                if (info.processId > 0)
                {
                    Solmevo.Utility.Logger.logInfo(Conductor.Properties.Resources.log_UserStoppedControl, AppOptions.userName, info.caption);
                    ServerInterface.StopProcessCommand cmd = new ServerInterface.StopProcessCommand(info.processId);
                    // On either outcome of the stop command, processId is cleared and the caption
                    // is restored, so the toggle forgets the session.
                    if (cmd.send())
                    {
                        info.processId = 0;
                    }
                    else
                    {
                        info.processId = 0;
                    }
                    bttnCtl.Text = info.caption;
                }
            }
            else
            {
                // ask if they want to start it...
                if (info.confirm == true)
                {
                    // If the user declines, the toggle is unticked again and nothing is logged or
                    // sent.
                    if (Solmevo.Utility.Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmControlActivation) == false)
                    {
                        bttnCtl.Checked = false;
                        return;
                    }
                }
                Solmevo.Utility.Logger.logInfo(Conductor.Properties.Resources.log_UserStartedControl, AppOptions.userName, bttnCtl.Text);
                ServerInterface.ExecuteButtonCommand cmd = new ServerInterface.ExecuteButtonCommand(info.buttonId);
                // send(true) returns an error code. On failure the error is shown and the toggle
                // is unticked, so it does not appear to be running.
                if (cmd.send(true) != ServerInterface.APIMessage.ErrorCodes.OK)
                {
                    string text = string.Format(Conductor.Properties.Resources.log_ControlButtonExecuteFailed, bttnCtl.Text);
                    ErrorHandler.displayError(cmd, text);
                    bttnCtl.Checked = false;
                    return;
                }
                // The Wait caption stays until the user unticks the toggle or
                // updateButtonsForActivity finds that the process has ended.
                bttnCtl.Text = Conductor.Properties.Resources.cap_Wait;
                info.processId = cmd.sessionId;             // So we can stop it later
            }
        }
        /// <summary>
        /// Handles bell and emergency buttons. It asks for confirmation if the button requires it,
        /// lets the user pick zones when needed, logs the activation and executes the button on the
        /// server. It then records the session id and, for emergencies, broadcasts the alert.
        /// </summary>
        private void bellBttnClick(object sender, EventArgs e)
        {
            Button bttn = sender as Button;
            ButtonActivationInfo info = (ButtonActivationInfo)bttn.Tag;

            if (info.confirm == true)
            {
                string message;
                if (this.buttonKind == ButtonKind.BellsAndAlarms)
                    message = Conductor.Properties.Resources.dlg_ConfirmBellActivation;
                else
                    message = Conductor.Properties.Resources.dlg_ConfirmEmergencyActivation;

                if (Solmevo.Utility.Dialogs.confirm(message) == false)
                    return;
            }

            // These defaults (PA kind with null ids) are what gets sent when the button has no
            // audio sequence or always plays to all zones.
            List<long> destinationIds = null;
            ServerInterface.APIMessage.DestinationType destinationKind = ServerInterface.APIMessage.DestinationType.PA;

            // The zone picker is shown only for buttons that have an audio sequence and are not
            // fixed to all zones. Cancelling the picker aborts without logging or sending
            // anything.
            if (info.sequenceId != null && !info.alwaysToAllZones)
            {
                // This button requires audio so present the zone list for selection
                using (ZoneSelectorForm zselector = new ZoneSelectorForm())
                {
                    if (zselector.ShowDialog(this) != DialogResult.OK)
                        return;
                    SelectionList zl = zselector.selectionList;
                    // The destination kind is taken from the first selected entry and used for the
                    // whole id list.
                    destinationKind = zl[0].kind;
                    destinationIds = zl.toLongList();
                }
            }

            if (buttonKind == ButtonKind.EmergencyAlerts)
                Solmevo.Utility.Logger.logInfo(Conductor.Properties.Resources.log_UserStartedEmergencyBell, AppOptions.userName, bttn.Text);
            else
                Solmevo.Utility.Logger.logInfo(Conductor.Properties.Resources.log_UserStartedBell, AppOptions.userName, bttn.Text);

            ServerInterface.ExecuteButtonCommand cmd = new ServerInterface.ExecuteButtonCommand(info.buttonId, destinationKind, destinationIds);
            if (cmd.send(true) != ServerInterface.APIMessage.ErrorCodes.OK)
            {
                string text = string.Format(Conductor.Properties.Resources.log_AudioButtonExecuteFailed, bttn.Text);
                ErrorHandler.displayError(cmd, text);
                return;
            }
            // Only updateButtonsForActivity reads processId, and it handles only the control kind,
            // so for bells this value is just kept with the button.
            info.processId = cmd.sessionId;
            if (buttonKind == ButtonKind.EmergencyAlerts)
                NotificationCentre.global.emergencyAlertInitiated(info.processId, bttn.Text);
        }
        #endregion

        /// <summary>
        /// The bitwise test passes whenever the Buttons flag is set, even when other tables changed
        /// at the same time. The options are re-read, the buttons are rebuilt and they are laid out
        /// again immediately.
        /// </summary>
        void global_OnDatabaseChange(object sender, NotificationCentre.DatabaseChangedEventArgs args)
        {
            if ((args.tablesChanged & NotificationCentre.DBTable.Buttons) == NotificationCentre.DBTable.Buttons)
            {
                this.buttonSizeIndex = AppOptions.buttonSize(buttonKind);
                this.buttonIconsShown = AppOptions.displayButtonIcon(buttonKind);
                loadButtons();
                updateButtonLayout();
            }
        }

        /// <summary>
        /// Removes all tabs, including the designer's tabPage1, and queries this kind's buttons
        /// ordered by their ordering field. A new tab starts whenever a button's category differs
        /// from the previous button's. Tabs therefore follow runs of the same category: categories
        /// A, A, B, A give the tabs A, B and A.
        /// </summary>
        private void loadButtons()
        {
            pages.TabPages.Clear();
            using (conductorDataContext dc = new conductorDataContext(DB.connectionString))
            {
                string category = "";
                var bttns = from b in dc.buttons where (b.kind == (int)this.buttonKind) orderby b.ordering select b;
                if (bttns != null)
                {
                    TabPage aTabPage = null;
                    foreach (var b in bttns)
                    {
                        if (category != b.category)
                        {
                            // new tab
                            pages.TabPages.Add(b.category);
                            // The tab just added is the last one, and every following button of
                            // the same category goes into it.
                            aTabPage = pages.TabPages[pages.TabCount - 1];
                            aTabPage.AutoScroll = true;
                            aTabPage.BackColor = Color.White;

                            category = b.category;
                        }

                        ButtonBase bttn;
                        // Buttons of kind 3 become toggle-style check boxes handled by
                        // controlBttnClick. All other buttons are plain buttons handled by
                        // bellBttnClick.
                        if (b.kind == 3) // Controls
                        {
                            bttn = new CheckBox();
                            (bttn as CheckBox).Appearance = Appearance.Button;
                            (bttn as CheckBox).TextAlign = ContentAlignment.MiddleCenter;
                            bttn.MinimumSize = new Size(75, 23);
                        }
                        else
                        {
                            bttn = new Button();
                        }

                        bttn.BackColor = SystemColors.ButtonFace;
                        bttn.Text = b.caption;
                        // Setting Parent adds the button to the page's Controls in query order.
                        // updateButtonLayout places the buttons in that same order.
                        bttn.Parent = aTabPage;
                        bttn.Left = 6;

                        if (ButtonWidths[buttonSizeIndex] > -1)
                        {
                            bttn.Width = ButtonWidths[buttonSizeIndex];
                        }
                        else
                        {
                            // This is the full page width at creation. updateButtonLayout later
                            // narrows it to the client width minus 12.
                            bttn.Width = aTabPage.ClientSize.Width;
                        }
                        bttn.Height = ButtonHeights[buttonSizeIndex];
                        bttn.Font = new Font("Segoe UI Light", ButtonFontSizes[buttonSizeIndex]);

                        // An icon is shown only when the row has an icon index above -1 and the
                        // icon option is on for this kind.
                        if (b.iconindex > -1 && buttonIconsShown)
                        {
                            bttn.ImageList = buttonImages;
                            bttn.ImageIndex = (int)b.iconindex;
                            bttn.TextImageRelation = TextImageRelation.ImageBeforeText;
                            bttn.TextAlign = ContentAlignment.MiddleRight;
                            // The padding happens to be quite the right size to use up the extra button 
                            // space: 64-(48+2*4) = 8 - same as the gaps between the icon and the frame default
                            bttn.Padding = new Padding(4);
                        }

                        // The row's description becomes the tooltip.
                        toolTips.SetToolTip(bttn, b.description);
                        // Stores a snapshot of the row. Clicks use these values until the next
                        // reload.
                        bttn.Tag = new ButtonActivationInfo(b.id, b.audiosequenceid, b.confirm, b.alwaysallzones, b.caption);
                        if (b.kind == 3)
                            bttn.Click += new EventHandler(controlBttnClick);
                        else
                            bttn.Click += new EventHandler(bellBttnClick);
                    }
                }
            }
        }
        /// <summary>
        /// Arranges each page's buttons in rows, left to right, from (8, 8) with ButtonGap between
        /// them. After placing a button, it checks whether another button of the same width would
        /// still fit. With a page width of 600 and buttons 256 wide, the first button goes at x=8,
        /// and 8+256+4+256=524 fits, so x becomes 268. At x=268 the check gives 784, which is over
        /// 600, so y grows by 68 and x returns to 8. That gives two buttons per row.
        /// </summary>
        private void updateButtonLayout()
        {
            foreach (TabPage page in pages.TabPages)
            {
                int x = 8;
                int y = 8;

                // Suspending layout batches all the position changes into a single layout pass at
                // ResumeLayout.
                page.SuspendLayout();

                if (page.Controls.Count > 0)
                {
                    // Scrolls the page back to its first button, so the positions set below are
                    // measured from the top of the page rather than from a scrolled offset.
                    page.ScrollControlIntoView(page.Controls[0]);
                }
                for (int ci = 0; ci < page.Controls.Count; ci++)
                {
                    var control = page.Controls[ci];
                    if (control is ButtonBase)
                    {
                        ButtonBase bttn = control as ButtonBase;
                        bttn.Top = y;
                        bttn.Left = x;
                        if (ButtonWidths[buttonSizeIndex] > -1)
                        {
                            if (bttn.Left + bttn.Width + ButtonGap + bttn.Width > page.ClientSize.Width)
                            {
                                y += bttn.Height + ButtonGap;
                                x = 8;
                            }
                            else
                            {
                                x += bttn.Width + ButtonGap;
                            }
                        }
                        else
                        {
                            // In stretch mode there is one button per row, with a width that
                            // leaves the 8-pixel left margin and 4 pixels at the right.
                            bttn.Width = page.ClientSize.Width - 12;
                            y += bttn.Height + ButtonGap;
                            x = 8;
                        }
                    }
                }
                page.ResumeLayout(true);
            }
        }

        #region Designer

        /// <summary>
        /// Disposes the designer's component container, which owns toolTips.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed part of the view. bodyPanel fills the view and holds layoutBasePanel,
        /// whose Layout event drives updateButtonLayout. layoutBasePanel holds an 8-pixel top strip
        /// and the tab control. tabPage1 exists only until loadButtons clears the tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.layoutBasePanel = new System.Windows.Forms.Panel();
            this.pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.bodyPanel.SuspendLayout();
            this.layoutBasePanel.SuspendLayout();
            this.pages.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 15);
            // 
            // iconBox
            // 
            this.iconBox.Image = global::Conductor.Properties.Resources.bells_icon;
            // 
            // bodyPanel
            // 
            this.bodyPanel.BackColor = System.Drawing.SystemColors.Control;
            this.bodyPanel.Controls.Add(this.layoutBasePanel);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(0, 53);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(687, 480);
            this.bodyPanel.TabIndex = 5;
            // 
            // layoutBasePanel
            // 
            this.layoutBasePanel.AutoScroll = true;
            this.layoutBasePanel.BackColor = System.Drawing.SystemColors.Control;
            this.layoutBasePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.layoutBasePanel.Controls.Add(this.pages);
            this.layoutBasePanel.Controls.Add(this.panel1);
            this.layoutBasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutBasePanel.Location = new System.Drawing.Point(0, 0);
            this.layoutBasePanel.Margin = new System.Windows.Forms.Padding(0);
            this.layoutBasePanel.Name = "layoutBasePanel";
            this.layoutBasePanel.Size = new System.Drawing.Size(687, 480);
            this.layoutBasePanel.TabIndex = 3;
            this.layoutBasePanel.Layout += new System.Windows.Forms.LayoutEventHandler(this.layoutBasePanel_Layout);
            // 
            // pages
            // 
            this.pages.Controls.Add(this.tabPage1);
            this.pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pages.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pages.Location = new System.Drawing.Point(0, 8);
            this.pages.Name = "pages";
            this.pages.SelectedIndex = 0;
            this.pages.Size = new System.Drawing.Size(687, 472);
            this.pages.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 30);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(679, 438);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(687, 8);
            this.panel1.TabIndex = 1;
            // 
            // BellsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyPanel);
            this.Name = "BellsView";
            this.Load += new System.EventHandler(this.BellsView_Load);
            this.Controls.SetChildIndex(this.bodyPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            this.layoutBasePanel.ResumeLayout(false);
            this.pages.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container that owns toolTips, so that Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel bodyPanel;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Panel layoutBasePanel;
        private System.Windows.Forms.TabControl pages;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;

    }
}
