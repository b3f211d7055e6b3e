using System;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;
using System.Collections.Concurrent;

namespace Conductor {
    /// This control is a 45px-height panel containing a generic message - used to show the user that
    /// an emergency alert is running and give them the option of halting the relevant process.
    /// The background is red to indicate that an emergency alert is in progress.
    public partial class CEmergencyAlertPanel : UserControl {
        public CEmergencyAlertPanel(Int64 processId, String description, Boolean showStopButton) {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            // The bold font is derived from the themed font, so it must come after SetThemeFont.
            label.Font = new Font(this.Font, System.Drawing.FontStyle.Bold);
            this.processId = processId;
            this.description = description;
            stopBttn.Visible = showStopButton;
        }

        /// The id of the process to which the user has the option of halting, or -1 if there is no such option
        public Int64 processId { get; set; }
        private String description;

        private void CEmergencyAlertPanel_Load(object sender, EventArgs e) {
            // The text is composed here from the description stored by the constructor.
            label.Text = "Emergency Alert In Progress: " + description; 
        }

        private void stopBttn_Click(object sender, EventArgs e) {
            Logger.logInfo(Conductor.Properties.Resources.log_UserStoppedEmergencyAlert, AppOptions.userName, description);
            // A processId of -1 means there is nothing to stop. The click is still logged, but no
            // command is sent.
            if(processId != -1) {
                new ServerInterface.StopProcessCommand(processId).send(true, false, 30000);
            }
        }
    }
}
