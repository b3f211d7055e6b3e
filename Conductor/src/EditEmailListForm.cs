using System;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Asks for the name, addresses, reply-to address and body text of an email list. The caller
    /// stores the result.
    /// </summary>
    public partial class EditEmailListForm : Form
    {
        private bool editing;
        private string originalName;

        public EditEmailListForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        public string listName
        {
            get { return nameEdit.Text.Trim(); }
        }

        /// <summary>
        /// The addresses joined with ';'. They may be typed separated by ';' or on separate lines;
        /// blank entries are dropped.
        /// </summary>
        public string addresses
        {
            get
            {
                return string.Join(";", addressesEdit.Text.Split(new char[] { ';', '\r', '\n' })
                    .Select(a => a.Trim()).Where(a => a != ""));
            }
        }

        public string bodyText
        {
            get { return bodyEdit.Text; }
        }

        public string replyToAddress
        {
            get { return replyToEdit.Text.Trim(); }
        }

        public DialogResult add(IWin32Window owner)
        {
            Text = Resources.cap_AddEmailList;
            return ShowDialog(owner);
        }

        public DialogResult edit(IWin32Window owner, EmailList list)
        {
            editing = true;
            originalName = list.name;
            Text = Resources.cap_EditEmailList;
            fill(list);
            return ShowDialog(owner);
        }

        /// <summary>
        /// The copy starts with the original's name, which must be changed before OK is accepted.
        /// </summary>
        public DialogResult duplicate(IWin32Window owner, EmailList list)
        {
            Text = Resources.cap_DuplicateEmailList;
            fill(list);
            return ShowDialog(owner);
        }

        private void fill(EmailList list)
        {
            nameEdit.Text = list.name;
            addressesEdit.Text = string.Join(Environment.NewLine, list.addresses);
            replyToEdit.Text = list.replyToAddress;
            bodyEdit.Text = list.bodyText;
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (listName == "")
            {
                Dialogs.error(Resources.err_EmailListNameRequired, nameEdit);
                return;
            }
            if ((!editing || listName != originalName) && DB.emailListExists(listName))
            {
                Dialogs.error(Resources.err_EmailListAlreadyExists, nameEdit);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
