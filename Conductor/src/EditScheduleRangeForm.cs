using System;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Asks for a day template (or none, which clears the days), the days of the week, a date
    /// range and whether days that already have a template are overwritten. MonthView applies it.
    /// </summary>
    public partial class EditScheduleRangeForm : Form
    {
        public EditScheduleRangeForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            // The first entry, id -1, removes the templates from the days in the range.
            templateCombo.Items.Add(new RecordData(-1, Resources.lbl_NoScheduleTemplate));
            using (conductorDataContext dc = new conductorDataContext(DB.connectionString))
            {
                foreach (scheduletemplate t in dc.scheduletemplates.OrderBy(t => t.name))
                {
                    templateCombo.Items.Add(new RecordData(t.id, t.name));
                }
            }
            templateCombo.SelectedIndex = (templateCombo.Items.Count > 1) ? 1 : 0;
            // The entries are in the order of RangeDays.Kind.
            daysCombo.SelectedIndex = (int)RangeDays.Kind.Everyday;
            startPicker.Value = DateTime.Today;
            endPicker.Value = DateTime.Today;
        }

        public long templateId
        {
            get { return ((RecordData)templateCombo.SelectedItem).id; }
        }

        public RangeDays.Kind rangeDays
        {
            get { return (RangeDays.Kind)daysCombo.SelectedIndex; }
        }

        public DateTime rangeStart
        {
            get { return startPicker.Value.Date; }
        }

        public DateTime rangeEnd
        {
            get { return endPicker.Value.Date; }
        }

        public bool overwrite
        {
            get { return overwriteCheck.Checked; }
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (rangeEnd < rangeStart)
            {
                Dialogs.error(Resources.err_ScheduleRangeEndBeforeStart, endPicker);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
