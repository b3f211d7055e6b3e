/*
 * Adds a one-call way to attach work and completion handlers to a BackgroundWorker and start it
 * with an argument.
 */
using System.ComponentModel;

namespace Solmevo.Utility {
    public static class BackgroundWorkerAdditions {

        /// <summary>
        /// Handlers are added with += and never removed, so calling this twice on one worker runs
        /// each handler twice.
        /// </summary>
        public static void setupAndRun(this BackgroundWorker w, DoWorkEventHandler runHandler, RunWorkerCompletedEventHandler completedHandler, object args) {
            w.DoWork += runHandler;
            w.RunWorkerCompleted += completedHandler;
            w.RunWorkerAsync(args);
        }
    }
}
