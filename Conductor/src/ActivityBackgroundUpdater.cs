/*
 * Polls the server's status on a below-normal-priority background thread and raises OnStatusChange
 * with the result. The first access to global creates the single instance and starts its loop,
 * which checks every two seconds, or sooner once forceStatusUpdate sets the shared forceUpdate
 * flag. A status is raised when it is the first one, when the query fails, or when it differs from
 * the previous one. A failed query is reported as a synthetic status carrying ConnectionError.
 * Before a status is raised, the numeric ids in its sessions are replaced with names looked up in
 * DB. Subscribers are called on the worker thread, not the UI thread.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using ServerInterface;
using Solmevo.Utility;

namespace Conductor
{
    class ActivityBackgroundUpdater : BackgroundWorker
    {
        const int BackgroundStatusCheckerPeriod = 2; // seconds
        bool forceUpdate = false;


        // GLOBAL INSTANCE
        static ActivityBackgroundUpdater instance;
        public static ActivityBackgroundUpdater global {
            get {
                if (instance == null) {
                    instance = new ActivityBackgroundUpdater();
                    // Reading global is enough to start polling, because the worker is started
                    // here the first time the instance is created.
                    instance.RunWorkerAsync();
                }
                return instance; 
            }
        }
        


        //------------------------------------------------------------------
        //  CONSTRUCTOR
        //------------------------------------------------------------------
        public ActivityBackgroundUpdater()
        {
            // This lets CancelAsync set CancellationPending, which is the only exit condition of
            // the polling loop.
            this.WorkerSupportsCancellation = true;
            this.DoWork += new DoWorkEventHandler(runHandler);
        }



        //------------------------------------------------------------------
        //  OTHER CLASSES & METHODS FOR APPLICATION USE
        //------------------------------------------------------------------
        public delegate void StatusChangeEventHandler(StatusCommand.Status status);
        public event StatusChangeEventHandler OnStatusChange;
        void statusChanged(StatusCommand.Status status) { if (OnStatusChange != null) OnStatusChange(status); }



        /// <summary>
        /// This only sets a flag; the loop sees it within about one 10 ms sleep and polls at once,
        /// regardless of the two-second timer.
        /// </summary>
        public static void forceStatusUpdate() { instance.forceUpdate = true; }



        //------------------------------------------------------------------
        //  RUN STATUS CHANGE MONITORING THREAD AND CALL EVENT HANDLER()
        //------------------------------------------------------------------
        void runHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            StatusCommand statusCommand = new StatusCommand();
            // Below-normal priority keeps the busy-wait loop from competing with the UI thread.
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;

            StatusCommand.Status lastStatus = null;
            DateTime updateTime = DateTime.Now;

            while (!worker.CancellationPending) {

                if (DateTime.Now > updateTime || forceUpdate) {
                    forceUpdate = false;

                    StatusCommand.Status currentStatus = null;
                    try { currentStatus = statusCommand.status; }
                    catch { }  // ignore timeout or other problems

                    // A null lastStatus makes the first poll always report. A null currentStatus
                    // means the query failed, so failures are reported on every poll while they
                    // last, about every two seconds.
                    if (lastStatus == null || currentStatus == null || currentStatus.hasChanged(lastStatus)) {
                        if (currentStatus == null) {
                            currentStatus = new StatusCommand.Status();
                            currentStatus.errorCode = APIMessage.ErrorCodes.ConnectionError;
                        }
                        // The status is resolved before it is raised and stored, so listeners see
                        // names rather than the raw id strings.
                        resolveSessionInfo(ref currentStatus);

                        // Check if cancellation was requested as we are about to raise a status change.
                        // This occurs when the program is shutting down.
                        if (!instance.CancellationPending)
                            statusChanged(currentStatus);
                    }

                    lastStatus = currentStatus;
                    updateTime = DateTime.Now.AddSeconds(BackgroundStatusCheckerPeriod);
                }
                // The short sleep sets how quickly a forced update or a cancellation is noticed,
                // without spinning the CPU.
                Thread.Sleep(10);
            }
        }



        // Resolve additional info from session (audio sequence, device names, etc)
        private static void resolveSessionInfo(ref StatusCommand.Status status)
        {
            // Each non-empty id string is converted with ToLongIntDef(0) and replaced with the
            // name DB returns, so a source of "12" becomes DB.deviceName(12). Empty strings are
            // left as they are. destAll overrides the destination with "All Devices".
            foreach (StatusCommand.Status.SessionInfo session in status.sessions) {
                if (session.audioSequence != "")
                    session.audioSequence = DB.audioSequenceName(session.audioSequence.ToLongIntDef(0));
                if (session.sourceDevice != "")
                    session.sourceDevice = DB.deviceName(session.sourceDevice.ToLongIntDef(0));
                if (session.destAll)
                    session.destDevice = "All Devices";
                else if (session.destDevice != "")
                    session.destDevice = DB.deviceName(session.destDevice.ToLongIntDef(0));
            }
        }
    }
}
