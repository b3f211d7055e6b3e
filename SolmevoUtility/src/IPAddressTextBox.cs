/*
 * Edits an IPv4 address as four NumericUpDown extents and exposes it as dotted text, as an int
 * array, and as per-extent enabled flags, minimums and maximums. Each extent's ValueChanged is
 * forwarded as this control's ValueChanged. The Value and Extents setters switch that forwarding
 * off while they write, so callers get no per-extent events from them. Typing a period in an
 * extent tabs to the next one, and entering an extent selects its text.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace Solmevo.Utility
{
    public partial class IPAddressTextBox : UserControl
    {
        /// <summary>
        /// Cleared by the Value and Extents setters around their writes; while it is false, all
        /// three handlers do nothing.
        /// </summary>
        private bool eventsEnabled = true;
        private bool[] enabledExtents = new bool[4];
       
        public IPAddressTextBox()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            this.TabStop = true;
            enabledExtents[0] = true; enabledExtents[1] = true;
            enabledExtents[2] = true; enabledExtents[3] = true;
        }

        public string Value
        {
            get
            {
                return ex1.Value + "." + ex2.Value + "." + ex3.Value + "." + ex4.Value;
            }
            set
            {
                if (value == null) return;
                System.Net.IPAddress ip;
                bool valid = System.Net.IPAddress.TryParse(value.Trim(), out ip);
                if (valid)
                {
                    byte[] parts = ip.GetAddressBytes();
                    if (parts.Length == 4)
                    {
                        eventsEnabled = false;
                        ex1.Value = parts[0];
                        ex2.Value = parts[1];
                        ex3.Value = parts[2];
                        ex4.Value = parts[3];
                        eventsEnabled = true;
                    }
                }
                else
                {
                    // Text that does not parse sets every extent to 1, and events are still
                    // enabled at this point.
                    ex1.Value = ex2.Value = ex3.Value = ex4.Value = 1;
                }
            }
        }

        public int[] Extents
        {
            get 
            {
                return new int[] { (int)ex1.Value, (int)ex2.Value, (int)ex3.Value, (int)ex4.Value };
            }
            set
            {
                // Arrays of any other length are ignored. Each entry must lie within that extent's
                // Minimum and Maximum, or NumericUpDown throws.
                if(value.Length == 4)
                {
                    eventsEnabled = false;
                    ex1.Value = value[0]; ex2.Value = value[1];
                    ex3.Value = value[2]; ex4.Value = value[3];
                    eventsEnabled = true;
                }
            }
        }

        public bool[] EnabledExtents
        {
            get { return enabledExtents; }
            set 
            {
                // The passed array itself is kept and returned by the getter. It must hold at
                // least four entries.
                enabledExtents = value;
                ex1.Enabled = value[0];
                ex2.Enabled = value[1];
                ex3.Enabled = value[2];
                ex4.Enabled = value[3];
            }
        }

        public int[] Minimums
        {
            get { return new int[] { (int)ex1.Minimum, (int)ex2.Minimum, (int)ex3.Minimum, (int)ex4.Minimum }; }
            set { ex1.Minimum = value[0]; ex2.Minimum = value[1]; ex3.Minimum = value[2]; ex4.Minimum = value[3]; }
        }

        public int[] Maximums
        {
            get { return new int[] { (int)ex1.Maximum, (int)ex2.Maximum, (int)ex3.Maximum, (int)ex4.Maximum }; }
            set { ex1.Maximum = value[0]; ex2.Maximum = value[1]; ex3.Maximum = value[2]; ex4.Maximum = value[3]; }
        }

        public event EventHandler ValueChanged;

        private void textbox_KeyDown(object sender, KeyEventArgs e)
        {
            if(eventsEnabled)
            {
                if(e.KeyCode.Equals(Keys.OemPeriod) || e.KeyCode.Equals(Keys.OemPeriod))
                {
                    // The Tab moves focus to the next extent, and suppressing the key keeps the
                    // period out of the field.
                    SendKeys.Send("\t");
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void extent_Enter(object sender, EventArgs e)
        {
            // Selecting four characters from the start covers the whole text of a 0 to 255 field,
            // so typing replaces it.
            if (eventsEnabled)
            {
                (sender as NumericUpDown).Select(0, 4);
            }
        }

        private void extentValueChanged(object sender, EventArgs e)
        {
            if (eventsEnabled && ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
    }
}
