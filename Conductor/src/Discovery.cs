/*
 * Runs a subnet scan on a BackgroundWorker so the calling thread is not blocked, drops devices
 * whose IP address is on an ignore list, and keeps the rest in one shared device list. start
 * stores the ignore list and launches the worker; the worker clears and refills the list, then the
 * completion handler reports through completionEvent whether the run counts as cancelled. The list
 * is written on the worker thread, so discoveredDevices is complete only once completionEvent
 * fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Solmevo.Utility;
using ServerInterface;

namespace Conductor
{
    public class Discovery
    {
        public delegate void DiscoveryCompleteDelegate(Discovery Sender, Boolean cancelled);
        public delegate void DiscoveryProgressDelegate(Discovery Sender);

        SubnetScanCommand.DeviceList devices;
        private BackgroundWorker worker = null;
        private List<String>       devicesToIgnore = new List<string>();

        public Discovery()
        {
            devices = new SubnetScanCommand.DeviceList();
        }

        public Int32 numberOfDevicesFound
        {
            get { return devices.Count; }
        }

        public SubnetScanCommand.DeviceList discoveredDevices
        {
            get { return devices; }
        }

        public DiscoveryProgressDelegate progressEvent { get; set; }
        public DiscoveryCompleteDelegate completionEvent { get; set; }

        /// <summary>
        /// A null list replaces any earlier one and means no device is ignored; matching is by
        /// exact IP address string.
        /// </summary>
        public void start(List<String> devicesToIgnore = null)
        {
            this.devicesToIgnore = devicesToIgnore;
            Logger.logType(Logger.DebugType.Applicaiton, "Starting Discovery.");
            runNetworkScan();
        }

        
        /// <summary>
        /// Stays true after the scan has ended, because only cleaup sets worker back to null.
        /// </summary>
        public Boolean running()
        {
            return (worker != null);
        }

        public void cancel()
        {
            if (worker != null)
                worker.CancelAsync();
        }

        public void cleaup()
        {
            worker = null;
        }


        private void runNetworkScan()
        {
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(runBackgroundScan);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundScanComplete);
            worker.WorkerSupportsCancellation = true;

            worker.RunWorkerAsync();
        }

        private void runBackgroundScan(Object sender, DoWorkEventArgs e)
        {
            SubnetScanCommand scan = new SubnetScanCommand();
            // Emptying the list first means each run reports only the devices from its own scan,
            // not those of earlier runs.
            devices.Clear();
            try
            {
                SubnetScanCommand.DeviceList discovered = scan.scan();
                processReceivedDevices(discovered);
            }
            catch (Exception ex)
            {
                Logger.logType(Logger.DebugType.Applicaiton, "Discovery failed: " + ex.Message);
                // A failed scan is marked as cancelled, so completionEvent receives true both for
                // a failure and for a cancellation.
                e.Cancel = true;
            }
        }

        private void backgroundScanComplete(Object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) {
                Logger.logType(Logger.DebugType.Applicaiton, "Discovery Cancelled");
                if (completionEvent != null)
                    completionEvent(this, true);
            } else {
                Logger.logType(Logger.DebugType.Applicaiton, "Discovery Ended");
                if (completionEvent != null)
                    completionEvent(this, false);
            }
        }

        private void processReceivedDevices(SubnetScanCommand.DeviceList deviceList)
        {
            // Process each discovered device
            foreach (SubnetScanCommand.Device device in deviceList)
            {
                if (devicesToIgnore != null && devicesToIgnore.Contains(device.ipAddress)) {
                    Logger.logType(Logger.DebugType.Applicaiton, "Ignoring: " + device.ipAddress + ", Name: " + device.name + ", MAC: " + device.MAC + ", Type: " + device.type);
                    continue;
                }

                Logger.logType(Logger.DebugType.Applicaiton, "Found: " + device.ipAddress + ", Name: " + device.name + ", MAC: " + device.MAC + ", Type: " + device.type);
                devices.Add(device);
            }
        }
    }
}
