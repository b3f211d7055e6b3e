/*
 * Runs the Windows Forms app as a single instance using a named mutex. The process that gets the
 * mutex runs MainForm and shows failures through MessageDetailForm. A later process broadcasts a
 * registered window message and exits. Unhandled UI-thread exceptions show a dialog and then end
 * the process with exit code 1.
 */
using System;
using Solmevo.Utility;
using Conductor.Properties;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Conductor
{
    static class Program
    {
        private static Mutex runningMutex = new Mutex(true, "MiveZaConductorConsole");
        /// <summary>
        /// RegisterWindowMessage returns the same id in every process for the same string, so both
        /// instances agree on this message.
        /// </summary>
        public static readonly int WM_CCS_SHOWME = Program.RegisterWindowMessage("WM_CCS_SHOWME");
        public const int HWND_BROADCAST = 65535;

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);

        [STAThread]
        static void Main()
        {
            GC.KeepAlive((object) Program.runningMutex);
            // A zero timeout returns false at once, without blocking, when another process owns
            // the mutex.
            if (Program.runningMutex.WaitOne(TimeSpan.Zero, true))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                try
                {
                    Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                    // MainForm is constructed inside the try, so a database error raised while
                    // building it reaches the PgSqlException catch.
                    Application.Run(new MainForm());
                }
                catch (Devart.Data.PostgreSql.PgSqlException ex)
                {
                    MessageDetailForm.ShowError(Resources.err_DatabaseConnectionLost, ex.Message, new ErrorInfo(ex));
                }
                catch (Exception ex)
                {
                    MessageDetailForm.ShowError(Resources.err_GeneralFailure, ex.Message, new ErrorInfo(ex));
                }
                Program.runningMutex.ReleaseMutex();
            }
            else
            {
                Program.sendRunningNotificationToOtherInstance();
            }
        }

        private static void sendRunningNotificationToOtherInstance()
        {
            // Posting to HWND_BROADCAST sends the message to all top-level windows without waiting
            // for them.
            Program.PostMessage((IntPtr)Program.HWND_BROADCAST, Program.WM_CCS_SHOWME, IntPtr.Zero, IntPtr.Zero);
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The disconnect notice is turned off while the dialog is shown.
            bool oldSetting = AppOptions.showDisconnectNotice;
            AppOptions.showDisconnectNotice = false;
            // These Devart data-access exceptions are reported as a lost database connection, and
            // anything else as a general failure.
            if (e.Exception is Devart.Data.Linq.LinqCommandExecutionException || e.Exception is Devart.Common.DbProviderException || e.Exception is Devart.Common.QueryRecordCountException || e.Exception is Devart.Data.PostgreSql.PgSqlException)
                MessageDetailForm.ShowInfo(Resources.err_DatabaseConnectionLost, e.Exception);
            else
                MessageDetailForm.ShowError(Resources.err_GeneralFailure, e.Exception);
            AppOptions.showDisconnectNotice = oldSetting;
            Environment.Exit(1);
        }
    }
}
