/*
 * Creates a directory and turns each failure type into a localized error dialog, returning whether
 * it succeeded.
 */
using System;
using System.IO;
using System.Security.AccessControl;

namespace Solmevo.Utility {
    public class DirectoryHelper {
        public static bool createDirectoryDisplayingError(string dirName) {

            try {
                Directory.CreateDirectory(dirName);

                return true;

            } catch (PathTooLongException ptlex) {
                Dialogs.error(Properties.Resources.err_PathTooLong);
            } catch (DirectoryNotFoundException dnfox) {
                Dialogs.error(Properties.Resources.err_DirectoryNotFound);
            } catch (NotSupportedException nsex) {
                Dialogs.error(Properties.Resources.err_PathNotSupported);
            } catch (IOException ioex) {
                Dialogs.error(Properties.Resources.err_DirectoryReadOnly);
            } catch (UnauthorizedAccessException uaex) {
                Dialogs.error(Properties.Resources.err_DirectoryAccessDenied);
            } catch (Exception ex) {
                Dialogs.error(Properties.Resources.err_DirectoryCreateError);
            }

            // Reached only after an exception has been reported.
            return false;
        }
    }
}
