/*
 * Polls the server's device list on a background thread and reports each result through
 * OnDeviceStatusChange. A shared worker is created and started on first access to global. The loop
 * wakes once a second and queries when the 30-second period has elapsed or forceStatusUpdate has
 * set the flag. A thrown or null reply is reported as DataTransferError with an empty list, so
 * handlers receive a non-null list.
 */
using System;
using System.ComponentModel;
using System.Threading;
using ServerInterface;

namespace Conductor
{
    class DeviceBackgroundUpdater : BackgroundWorker
    {
        public delegate void DeviceStatusChangeEventHandler(APIMessage.ErrorCodes errorCode, GetDeviceListCommand.DeviceInfoList deviceList, int numOffline);
        /// <summary>
        /// Raised on the worker's thread, not the subscriber's, so handlers that touch UI must
        /// marshal to their own thread.
        /// </summary>
        public event DeviceStatusChangeEventHandler OnDeviceStatusChange;

        /// <summary>
        /// Seconds between scheduled queries; because the loop checks once per second, a forced
        /// update can wait up to about one second.
        /// </summary>
        const int CheckerPeriod = 30;

        bool forceUpdate;

        static DeviceBackgroundUpdater instance;

        public DeviceBackgroundUpdater() : base()
        {
            this.WorkerSupportsCancellation = true;
            this.DoWork += runHandler;
        }

        public static DeviceBackgroundUpdater global
        {
            get
            {
                if (instance == null)
                {
                    instance = new DeviceBackgroundUpdater();
                }

                // Restarts the worker if it has finished or been cancelled, so any access to
                // global resumes polling.
                if (!instance.IsBusy)
                {
                    instance.RunWorkerAsync();
                }

                return instance;
            }
        }

        public void forceStatusUpdate()
        {
            instance.forceUpdate = true;
        }

        private void runHandler(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            GetDeviceListCommand getDeviceList = new GetDeviceListCommand(GetDeviceListCommand.Criteria.All);
            GetDeviceListCommand.DeviceInfoList deviceInfoList = null;
            APIMessage.ErrorCodes errorCode;
            // Starting at now makes the first pass query immediately.
            DateTime nextUpdate = DateTime.Now;

            while (!worker.CancellationPending)
            {
                if (DateTime.Now >= nextUpdate || forceUpdate)
                {
                    forceUpdate = false;
                    deviceInfoList = null;
                    // Stays CommandFail only until send returns; a null result is then overwritten
                    // with DataTransferError below.
                    errorCode = APIMessage.ErrorCodes.CommandFail;
                    
                    try
                    {
                        deviceInfoList = getDeviceList.send();
                        errorCode = APIMessage.ErrorCodes.Success;
                    }
                    catch
                    {
                        deviceInfoList = null;
                    }

                    if (deviceInfoList == null)
                    {
                        deviceInfoList = new GetDeviceListCommand.DeviceInfoList();
                        errorCode = APIMessage.ErrorCodes.DataTransferError;
                    }

                    // A stop requested while the query was running suppresses the event.
                    if (!instance.CancellationPending)
                    {
                        int numOffline = 0;
                        foreach (GetDeviceListCommand.DeviceInfo devInfo in deviceInfoList)
                        {
                            if (!devInfo.isOnline)
                            {
                                numOffline++;
                            }
                        }

                        if (OnDeviceStatusChange != null)
                        {
                            OnDeviceStatusChange(errorCode, deviceInfoList, numOffline);
                        }
                    }

                    // Measured from when the query finished: a query ending at t schedules the
                    // next at t+30 s, and a forced update also resets this schedule.
                    nextUpdate = DateTime.Now.AddSeconds(CheckerPeriod);
                }

                Thread.Sleep(1000);
            }
        }
    }
}
