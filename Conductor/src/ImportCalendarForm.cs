using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Lists the events of an iCalendar (.ics) file and, on OK, assigns the chosen day template to
    /// the start day of each event.
    /// </summary>
    public partial class ImportCalendarForm : Form
    {
        private class CalendarEvent
        {
            public DateTime day;
            public string summary = "";
        }

        private List<CalendarEvent> events;

        public ImportCalendarForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        /// <summary>
        /// A file that cannot be read is reported and Cancel is returned without showing the dialog.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, string fileName)
        {
            try
            {
                events = readEvents(fileName);
            }
            catch (Exception ex)
            {
                Dialogs.error(Resources.err_CannotOpenFile + "\n" + ex.Message);
                return DialogResult.Cancel;
            }

            fileLabel.Text = fileName;
            foreach (CalendarEvent evt in events)
            {
                eventList.Items.Add(new ListViewItem(new string[] { evt.day.ToLongDateString(), evt.summary }));
            }
            using (conductorDataContext dc = new conductorDataContext(DB.connectionString))
            {
                foreach (scheduletemplate t in dc.scheduletemplates.OrderBy(t => t.name))
                {
                    templateCombo.Items.Add(new RecordData(t.id, t.name));
                }
            }
            if (templateCombo.Items.Count > 0)
            {
                templateCombo.SelectedIndex = 0;
            }
            return ShowDialog(owner);
        }

        private void okBttn_Click(object sender, EventArgs e)
        {
            if (templateCombo.SelectedItem == null)
            {
                Dialogs.error(Resources.err_ScheduleTemplateSelectionRequired, templateCombo);
                return;
            }

            long templateId = ((RecordData)templateCombo.SelectedItem).id;
            foreach (DateTime day in events.Select(evt => evt.day).Distinct())
            {
                // A one-day range with overwrite adds the day's item or changes its template.
                if (!DB.setScheduleItemRange(templateId, RangeDays.Kind.Everyday, day, day, true))
                {
                    DialogHelpers.DBErrorDialogWithDetail(Resources.err_ScheduleItemCouldNotBeUpdated);
                    break;
                }
            }
            // OK even after a failure, so the caller refreshes its grid with what was stored.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reads the start day (DTSTART) and SUMMARY of each VEVENT of an iCalendar (RFC 5545) file,
        /// ordered by day. A UTC start time is taken on its local day; other times on their own day.
        /// </summary>
        private static List<CalendarEvent> readEvents(string fileName)
        {
            // A line starting with a space or tab continues the previous one.
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                if (lines.Count > 0 && line.Length > 0 && (line[0] == ' ' || line[0] == '\t'))
                {
                    lines[lines.Count - 1] += line.Substring(1);
                }
                else
                {
                    lines.Add(line);
                }
            }
            if (!lines.Any(l => l.Trim().Equals("BEGIN:VCALENDAR", StringComparison.OrdinalIgnoreCase)))
            {
                throw new FormatException(Resources.err_NotACalendarFile);
            }

            List<CalendarEvent> result = new List<CalendarEvent>();
            CalendarEvent current = null;
            bool hasStart = false;
            foreach (string line in lines)
            {
                // The property name and its parameters end at the first colon outside quotes.
                int colon = -1;
                bool quoted = false;
                for (int i = 0; i < line.Length && colon < 0; i++)
                {
                    if (line[i] == '"')
                        quoted = !quoted;
                    else if (line[i] == ':' && !quoted)
                        colon = i;
                }
                if (colon < 0)
                    continue;

                string name = line.Substring(0, colon).Split(';')[0].Trim().ToUpperInvariant();
                string value = line.Substring(colon + 1).Trim();
                bool vevent = value.Equals("VEVENT", StringComparison.OrdinalIgnoreCase);

                if (name == "BEGIN" && vevent)
                {
                    current = new CalendarEvent();
                    hasStart = false;
                }
                else if (current != null && name == "END" && vevent)
                {
                    if (hasStart)
                        result.Add(current);
                    current = null;
                }
                else if (current != null && name == "DTSTART")
                {
                    if (value.EndsWith("Z", StringComparison.OrdinalIgnoreCase))
                        current.day = DateTime.ParseExact(value.ToUpperInvariant(), "yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal).Date;
                    else
                        current.day = DateTime.ParseExact(value.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture);
                    hasStart = true;
                }
                else if (current != null && name == "SUMMARY")
                {
                    // Escaped characters: \n becomes a space, \, \; and \\ lose their backslash.
                    current.summary = Regex.Replace(value, @"\\(.)", m => (m.Groups[1].Value == "n" || m.Groups[1].Value == "N") ? " " : m.Groups[1].Value);
                }
            }
            return result.OrderBy(evt => evt.day).ToList();
        }
    }
}
