using Solmevo.Utility;
using System;

namespace Conductor
{
    class DialogHelpers
    {
        /// <summary>
        /// Reads DB.lastException, so call only after a database failure has set it.
        /// </summary>
        public static void DBErrorDialogWithDetail(String errorMessage)
        {
            MessageDetailForm.ShowError(errorMessage, DB.lastException.Message, new ErrorInfo(DB.lastException));
        }

        /// <summary>
        /// Starts a program, file or web address; one that cannot be started (no browser or tool
        /// installed) is reported instead of ending the program.
        /// </summary>
        public static void startProcess(string fileName, string arguments = null)
        {
            try
            {
                if (arguments == null)
                    System.Diagnostics.Process.Start(fileName);
                else
                    System.Diagnostics.Process.Start(fileName, arguments);
            }
            catch (Exception ex)
            {
                Dialogs.error(Properties.Resources.err_CannotOpenFile, fileName + "\n" + ex.Message);
            }
        }
    }
}
