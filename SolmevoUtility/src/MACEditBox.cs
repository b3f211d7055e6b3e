/*
 * Edits a MAC address as six two-character text boxes and returns it as twelve uppercase
 * characters with no separators. The key handler lets through only digits, A to F and editing
 * keys. It moves focus to the next box with a Tab when a second character is typed, or when a
 * period, semicolon or minus is pressed in a full box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Solmevo.Utility
{
    public partial class MACEditBox : UserControl
    {
        private List<Keys> validKeys = new List<Keys> { Keys.Delete, Keys.Back, Keys.Left, Keys.Right };
        public MACEditBox()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            // Clears the designer's placeholder text so the boxes start empty.
            ex1.Text = ""; ex2.Text = ""; ex3.Text = "";
            ex4.Text = ""; ex5.Text = ""; ex6.Text = "";
        }

        public String value
        {
            get 
            {
                return (ex1.Text + ex2.Text + ex3.Text + ex4.Text + ex5.Text + ex6.Text).ToUpper();
            }
            set
            {
                // Strings of any other length are ignored, and the characters are not checked. For
                // example, "001A2B3C4D5E" fills the boxes with 00, 1A, 2B, 3C, 4D and 5E.
                if (value.Length == 12)
                {
                    ex1.Text = value.Substring(0, 2);
                    ex2.Text = value.Substring(2, 2);
                    ex3.Text = value.Substring(4, 2);
                    ex4.Text = value.Substring(6, 2);
                    ex5.Text = value.Substring(8, 2);
                    ex6.Text = value.Substring(10, 2);
                }
            }
        }

        private void ex_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            int length = tb.Text.Length;
            int selectionLength = tb.SelectionLength;

            if(length == 2)
            {
                 if (e.KeyCode.Equals(Keys.OemPeriod) ||
                     e.KeyCode.Equals(Keys.OemSemicolon) ||
                     e.KeyCode.Equals(Keys.OemMinus))
                 {
                     SendKeys.Send("\t");
                     e.SuppressKeyPress = true;
                     return;
                 }
            }

            // Key codes 48 to 57 are D0 to D9, and 65 to 70 are A to F. A length minus selection
            // below 2 means the key fits in the box. When a box holds one character and nothing is
            // selected, a Tab is sent. A digit or letter pressed in a full box falls through to
            // the last branch and is suppressed.
            if((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57 && (length - selectionLength < 2))
            {
                if (length == 1)
                {
                    SendKeys.Send("\t");
                    return;
                }
            }
            else if ((int)e.KeyCode >= 65 && (int)e.KeyCode <= 70 && (length - selectionLength < 2))
            {
                if (length == 1)
                {
                    SendKeys.Send("\t");
                    return;
                }
            }
            else if (!validKeys.Contains(e.KeyCode))
            {
                e.SuppressKeyPress = true;
            }
        }
    }
}
