/*
 * Static helpers for placing Windows Forms controls and forms: centring a control inside its
 * parent, pulling a saved window rectangle back onto a screen's working area, and switching a form
 * into and out of a borderless full-screen mode. Full-screen mode also hides the Windows taskbar
 * through user32 calls. goFullScreenWindow does not record the form's previous location and size,
 * so the caller keeps them and passes them back to endFullScreenWindow.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Solmevo.Utility
{
    public class WinFormsHelper
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        private static extern int FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        private static extern int ShowWindow(int hwnd, int command);

        //******************************************************************************
        // Control utility functions
        //******************************************************************************
        static public void centreInParent(Control ctrl, bool vert, bool horiz)
        {
            Control parent = ctrl.Parent;
            if (parent == null)
                return;

            // Integer division is used throughout. For a parent 101 high and a control 20 high,
            // Top = 50 - 10 + 1 = 41, so vertical placement gets one extra pixel downward that
            // horizontal placement does not.
            if (vert == true)
                ctrl.Top = parent.Height / 2 - ctrl.Height / 2 + 1;
            if (horiz == true)
                ctrl.Left = parent.Width / 2 - ctrl.Width / 2;
        }

        //i don't think screens is going to return screens in any particular order
        static public void ensureWindowOnScreen(ref Point loc, ref Size size)
        {
            // Stays -1 unless some screen's working area contains the top-left corner, with its
            // edges counted as inside.
            int scIndex = -1;
            Screen[] screens = Screen.AllScreens;
            for (int i = 0; i < screens.Count(); ++i)
            {
                Rectangle r = screens[i].WorkingArea;
                if (loc.X >= r.Left && loc.X <= r.Right && loc.Y >= r.Top && loc.Y <= r.Bottom)
                {
                    scIndex = i;

                    // On overflow the window is first moved to the screen's left or top edge, and
                    // the size is cut to the working area only if it still does not fit. For
                    // example, with a 1920x1040 area at the origin, loc (1800,100) and size
                    // 400x300, X becomes 0, everything then fits, and the loop ends.
                    if (loc.X + size.Width > r.Right)
                        loc.X = r.Left;
                    if (loc.Y + size.Height > r.Bottom)
                        loc.Y = r.Top;
                    if (loc.X + size.Width > r.Right)
                        size.Width = r.Width;
                    if (loc.Y + size.Height <= r.Bottom)
                        break; //we're done

                    size.Height = r.Height;
                    break;
                }
            }

            //if the loc and size are outside the window, use the main screen
            if (scIndex == -1)
            {
                loc = screens[0].WorkingArea.Location;
                size = screens[0].WorkingArea.Size;
            }
        }

        // utility functions
        //---the windows taskbar
        static public void showWindowsTaskbar(bool show)
        {
            // Shell_TrayWnd is the window class of the Windows taskbar. A zero handle means it was
            // not found, and nothing changes.
            int hwnd = FindWindow("Shell_TrayWnd", "");
            if (hwnd != 0)
            {
                // ShowWindow command 1 shows the window normally and 0 hides it.
                if (show == true)
                    ShowWindow(hwnd, 1);
                else
                    ShowWindow(hwnd, 0);
            }
        }

        //---fullscreen display
        static public void goFullScreenWindow(Form theForm)
        {
            showWindowsTaskbar(false);

            theForm.FormBorderStyle = FormBorderStyle.None;
            // Setting Normal before Bounds makes the bounds apply to the displayed window rather
            // than only to a maximized form's restore bounds.
            theForm.WindowState = FormWindowState.Normal;
            theForm.Bounds = Screen.PrimaryScreen.Bounds;

            theForm.MinimizeBox = false;
            theForm.MaximizeBox = false;
        }

        /// <summary>
        /// Reverses goFullScreenWindow, restoring the taskbar and a sizable border. The location
        /// and size must be the ones the caller saved before going full screen.
        /// </summary>
        static public void endFullScreenWindow(Form theForm, Point location, Size size)
        {
            showWindowsTaskbar(true);

            theForm.FormBorderStyle = FormBorderStyle.Sizable;
            theForm.WindowState = FormWindowState.Normal;
            theForm.Location = location;
            theForm.Size = size;

            theForm.MinimizeBox = true;
            theForm.MaximizeBox = true;

            theForm.TopMost = false;
        }
    }
}
