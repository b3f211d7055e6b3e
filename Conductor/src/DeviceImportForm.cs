using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solmevo.Utility;
using Conductor.Properties;

namespace Conductor
{
    /// <summary>
    /// Imports devices from a CSV file in the format DevicesView.exportDeviceList writes: name,
    /// description, location, IP address, control port, GPO, then attribute names and zone
    /// names. Each row is added on its own; the rows that fail are listed in the dialog.
    /// </summary>
    public partial class DeviceImportForm : Form
    {
        public DeviceImportForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

        private void browseBttn_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                fileEdit.Text = openFileDialog.FileName;
        }

        private void importBttn_Click(object sender, EventArgs e)
        {
            string text;
            try
            {
                text = File.ReadAllText(fileEdit.Text.Trim());
            }
            catch (Exception ex)
            {
                Dialogs.error(Resources.err_CannotOpenFile, ex.Message);
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                resultsEdit.Text = importText(text);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds the devices of every row and returns the report: a count line, then one line per
        /// failed row. Blank rows are skipped.
        /// </summary>
        internal static string importText(string text)
        {
            StringBuilder report = new StringBuilder();
            int pos = 0, row = 0, added = 0, failed = 0;
            try
            {
                while (pos < text.Length)
                {
                    row++;
                    List<string> fields = readRecord(text, ref pos);
                    if (fields.All(f => f.Trim() == ""))
                        continue;
                    string error = importRow(fields);
                    if (error == null)
                        added++;
                    else
                    {
                        failed++;
                        report.AppendLine(String.Format(Resources.lbl_ImportRowFailed, row, fields[0].Trim(), error));
                    }
                }
            }
            catch (CsvReaderException)
            {
                // A quote left open swallows the rest of the file, so nothing after it is read.
                failed++;
                report.AppendLine(String.Format(Resources.lbl_ImportRowFailed, row, "", Resources.err_ImportRowInvalid));
            }
            if (added > 0)
                NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Devices |
                    NotificationCentre.DBTable.Zones | NotificationCentre.DBTable.Attributes);
            return String.Format(Resources.lbl_DevicesImported, added, failed) + Environment.NewLine + report;
        }

        /// <summary>
        /// Reads one record from pos. A field that starts with a quote runs to its closing quote
        /// ("" inside is one quote), so it may hold commas and line breaks; elsewhere a quote is
        /// an ordinary character. Throws CsvReaderException when the closing quote is missing.
        /// </summary>
        private static List<string> readRecord(string text, ref int pos)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            while (pos < text.Length)
            {
                char c = text[pos++];
                if (quoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (pos < text.Length && text[pos] == '"')
                        field.Append(text[pos++]);
                    else
                        quoted = false;
                }
                else if (c == '"' && field.Length == 0)
                    quoted = true;
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '\n')
                    break;
                else if (c != '\r')
                    field.Append(c);
            }
            if (quoted)
                throw new CsvReaderException();
            fields.Add(field.ToString());
            return fields;
        }

        /// <summary>
        /// Adds the device of one row, with its attributes and zones; missing ones are created.
        /// Returns null on success, or the reason the row failed.
        /// </summary>
        private static string importRow(List<string> f)
        {
            int port, gpo;
            if (f.Count < 6 || !int.TryParse(f[4].Trim(), out port) || !int.TryParse(f[5].Trim(), out gpo))
                return Resources.err_ImportRowInvalid;
            string name = f[0].Trim();
            string ip = f[3].Trim();
            if (name == "")
                return Resources.err_DeviceNameRequired;
            if (DB.deviceWithName(name) > -1)
                return Resources.err_DeviceAlreadyExistsInDB;
            if (ip != "" && DB.deviceWithIPAddress(ip) > -1)
                return Resources.err_DeviceWithIPAddressAlreadyExistsInDB;

            // The attribute names come first and nothing marks where the zone names start. The
            // zones are taken to start after the last name that is a known attribute, but the
            // last name is always a zone, since every device needs one.
            List<string> names = f.Skip(6).Select(s => s.Trim()).Where(s => s != "").ToList();
            if (names.Count == 0)
                return Resources.err_DeviceHasNoZonesAssigned;
            int firstZone = 0;
            for (int i = 0; i < names.Count - 1; i++)
            {
                if (DB.attributeExists(names[i]))
                    firstZone = i + 1;
            }

            device d = new device()
            {
                devicename = name,
                description = f[1].Trim().nullIfEmpty(),
                location = f[2].Trim().nullIfEmpty(),
                ipaddress = ip.nullIfEmpty(),
                isintercom = true,
                itccontrolgpo = gpo,
                itccontrolport = port
            };
            for (int i = 0; i < names.Count; i++)
            {
                long id;
                if (i < firstZone)
                {
                    if (!DB.attributeExists(names[i], out id) && !DB.addAttribute(names[i], out id))
                        return Resources.err_AttributeCouldNotBeAdded;
                    d.attrlinks.Add(new attrlink() { attrid = id });
                }
                else
                {
                    if (!DB.zoneExists(names[i], out id) && !DB.addZone(names[i], out id))
                        return Resources.err_ZoneCouldNotBeAdded;
                    d.zonelinks.Add(new zonelink() { zoneid = id });
                }
            }
            if (!DB.addDevice(d))
                return Resources.err_DeviceCouldNotBeAdded + " " + DB.lastException.Message;
            return null;
        }
    }
}
