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
    }
}
