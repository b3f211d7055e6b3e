/*
 * Wraps MessageDetailForm with error, confirmation and info calls. Overloads accept format
 * arguments, a focus control, an exception or an ErrorInfo list. The exception and ErrorInfo forms
 * turn their input into a multi-line details string before showing the error form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Solmevo.Utility {


	public class Dialogs {

		public static void error(string message) {
            MessageDetailForm.ShowError(message);
        }

        /// <summary>
        /// Focus is moved before the dialog opens, pointing the user at the field in error.
        /// </summary>
        public static void error(string message, Control focusControl) {
            focusControl.Focus();
            error(message);
        }

        /// <summary>
        /// A null exception gives empty details. Each optional part is added only when present, one
        /// per line.
        /// </summary>
        public static void error(string message, Exception ex) {
            String details = "";

            if (ex != null) {
                details = ex.Message + System.Environment.NewLine;

                if (ex.Source != null) {
                    details += "Source: " + ex.Source + System.Environment.NewLine;
                }

                if (ex.TargetSite != null) {
                    details += "Target Site: " + ex.TargetSite + System.Environment.NewLine;
                }

                if (ex.InnerException != null) {
                    details += "Inner Exception: " + ex.InnerException + System.Environment.NewLine;
                }

                if (ex.StackTrace != null) {
                    details += "Stack Trace: " + ex.StackTrace + System.Environment.NewLine;
                }
            }

            MessageDetailForm.ShowError(message, details);
        }

        /// <summary>
        /// Only non-empty item messages become detail lines. The full list is also handed to the
        /// form.
        /// </summary>
        public static void error(string message, ErrorInfo errors) {
            StringBuilder sb = new StringBuilder();

            foreach (ErrorItem ei in errors) {
                if (ei.message != "") {
                    sb.AppendLine(ei.message);
                }
            }

            MessageDetailForm.ShowError(message, sb.ToString(), errors);
        }

        public static void error(string message, string details) {
            MessageDetailForm.ShowError(message, details);
        }

        /// <summary>
        /// The message is a composite format string, such as "File {0} missing" with one parameter.
        /// </summary>
        public static void error(string message, params object[] parameters) {
            String caption = Properties.Resources.ErrorDialogCaption;

            Dialogs.error(String.Format(message, parameters));
        }

        public static bool confirm(string message) {
            return MessageDetailForm.ShowConfirmation(message);
        }

        public static bool confirm(string message, params object[] parameters) {
            return MessageDetailForm.ShowConfirmation(String.Format(message, parameters));
        }

        public static void info(string message) {
            MessageDetailForm.ShowInfo(message);
        }

        public static void info(string message, params object[] parameters) {
            MessageDetailForm.ShowInfo(String.Format(message, parameters));
        }

    }
}
