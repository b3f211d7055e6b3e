/*
 * Applies one suite-wide font to WinForms control trees and holds the suite's three base colors. A
 * static initializer picks the platform message-box font as the standard family and size before
 * any other member runs. SetThemeFont then walks a control tree recursively, giving the standard
 * family to every control whose font family differs. Designer-default sizes of 8.25 points become
 * the standard size. DataGridView cell styles are always reset to the standard family.
 */
using System.Drawing;

using System.Windows;
using System.Windows.Forms;

namespace Solmevo.Utility {
    public class AppTheme {

		// Colors defined for Solmevo (applies to all apps in the suite):
		public Color BaseColorDark = Color.FromArgb(0, 74, 97);
		public Color BaseColorMedium = Color.FromArgb(114, 204, 210);
		public Color BaseColorLight = Color.FromArgb(159, 223, 227);

		// These are static and can be set before the AppTheme class is instantiated (such as when app starts up):
		public static string standardFontFamily;
        public static float standardFontPointSize;

        /// <summary>
        /// Static field initializers run in textual order when the class is first used, so the
        /// standard family and size are filled in before any SetThemeFont call reads them.
        /// </summary>
        private static bool appThemeSet = setStandardTheme();     // static bool initialized first to set appThemeSet before any other functions are called

        /// <summary>
        /// Can be called again at any time to re-read the platform font and overwrite the standard
        /// family and size.
        /// </summary>
        public static bool setStandardTheme() {
            Font platformFont = getPlatformFont();
            return setAppTheme(platformFont.FontFamily.Name, platformFont.SizeInPoints);
        }

        /// <summary>
        /// If the requested family is not available, the created Font reports a different family
        /// name. In that case the message-box font's family is used with the requested size. Both
        /// branches leave appThemeSet true.
        /// </summary>
        private static bool setAppTheme(string fontFamily, float fontPointSize) {
            Font defaultFont = new Font(fontFamily, fontPointSize);

            if (defaultFont != null && defaultFont.FontFamily.Name == fontFamily) {
                standardFontFamily = fontFamily;
                standardFontPointSize = fontPointSize;
                appThemeSet = true;
            } else {
                standardFontFamily = System.Drawing.SystemFonts.MessageBoxFont.FontFamily.Name;
                standardFontPointSize = fontPointSize;
                appThemeSet = true;
            }

            return appThemeSet;
        }

        /// <summary>
        /// Only the exact designer default is replaced, so with a standard size of 9, a size of
        /// 8.25 becomes 9 and a size of 12 stays 12.
        /// </summary>
        private static float fontSize(float fontSize, float StandardPointSize) {
            if (fontSize == 8.25f) {    // the default as set in the propery box for all windows forms created in Visual Studio
                return StandardPointSize;
            }

            return fontSize;
        }

        public static void SetThemeFont(Control form) {
            if (!appThemeSet) {
                return;
            }

			// A control already in the standard family keeps its current size, even if that size
			// is 8.25.
			if (form.Font.Name != standardFontFamily) {
                form.Font = new Font(standardFontFamily, fontSize(form.Font.Size, standardFontPointSize));
            }

            foreach (Control childControl in form.Controls) {
                // Bold and italic are read before the font is replaced so the new font keeps the
                // same style.
                bool displayFontBold = childControl.Font.Bold;
                bool displayFontItalic = childControl.Font.Italic;

                if (childControl.Font.Name != standardFontFamily) {
                    FontStyle styles = FontStyle.Regular;
                    if (displayFontBold) {
                        styles |= FontStyle.Bold;
                    }

                    if (displayFontItalic) {
                        styles |= FontStyle.Italic;
                    }

                    childControl.Font = new Font(standardFontFamily, fontSize(childControl.Font.Size, standardFontPointSize), styles);
                }

                // The grid's cell style is reset whenever the grid is visited, even when the
                // grid's own font family already matched.
                if (childControl is DataGridView) {
                    ((childControl as DataGridView).DefaultCellStyle).Font = new Font(standardFontFamily, fontSize((childControl as DataGridView).DefaultCellStyle.Font.Size, standardFontPointSize));
                }

                // Each child is visited after its own font is set, so the whole subtree is themed
                // depth first.
                SetThemeFont(childControl);
            }
        }

		/// <summary>
		/// Unlike the Control overload, direct children here get a regular-style font, dropping
		/// bold and italic. Deeper levels go through the Control overload because childControl is
		/// typed as Control.
		/// </summary>
		public static void SetThemeFont(UserControl userControl) {
			if (!appThemeSet) {
				return;
			}

			if (userControl.Font.Name != standardFontFamily) {
				userControl.Font = new Font(standardFontFamily, fontSize(userControl.Font.Size, standardFontPointSize));
			}

			foreach (Control childControl in userControl.Controls) {
                if (childControl.Font.Name != standardFontFamily) {
                    childControl.Font = new Font(standardFontFamily, fontSize(childControl.Font.Size, standardFontPointSize));
                }

                if (childControl is DataGridView) {
                    ((childControl as DataGridView).DefaultCellStyle).Font = new Font(standardFontFamily, fontSize((childControl as DataGridView).DefaultCellStyle.Font.Size, standardFontPointSize));
                }

                SetThemeFont(childControl);
            }
		}

		public static Font getPlatformFont() {  //this is a static method and is used before setting application theme to determin font
            return System.Drawing.SystemFonts.MessageBoxFont;
        }
    }
}
