/*
 * Logs a failed APIMessage's errors and shows them in an error dialog, using the same message for
 * both.
 */
using System;

using ServerInterface;
using Solmevo.Utility;

namespace Conductor {
    // Provides a common error handler for APIMessage commands.
    public class ErrorHandler {
        public static void displayError(APIMessage cmd, String defaultMessage) {
            if (cmd.result.Equals(ResultCode.ERROR_RESULT)) {
                string msg = cmd.errors[0].message;
                Logger.logError(msg, cmd.errors);
                Dialogs.error(msg, cmd.errors);
            }
            else {
                // Any non-error result gets an item naming it appended to cmd.errors, so the
                // caller's list changes.
                cmd.errors.Add(new ErrorItem(ErrorCode.APP_ERROR,"Error Result: " + cmd.result.ToString()));
                Logger.logError(defaultMessage, cmd.errors);
                Dialogs.error(defaultMessage, cmd.errors);
            }
        }
    }
}
