/*
 * String extension helpers for parsing with defaults, base64, hex and escape-text conversion and
 * file-name cleanup, plus a temperature converter, a result holder, a DataGridView subclass and a
 * double-buffered panel. base64ToStr and strToBase64 pair the hex or escape codecs with UTF-8
 * base64, so an editable text form can be turned back into base64. CDataGridView keeps a
 * dictionary of column sizes keyed by column name and shares it with the static optionsProvider
 * under a store name built from the form and grid names. When a data binding resets, the grid
 * loads the stored widths and sort, merges in its defaults and applies them. Column width changes
 * update the dictionary, and header clicks save the sort column and direction, so optionsProvider
 * must be set before binding for any of this to happen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Solmevo.Utility {
	public static class StringAdditions {
		
        /// <summary>
        /// Any exception from int.Parse gives defaultValue, whether the input is null, not numeric
        /// or out of range. For example, "2147483648" returns defaultValue.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public static int ToIntDef(this string value, int defaultValue) {
			try {
				return int.Parse(value);
			} catch {
				return defaultValue;
			}
		}
        /// <summary>
        /// Works like ToIntDef with a long range, so "2147483648" parses but "9223372036854775808"
        /// gives defaultValue.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public static long ToLongIntDef(this string value, long defaultValue) {
            try {
                return long.Parse(value);
            } catch {
                return defaultValue;
            }
        }

        /// <summary>
        /// Both null and "" come back as null. Any other string, including whitespace, is returned
        /// unchanged.
        /// </summary>
        public static string nullIfEmpty(this string value) {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        public static bool isValidEmailAddress(this string value) {
            Regex m_RegEx = new Regex("\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*");
            if (!m_RegEx.IsMatch(value)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only a comma triggers quoting. Quote characters already inside the value are left as
        /// they are.
        /// </summary>
        public static string quoteIfHasComma(this string value) {
            if (value.Contains(",")) {
                return "\"" + value + "\"";
            }
            return value;
        }

        /// <summary>
        /// Counts '\n' characters plus one, so "" gives 1 and "a\nb\n" gives 3 because a trailing
        /// newline still adds a line. "\r\n" counts once.
        /// </summary>
        public static int numberOfLines(this string s) {
            int count = 1;
            int index = 0;

            while ((index = s.IndexOf('\n', index)) != -1) {
                count++;
                index++;
            }

            return count;
        }

        /// <summary>
        /// Encodes the UTF-8 bytes of the text. fromBase64 reverses it and throws FormatException
        /// on malformed input.
        /// </summary>
        public static string toBase64(this string s) {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        public static string fromBase64(this string s) {
            byte[] arr = Convert.FromBase64String(s);
            return Encoding.UTF8.GetString(arr);
        }

        /// <summary>
        /// Writes each UTF-16 code as uppercase hex with at least two digits, so "AB" gives "4142".
        /// A code above 0xFF takes more digits ('€' gives "20AC"), so only text of codes up to 0xFF
        /// round-trips through fromHexStr.
        /// </summary>
        public static string toHexStr(this string s) {
            string hexString = "";
            string str = s;
            int n;
            for (int i = 0; i < str.Length; i++) {
                n = str[i];
                hexString += string.Format("{0:X2}", Convert.ToUInt32(n.ToString()));
            }
            return hexString;
        }

        /// <summary>
        /// An odd-length input returns "" at once. Otherwise each two-digit pair becomes one char,
        /// so "4142" gives "AB", and a non-hex pair makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public static string fromHexStr(this string s) {
            string str = "";
            char ch;
            if ((s.Length % 2) != 0) {
                return str;
            }
            for (int i = 0; i < s.Length; i += 2) {
                ch = (char)Convert.ToInt32(s.Substring(i, 2), 16);
                str += ch.ToString();
            }
            return str;
        }

        public static string toEscapedStr(this string s) {
            string escaped = "";
            string str = s;
            char ch;
            int n;
            for (int i = 0; i < str.Length; i++) {
                ch = str[i];
                if (ch == '\\') {
                    escaped += "\\\\";
                } else if (ch == '\n') {
                    escaped += "\\n";
                } else if (ch == '\r') {
                    escaped += "\\r";
                } else if (ch == '\t') {
                    escaped += "\\t";
                } else if ((ch < ' ') || (ch > '~')) {
                    n = (int)ch;
                    if (n > 255) {
                        escaped += "\\u" + string.Format("{0:X4}", n);
                    } else {
                        escaped += "\\x" + string.Format("{0:X2}", Convert.ToUInt32(n.ToString()));
                    }
                } else {
                    escaped += ch.ToString();
                }
            }
            return escaped;
        }

        /// <summary>
        /// Thrown by fromEscapedStr with the escape text it could not read, such as "\q" or "\xZZ".
        /// </summary>
        public class InvalidEscapeException : Exception {
            public string sequence;
            public InvalidEscapeException(string sequence) {
                this.sequence = sequence;
            }
        };

        public static string fromEscapedStr(this string s) {
            string str = "";
            char ch, ch2;
            int ascii;
            int len = s.Length;
            for (int i = 0; i < len; i++) {
                ch = s[i];
                if ((ch == '\\') && (i < len - 1)) {
                    ch2 = s[i + 1];
                    if (ch2 == '\\') {
                        str += "\\";
                    } else if (ch2 == 'n') {
                        str += "\n";
                    } else if (ch2 == 'r') {
                        str += "\r";
                    } else if (ch2 == 't') {
                        str += "\t";
                    } else if (((ch2 == 'x') && (i < len - 3)) || ((ch2 == 'u') && (i < len - 5))) {
                        // \x takes two hex digits and \u four.
                        int digits = (ch2 == 'x') ? 2 : 4;
                        string code = "";
                        try {
                            code = s.Substring(i + 2, digits);
                            ascii = Convert.ToInt32(code, 16);
                            str += ((char)ascii).ToString();
                        } catch {
                            throw new InvalidEscapeException(@"\" + ch2 + code);
                        }
                        // Skips the hex digits here; the i++ below then skips the "x" or "u", so
                        // "\x41" consumes four characters and yields 'A'.
                        i = i + digits;
                    } else {
                        throw new InvalidEscapeException(@"\" + ch2);
                    }
                    i++;
                } else {
                    str += ch.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Accepts only a non-empty, even-length string whose characters are digits or letters A–F
        /// in either case, so "0aF1" passes and "abc" fails on length alone.
        /// </summary>
        public static bool isValidHex(this string hexStr) {
            if ((hexStr == "") || ((hexStr.Length % 2) != 0)) { return false; }
            foreach (char ch in hexStr) {
                if (!Char.IsDigit(ch)) {
                    if ((ch > 'F') || (ch < 'A')) {
                        if ((ch > 'f') || (ch < 'a')) {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Any string whose char codes all fall in 0–255 passes, including "" and 'é' (0xE9), while
        /// '€' fails.
        /// </summary>
        public static bool isValidASCII(this string str) {
            int val;
            foreach (char ch in str) {
                val = Convert.ToInt32(ch);
                if ((val < 0) || (val > 255)) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Decodes base64 as UTF-8 text, then shows it as hex or as escaped text. Any failure, such
        /// as malformed base64, gives "". For example, "QUI=" decodes to "AB" and gives "4142" in
        /// hex mode.
        /// </summary>
        public static string base64ToStr(this string b64, bool asAllHex) {
            try {
                string str = fromBase64(b64);
                if (asAllHex) {
                    return toHexStr(str);
                } else {
                    return toEscapedStr(str);
                }
            } catch {
                return "";
            }
        }

        /// <summary>
        /// Any exception, whether InvalidEscapeException or a FormatException from hex parsing,
        /// yields "". Chars from 0x80 to 0xFF are re-encoded as two UTF-8 bytes, so hex "E9"
        /// becomes 'é', then bytes C3 A9, then "w6k=".
        /// </summary>
        public static string strToBase64(this string s, bool isAllHex) {
            try {
                string str;
                if (isAllHex) {
                    str = fromHexStr(s);
                } else {
                    str = fromEscapedStr(s);
                }
                return toBase64(str);
            } catch {
                return "";
            }
        }

        /// <summary>
        /// Dots are replaced first, then every character in GetInvalidFileNameChars, so "a.b/c"
        /// with '_' gives "a_b_c".
        /// </summary>
        public static string nonFileSystemCharsTo(this string s, char replacementChar) {
            char[] fileSysChars = System.IO.Path.GetInvalidFileNameChars();
            char[] pathSysChars = System.IO.Path.GetInvalidPathChars();
            s = s.Replace('.', replacementChar);
            foreach (char ch in fileSysChars) {
                s = s.Replace(ch, replacementChar);
            }
            return s;
        }

	}

    /// <summary>
    /// Integer input with a double result: 100 °C gives 212 °F, and 0 °F gives about -17.78 °C
    /// because the division is done in double.
    /// </summary>
    public static class TempConverter {
        
        
        public static double CelsiusToFahrenheit(int temperatureCelsius) {       
            double celsius = (double)temperatureCelsius;       
            double fahrenheit = (celsius * 9 / 5) + 32;       
            return fahrenheit;    
        }

        
        public static double FahrenheitToCelsius(int temperatureFahrenheit) {
            double fahrenheit = (double)temperatureFahrenheit;        
            double celsius = (fahrenheit - 32) * 5 / 9;       
            return celsius; 
        }
    
    }




    /// <summary>
    /// Plain holder for a general value, a flag, a three-way outcome and an ErrorInfo created with
    /// each instance.
    /// </summary>
    public class BackgroundProcessData {
        public enum ResultCode { Success, Partial, Failure };
        public object value;
        public bool boolValue;
        public ResultCode result;
        public ErrorInfo errors = new ErrorInfo();
    }


    [Description("A descendant of DataGridView that manages column widths, and some common editing keys.")]
    public class CDataGridView : DataGridView {
        /// <summary>
        /// The width is applied as the column Width, fill chooses the Fill or None auto-size mode,
        /// and fillProportion becomes FillWeight.
        /// </summary>
        public class DataGridColumnSizeInfo {
            public int width;
            public bool fill;
            public int fillProportion;
        }

        /// <summary>
        /// Keyed by DataGridViewColumn.Name, not by header text or index.
        /// </summary>
        public class DataGridColumnWidths : Dictionary<string, DataGridColumnSizeInfo> { }

        /// <summary>
        /// All members take the store name from getStoreName. OnDataBindingComplete treats a throw
        /// from getDataGridColumnWidths as "nothing stored" and registers its own dictionary
        /// instead.
        /// </summary>
        public interface OptionsProvider {
            DataGridColumnWidths getDataGridColumnWidths(string storeName);
            void addDataGridColumnWidths(string storeName, DataGridColumnWidths widths);
            int getDataGridSortColumn(string storeName);
            void setDataGridSortColumn(string storeName, int colIdx);
            ListSortDirection getDataGridSortDirection(string storeName);
            void setDataGridSortDirection(string storeName, ListSortDirection direction);

        }

        /// <summary>
        /// Row height and font size are captured once at construction, so Zoom always scales from
        /// these and never compounds.
        /// </summary>
        private int baseRowHeight;
        private float baseFontSize;
        private Color originalBackgroundColor, originalGridBackColor, originalGridSelectionColor;
        private DataGridColumnWidths columnWidths = new DataGridColumnWidths();
        /// <summary>
        /// Static, so every CDataGridView shares one provider, and a grid stores or restores
        /// nothing while it is null.
        /// </summary>
        public static OptionsProvider optionsProvider;

        public CDataGridView() {
            InitializeComponent();
            sharedConstructor();
        }

        public CDataGridView(IContainer container) {
            container.Add(this);
            InitializeComponent();
            sharedConstructor();
        }

        /// <summary>
        /// The font size is read after AppTheme.SetThemeFont runs, so Zoom multiplies whatever font
        /// that call leaves.
        /// </summary>
        private void sharedConstructor() {
            AppTheme.SetThemeFont(this);
            saveColours();
            baseRowHeight = base.RowTemplate.Height;
            baseFontSize = this.Font.Size;
            this.Leave += new EventHandler(onLeave);
            this.Enter += new EventHandler(onEnter);
        }

        /// <summary>
        /// A factor of 1 or less does nothing, so a zoomed grid is not returned to base size by
        /// this method. Zoom(2) and then Zoom(3) gives three times the base row height, for example
        /// 22 to 66, and header text stays at base size.
        /// </summary>
        public void Zoom(int factor) {
            if (factor > 1) {
                base.RowTemplate.Height = baseRowHeight * factor;
                float newFontSize = baseFontSize * factor;
                this.Font = new System.Drawing.Font(this.Font.FontFamily, newFontSize);
                this.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.Font.FontFamily, baseFontSize);
            }
        }


        public bool StoresColumnWidths { get; set; }

        /// <summary>
        /// Hides rather than overrides base.Enabled, so only calls made through a CDataGridView
        /// reference swap the colours. base.Enabled is set first, so BackgroundColor's setter sees
        /// the grid as disabled and does not record the grey as the original.
        /// </summary>
        public new bool Enabled {
            get {
                return base.Enabled;
            }
            set {
                base.Enabled = value;
                if (value) {
                    this.BackgroundColor = originalBackgroundColor;
                    this.DefaultCellStyle.BackColor = originalGridBackColor;
                    this.DefaultCellStyle.SelectionBackColor = originalGridSelectionColor;
                } else {
                    originalBackgroundColor = this.BackgroundColor;
                    originalGridBackColor = this.DefaultCellStyle.BackColor;
                    originalGridSelectionColor = this.DefaultCellStyle.SelectionBackColor;
                    this.BackgroundColor = SystemColors.ButtonFace;
                    this.DefaultCellStyle.BackColor = SystemColors.ButtonFace;
                    this.DefaultCellStyle.SelectionBackColor = SystemColors.ButtonShadow;
                }
            }
        }

        /// <summary>
        /// A colour set while disabled is shown at once but not recorded, so re-enabling restores
        /// the colour saved before disabling.
        /// </summary>
        public new Color BackgroundColor {
            get {
                return base.BackgroundColor;
            }
            set {
                base.BackgroundColor = value;
                if (Enabled) {
                    originalBackgroundColor = this.BackgroundColor;
                }
            }
        }

        
        
        /// <summary>
        /// Tracking only runs once the dictionary has entries, from setDefaultColumnWidths or from
        /// the provider. An unknown column name makes the indexer throw KeyNotFoundException, and
        /// the catch adds the column as a fixed-width entry with weight 100.
        /// </summary>
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e) {
            base.OnColumnWidthChanged(e);
            if (StoresColumnWidths && !this.DesignMode && (columnWidths.Count > 0)) {
                try {
                    columnWidths[e.Column.Name].width = e.Column.Width;
                } catch {
                    columnWidths.Add(e.Column.Name, new DataGridColumnSizeInfo() {
                        width = e.Column.Width,
                        fill = false,
                        fillProportion = 100
                    });
                }
            }
        }

        /// <summary>
        /// Runs only on a Reset binding with a form and a provider present. Stored widths win,
        /// defaults fill in only the columns not stored, and the grid then adopts the provider's
        /// dictionary, so later width changes edit that same object.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e) {
            base.OnDataBindingComplete(e);

            if (StoresColumnWidths && !this.DesignMode && (e.ListChangedType == ListChangedType.Reset)) {
                if ((this.FindForm() == null) || (optionsProvider == null)) { return; }
                string storeName = getStoreName();
                try {
                    DataGridColumnWidths ds = optionsProvider.getDataGridColumnWidths(storeName);
                    foreach (string columnName in columnWidths.Keys) {
                        if (!ds.ContainsKey(columnName)) {
                            ds[columnName] = columnWidths[columnName];
                        }
                    }
                    columnWidths = ds;
                } catch {
                    optionsProvider.addDataGridColumnWidths(storeName, columnWidths);
                }
                // Columns with no entry make the indexer throw and are skipped, which keeps their
                // current size.
                foreach (DataGridViewColumn column in this.Columns) {
                    try {
                        if (columnWidths[column.Name].fill) {
                            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        } else {
                            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        }
                        column.Width = columnWidths[column.Name].width;
                        column.FillWeight = columnWidths[column.Name].fillProportion;
                    } catch {
                        // column not found, continue
                    }
                }
                // An unset or out-of-range stored index, or any other failure to sort, resets the
                // stored sort to column 0 ascending for the next binding.
                try {
                    int sortColumn = optionsProvider.getDataGridSortColumn(storeName);
                    ListSortDirection sortDirection = optionsProvider.getDataGridSortDirection(storeName);
                    Sort(this.Columns[sortColumn], sortDirection);
                } catch {
                    optionsProvider.setDataGridSortColumn(storeName, 0);
                    optionsProvider.setDataGridSortDirection(storeName, ListSortDirection.Ascending);
                }
            }
        }


        /// <summary>
        /// Selection shows in highlight colours only while the grid has focus. onLeave switches to
        /// muted control colours.
        /// </summary>
        private void onEnter(object sender, EventArgs e) {
            this.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            this.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
        }

        private void onLeave(object sender, EventArgs e) {
            this.DefaultCellStyle.SelectionBackColor = SystemColors.ControlLight;
            this.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
        }

        protected override void OnSorted(EventArgs e) {
            base.OnSorted(e);
        }

        /// <summary>
        /// The base call sorts first, so SortedColumn and SortOrder already reflect the click.
        /// SortOrder None is saved as Ascending.
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e) {
            base.OnColumnHeaderMouseClick(e);
            if (StoresColumnWidths && (this.SortedColumn != null) && (optionsProvider != null)) {
                string storeName = getStoreName();
                optionsProvider.setDataGridSortColumn(storeName, this.SortedColumn.Index);
                if ((SortOrder == System.Windows.Forms.SortOrder.None) || (SortOrder == System.Windows.Forms.SortOrder.Ascending)) {
                    optionsProvider.setDataGridSortDirection(storeName, ListSortDirection.Ascending);
                } else {
                    optionsProvider.setDataGridSortDirection(storeName, ListSortDirection.Descending);
                }
            }
        }

        /// <summary>
        /// Return, Back or Delete, and Insert are each marked handled only when someone subscribes
        /// to the matching event, and otherwise fall through to the base.
        /// </summary>
        public delegate void SpecialKeyHandler(System.Object sender, EventArgs e);
        [Description("Event raised when the user starts editing by pressing the Return key.")]
        public event SpecialKeyHandler EditKeyDown;
        [Description("Event raised when the user presses the Delete key.")]
        public event SpecialKeyHandler DeleteKeyDown;
        [Description("Event raised when the user presses the Insert key.")]
        public event SpecialKeyHandler InsertKeyDown;

        protected override void OnKeyDown(KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Return:
                    if (EditKeyDown != null) {
                        EditKeyDown(this, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.Back:
                case Keys.Delete:
                    if (DeleteKeyDown != null) {
                        DeleteKeyDown(this, e);
                        e.Handled = true;
                    }
                    break;
                case Keys.Insert:
                    if (InsertKeyDown != null) {
                        InsertKeyDown(this, e);
                        e.Handled = true;
                    }
                    break;
                // Matched on KeyCode alone, so A with or without modifiers selects all cells and
                // is kept from the base handler.
                case Keys.A:
                    this.SelectAll();
                    e.Handled = true;
                    break;
                default:
                    break;
            }
            // Handled keys skip the base DataGridView key processing entirely.
            if (!e.Handled) {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Must be called before the binding reset for these defaults to be merged with the stored
        /// widths. A non-empty dictionary also turns on width tracking in OnColumnWidthChanged.
        /// </summary>
        public void setDefaultColumnWidths(DataGridColumnWidths widths) {
            columnWidths = widths;
        }

        /// <summary>
        /// A grid named "grid1" on form "Orders" gives "Orders_grid1". Without a form the name is
        /// just "grid1", which grids on different forms could share.
        /// </summary>
        private string getStoreName() {
            Form frm = this.FindForm();
            if (frm == null) { return this.Name; }
            return frm.Name + "_" + this.Name;
        }

        /// <summary>
        /// Called from the constructor so that enabling a grid that was never disabled restores the
        /// colours it started with.
        /// </summary>
        private void saveColours() {
            originalBackgroundColor = this.BackgroundColor;
            originalGridBackColor = this.DefaultCellStyle.BackColor;
            originalGridSelectionColor = this.DefaultCellStyle.SelectionBackColor;
        }








        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases when disposing is true.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }


    /// <summary>
    /// Hidden from the toolbox. Both constructors apply the theme font and turn on double
    /// buffering, and the container overload first adds the panel to the given container.
    /// </summary>
    [ToolboxItem(false)]
    public class CDoubleBufferedPanel : Panel {


        public CDoubleBufferedPanel() {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            this.DoubleBuffered = true;
        }



        public CDoubleBufferedPanel(IContainer container) {
            container.Add(this);
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            this.DoubleBuffered = true;
        }


        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
