/*
 * Shows a modal message box for errors, information or yes/no confirmations, with an expandable
 * details pane. Each static Show helper creates a form, fills the message and details through a
 * private ShowDialog overload, and disposes the form afterwards. Every overload ends in
 * commonShowDialog, which grows the form to fit the message, sets the caption, icon and buttons
 * for the type, and shows the form. Its owner is the process main window when that handle maps to
 * a Form. The details pane starts collapsed. Clicking the Details label toggles it, and the first
 * expansion appends any ErrorInfo items once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Solmevo.Utility
{
    public partial class MessageDetailForm : Form
    {
        /// <summary>
        /// Selects the caption, icon and buttons in commonShowDialog. Error is the fallback branch,
        /// taken for any value other than Information or Confirmation.
        /// </summary>
        public enum DialogType
        {
            Error,
            Information,
            Confirmation
        }
        /// <summary>
        /// Starts true to match the collapsed size that Load applies.
        /// </summary>
        private bool detailsHidden = true;
        /// <summary>
        /// Height of the expanded details area, measured down from the top of detailsEdit.
        /// </summary>
        private const int DetailsViewHeight = 150;
        
        /// <summary>
        /// Appended to the details text on first expansion, then cleared.
        /// </summary>
        private ErrorInfo extraDetails = null;
        private bool shownExtraDetails = false;

        public MessageDetailForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public static void ShowError(string message)
        {
            using (MessageDetailForm f = new MessageDetailForm())
                f.ShowDialog(message, DialogType.Error);
        }

        public static void ShowError(string message, string details)
        {
            using (MessageDetailForm f = new MessageDetailForm())
                f.ShowDialog(message, details, DialogType.Error);
        }

        public static void ShowError(string message, string details, ErrorInfo errors)
        {
            using (MessageDetailForm f = new MessageDetailForm())
                f.ShowDialog(message, details, DialogType.Error, errors);
        }

        public static void ShowError(string message, Exception error)
        {
            using (MessageDetailForm f = new MessageDetailForm())
                f.ShowDialog(message, DialogType.Error, error);
        }

        public static void ShowInfo(string message)
        {
            using (MessageDetailForm f = new MessageDetailForm())
                f.ShowDialog(message, DialogType.Information);
        }

        public static void ShowInfo(string message, Exception error)
        {
            using (MessageDetailForm f = new MessageDetailForm())
                f.ShowDialog(message, DialogType.Information, error);
        }

        /// <summary>
        /// Returns true only when the Yes button closes the form. The OK/No button carries
        /// DialogResult.Cancel, and closing the window also gives Cancel, so both yield false.
        /// </summary>
        public static bool ShowConfirmation(string message)
        {
            using (MessageDetailForm f = new MessageDetailForm())
                return f.ShowDialog(message, DialogType.Confirmation) == DialogResult.Yes;
        }

        /// <summary>
        /// There are no details here, so the Details label is hidden and the pane cannot be opened.
        /// </summary>
        private DialogResult ShowDialog(string message, DialogType iconType)
        {
            messageLabel.Text = message;
            detailsLabel.Hide();

            return commonShowDialog(iconType);
        }

        /// <summary>
        /// details must not be null because it is trimmed. Text that is empty or only whitespace
        /// hides the Details label instead of showing an empty pane.
        /// </summary>
        private void ShowDialog(string message, string details, DialogType iconType)
        {
            messageLabel.Text = message;
            if (details.Trim() == string.Empty)
                detailsLabel.Hide();
            else
                detailsEdit.Text = details;

            commonShowDialog(iconType);
        }

        /// <summary>
        /// The Details label stays visible even when details is empty, because the ErrorInfo items
        /// are added on expansion.
        /// </summary>
        private void ShowDialog(string message, string details, DialogType iconType, ErrorInfo errors)
        {
            messageLabel.Text = message;
            detailsEdit.Text = details;
            extraDetails = errors;

            // the error info should be addded
            commonShowDialog(iconType);
        }

        /// <summary>
        /// With a null error, the details pane stays empty but the label is still shown. Otherwise
        /// the exception is wrapped so that its fields appear on expansion.
        /// </summary>
        private void ShowDialog(string message, DialogType iconType, Exception error)
        {
            messageLabel.Text = message;
            if (error != null)
            {
                detailsEdit.Text = error.Message;

                // store this error as the error info value
                extraDetails = new ErrorInfo(error);
            }
            commonShowDialog(iconType);
        }

        /// <summary>
        /// The label cannot widen the form, so extra text height is absorbed by growing it
        /// vertically, and the form only ever grows. For example, with a 401x52 label and measured
        /// text height 78, the difference is 26. The form and label grow by 26, the controls below
        /// move down by 26, and detailsEdit loses 26 in height.
        /// </summary>
        private DialogResult commonShowDialog(DialogType iconType)
        {
            // size the box for the message, the label wont extend the size of the parent form 
            Size clientSize = new Size(messageLabel.Width, messageLabel.Height);
            Size textSize = TextRenderer.MeasureText(messageLabel.Text, messageLabel.Font, clientSize, TextFormatFlags.WordBreak);
            if (textSize.Height > messageLabel.Height)
            {
                // shift everything down with the difference
                int difference = textSize.Height - messageLabel.Height;
                this.Height += difference;
                messageLabel.Height = textSize.Height;
                detailsLabel.Top = detailsLabel.Top + difference;
                okBttn.Top = okBttn.Top + difference;
                yesButton.Top = yesButton.Top + difference;
                detailsEdit.Top = detailsEdit.Top + difference;
                detailsEdit.Height = detailsEdit.Height - difference;
            }

            if (iconType == DialogType.Information)
            {
                Text = Properties.Resources.InfoDialogCaption;
                iconBox.Image = Properties.Resources.dialog_information;
                AcceptButton = okBttn;
            }
            else if (iconType == DialogType.Confirmation)
            {
                Text = Properties.Resources.ConfirmationDialogCaption;
                iconBox.Image = Properties.Resources.help;
                yesButton.Visible = true;
                yesButton.Enabled = true;
                okBttn.Text = Properties.Resources.NoButton;
                AcceptButton = yesButton;
                yesButton.Focus();
            }
            else
            {
                Text = Properties.Resources.ErrorDialogCaption;
                iconBox.Image = Properties.Resources.dialog_error;
                AcceptButton = okBttn;
            }

            // FromHandle gives null when the main window handle is not a Form of this process. In
            // that case the dialog has no owner, so it centres on screen and appears in the
            // taskbar.
            Form f = Form.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle) as Form;
            if (f == null)
            {
                StartPosition = FormStartPosition.CenterScreen;
                this.ShowInTaskbar = true;
            }
            return this.ShowDialog(f);
        }

        /// <summary>
        /// Collapses the details pane to 12 pixels below the OK button. With the designer layout
        /// (OK at Y 81, height 23), the client height becomes 116.
        /// </summary>
        private void MessageDetailForm_Load(object sender, EventArgs e)
        {
            this.ClientSize = new Size(this.ClientSize.Width, okBttn.Location.Y + okBttn.Size.Height + 12);
        }

        private void detailsLabel_Click(object sender, EventArgs e)
        {
            toggleDetailsView();
        }

        /// <summary>
        /// Expanded height is detailsEdit's top plus 150 plus 8, so 278 with the designer position
        /// of 120.
        /// </summary>
        private void toggleDetailsView()
        {
            detailsHidden = !detailsHidden;

            if (detailsHidden)
            {
                this.ClientSize = new Size(this.ClientSize.Width, okBttn.Location.Y + okBttn.Size.Height + 12);
                detailsLabel.Image = Properties.Resources.disclosureClosed;
            }
            else
            {
                this.ClientSize = new Size(this.ClientSize.Width, detailsEdit.Location.Y + DetailsViewHeight + 8);
                detailsLabel.Image = Properties.Resources.disclosureOpen;

                // shownExtraDetails keeps the ErrorInfo text from being appended again on later
                // expansions.
                if (!shownExtraDetails)
                {
                    shownExtraDetails = true;
                    loadExtraDetails();
                }
            }

        }

        /// <summary>
        /// Returns before anything is added when there is no ErrorInfo, which leaves the details
        /// text unchanged.
        /// </summary>
        private void loadExtraDetails()
        {
            // extract the information from the error list 
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Empty);
            sb.AppendLine("-----------------------------------------");
            sb.AppendLine(string.Empty);
            
            if (extraDetails == null) return;

            // Each item contributes its code and message. When an exception is present, its
            // source, target site, inner exception and stack trace follow, each only if it is not
            // null.
            foreach (ErrorItem e in extraDetails)
            {
                sb.Append("Code: ");
                sb.AppendLine(e.code.ToString());
                sb.Append("Message: ");
                sb.AppendLine(e.message);
                
                if (e.exception != null)
                {
                    sb.AppendLine("Exception Details:");
                    if (e.exception.Source != null)
                        sb.AppendLine("Source: " + e.exception.Source);
                    if (e.exception.TargetSite != null)
                        sb.AppendLine("Target Site: " + e.exception.TargetSite);
                    if (e.exception.InnerException != null)
                        sb.AppendLine("Inner Exception: " + e.exception.InnerException);
                    if (e.exception.StackTrace != null)
                        sb.AppendLine("Stack Trace: " + e.exception.StackTrace);
                }
                sb.AppendLine(string.Empty);
            }

            // Appended after the existing details text, so the summary or exception message stays
            // first.
            detailsEdit.Text += sb.ToString();

            // discard the details 
            extraDetails = null;
        }
    }
}
