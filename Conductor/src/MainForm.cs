/*
 * Runs the console's main window. When first shown, the window is disabled and a background worker
 * opens the database while a progress dialog is up. The completion handler then either prompts for
 * connection details or logs the user in, points the server interface at the chosen server,
 * subscribes to the activity and device background updaters, applies the user group's permissions
 * and opens the first visible view. Each sidebar view is created on first use, docked to fill
 * contentPanel and brought to the front, and lastSelectedViewItem remembers which one is current.
 * Status notifications are marshalled onto the UI thread, where they update the status bar labels,
 * the licence state, the disconnect notice and the stack of emergency alert panels. Logout
 * reverses the login: it unsubscribes, disposes the views, closes the database and starts the
 * login again with a prompt forced.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

using Solmevo.Utility;
using ServerInterface;
using Microsoft.Win32;
using Status = ServerInterface.StatusCommand.Status;

namespace Conductor
{
   public partial class MainForm : Form
   {
      /// <summary>
      /// Sequential layout keeps the four int fields in declaration order, so the struct matches
      /// the Win32 volume broadcast header field for field when marshalled.
      /// </summary>
      [StructLayout(LayoutKind.Sequential)]
      public struct DEV_BROADCAST_VOLUME
      {
         /// <summary>
         /// In the Win32 header this holds the structure's size in bytes.
         /// </summary>
         public int dbcv_size;
         public int dbcv_devicetype;
         public int dbcv_reserved;
         /// <summary>
         /// In the Win32 header each bit of the unit mask stands for one drive letter, with bit 0
         /// for A.
         /// </summary>
         public int dbcv_unitmask;
      }
      /// <summary>
      /// Win32 values for the device-change window message, its arrival and removal-complete
      /// events, and the volume device type.
      /// </summary>
      private const int WM_DEVICECHANGE = 0x0219;
      private const int DBT_DEVICEARRIVAL = 0x8000;
      private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
      private const int DBT_DEVTYP_VOLUME = 0x00000002;

      /// <summary>
      /// Days left on the licence as last reported by the server. -1 means no count has been
      /// received, so getLicenseState falls through to the connection-based texts. It is static so
      /// that the static getLicenseState can read it.
      /// </summary>
      static int         licenseExpireCnt = -1;
      /// <summary>
      /// Set true by each successful status and false by each failed one. getLicenseState reads it
      /// when no expiry count applies.
      /// </summary>
      static bool        serverConnected  = false;

      /// <summary>
      /// Set only when the user cancels the connection editor. FormClosing then skips the
      /// permission check and the shutdown steps, and FormClosed skips SystemOptions.save.
      /// </summary>
      bool                             quickExit = false;
      /// <summary>
      /// Each view field stays null until its sidebar button is first clicked, and returns to null
      /// when closeAllViews disposes the views at logout.
      /// </summary>
      DiagView                         diagnosticsView = null;
      SystemOptionsView                systemOptionsView = null;
      ScheduleView                     scheduleView = null;
      ZonesView                        zonesView = null;
      /// <summary>
      /// Three fields hold BellsView instances; the ButtonKind passed to the constructor sets each
      /// one apart (bells and alarms, emergency alerts, control).
      /// </summary>
      BellsView                        bellsView = null;
      BellsView                        emergencyAlertsView = null;
      PAView                           paView = null;
      IntercomView                     intercomView = null;
      DevicesView                      devicesView = null;
      ActivityView                     activityView = null;
      BellsView                        controlView = null;
      /// <summary>
      /// The delegate instance is kept so that the same handler can be removed from the activity
      /// updater at logout and at close.
      /// </summary>
      ActivityBackgroundUpdater.StatusChangeEventHandler      notifyStatusChangeDelegate = null;
      /// <summary>
      /// Removal elsewhere passes the method group notifyDeviceStatusChangeMethod. That compares
      /// equal to this stored delegate because both wrap the same method on the same instance.
      /// </summary>
      DeviceBackgroundUpdater.DeviceStatusChangeEventHandler  notifyDeviceStatusChangeDelegate = null;
      /// <summary>
      /// The view most recently brought to the front. enableUserInput toggles its controls, and
      /// toggleInfoPanel refreshes it.
      /// </summary>
      BaseView                         lastSelectedViewItem = null;
      /// <summary>
      /// True while addEmergencyPanel runs, including its Application.DoEvents pump. During that
      /// time updateEmergencyAlertView deletes nothing.
      /// </summary>
      bool                             addingEmergencyPanel = false;

      /// <summary>
      /// The last open width of the info panel, kept separately because a closed panel has width 0.
      /// 320 is the fallback until Load reads the saved value.
      /// </summary>
      int infoPanelWidth = 320;

      /// <summary>
      /// Holds the single disconnect or licence notice. It is null, or a disposed form, when no
      /// notice is showing.
      /// </summary>
      ModelessMessageForm modelessMessageForm = null;


      /// <summary>
      /// PUBLIC INTERFACE
      /// </summary>
      public MainForm()
      {
         // Must run first, because every later step touches controls that InitializeComponent
         // creates.
         InitializeComponent();

         // Applied after InitializeComponent so the designer-created controls already exist when
         // the theme font is set.
         AppTheme.SetThemeFont(this);

         // Allow the grid options (persistent settings) to be handled by the app
         CDataGridView.optionsProvider = new AppOptions.GridOptionsProvider();

         // Logging goes to a file until the database opens. At that point
         // worker_OpenDatabaseCompleted closes the logger and reopens it against the database.
         Logger.logToFile("Conductor", Application.ProductName, false);
      }


      /// <summary>
      /// Chooses the licence text from licenseExpireCnt first, then the connection state. For
      /// example, 5 gives the formatted multi-day text with 5, 1 and 0 have their own texts, and -1
      /// gives "none" when disconnected and "active" when connected.
      /// </summary>
      public static string getLicenseState()
      {
         string lic_ex;
         if (licenseExpireCnt > 1)
            lic_ex = string.Format(Properties.Resources.state_LicenseCountx, licenseExpireCnt);
         else if (licenseExpireCnt == 1)
            lic_ex = Properties.Resources.state_LicenseCount1;
         else if (licenseExpireCnt == 0)
            lic_ex = Properties.Resources.state_LicenseCount0;
         else if (serverConnected == false)
            lic_ex = Properties.Resources.state_LicenseNone;
         else
            lic_ex = Properties.Resources.state_LicenseActive;
         return lic_ex;
      }


      /// <summary>
      /// Called only when activated from the notifiction icon
      /// </summary>
      public void toggleInfoPanel()
      {
         // Widths below 2 count as closed, since closing sets the width to 0 rather than hiding
         // the panel.
         if (this.infoPanel.Width < 2)
         {
            // A saved width of 0 or less would reopen the panel invisibly, so 320 is used instead.
            if (infoPanelWidth < 1) infoPanelWidth = 320;
            infoPanel.Width = infoPanelWidth;
            // Selects and shows the first topic only when topics exist and none is selected, so an
            // existing choice is kept.
            if ((topicList.Items.Count > 0) && (topicList.SelectedItem == null))
            {
               topicList.SelectedIndex = 0;
               showSelectedTopic();
            }
            topicList.Focus();
         }
         else
         {
            // The panel is closed by zero width, not Visible, which is the state that
            // FormClosing's Width > 0 test and SplitterMoved's snapping both expect.
            infoPanel.Width = 0;
            // The docked content area grows when the panel closes, so the current view is asked to
            // repaint.
            if (lastSelectedViewItem != null)
               lastSelectedViewItem.Refresh();
            leftPanel.Focus();
         }
      }


      /// <summary>
      /// Responds to request from Notification Icon to activate the main app window
      /// (e.g. because of a double-click, or menu selection).
      /// </summary>
      protected override void WndProc(ref Message m)
      {
         // WM_CCS_SHOWME comes from the Program class. A minimised window is restored. Otherwise
         // TopMost is set true and then back to its old value, which raises the window above
         // others without leaving it topmost.
         if (m.Msg == Program.WM_CCS_SHOWME)
         {
            if (WindowState == FormWindowState.Minimized)
               WindowState = FormWindowState.Normal;
            // show the form
            else
            {
               bool topmost = TopMost;
               TopMost = true;
               TopMost = topmost;
            }
         }
         // Every message, including WM_CCS_SHOWME, still reaches the base handler.
         base.WndProc(ref m);
      }


      /// <summary>
      /// Make the form meet current screen constraints.
      /// </summary>
      private void MainForm_Load(object sender, EventArgs e)
      {
         // get window position and size
         Point loc  = AppOptions.windowLocation( Name, Location );
         Size  size = AppOptions.windowSize(     Name, Size );

         // A saved position can lie on a monitor that is no longer attached, so it is checked and
         // corrected before it is applied.
         ensureWindowOnScreen(ref loc, ref size);
         Location = loc;
         Size = size;

         // Hidden until addEmergencyPanel adds the first alert.
         emergencyPanel.Visible = false;

         // See if Audio Conversion tool exists on this computer
         string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) +
            "\\AudioTools.exe";
         // The menu item appears only when AudioTools.exe sits beside the running assembly;
         // audioToolsItem_Click builds the same path to launch it.
         audioToolsItem.Visible = System.IO.File.Exists(path);

         // The designer width of 194 pixels is scaled by DPI. For example, at 144 DPI scaleFactor
         // is 1.5, giving 291 pixels.
         leftPanel.Width = (int) (194.0 * scaleFactor());
         // Restored even when the panel starts closed, so toggleInfoPanel can reopen it at the
         // user's last width.
         infoPanelWidth = (int) (AppOptions.splitterPosition(this, infoPanel));
         if (AppOptions.infoPanelOpen)
            infoPanel.Width = infoPanelWidth;
         else
            infoPanel.Width = 0;
         AppOptions.splitterPosition(this, topicList, topicList.Height);
               
         // maximise window the last time it was closed maximised?
         if (AppOptions.showMaximized)
            WinFormsHelper.goFullScreenWindow(this);

         // SystemEvents is static, so this subscription lives beyond the form. OnPowerChange only
         // logs.
         SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(OnPowerChange);

         // These three NotificationCentre subscriptions are made once, on Load.
         NotificationCentre.global.OnEmergencyAlertInitiated += global_OnEmergencyAlertInitiated;
         NotificationCentre.global.OnDatabaseChange          += global_OnDatabaseChange;
         NotificationCentre.global.OnMapHotspotSelected      += global_OnMapHotspotSelected;
      }


      private void OnPowerChange(object s, PowerModeChangedEventArgs e)
      {
         // Only Resume and Suspend are logged. Any other power mode falls through the switch
         // without action.
         switch (e.Mode)
         {
            case PowerModes.Resume:
               Logger.logDebug("System resumed from suspend.");
               break;

            case PowerModes.Suspend:
               Logger.logDebug("System will suspend.");
               break;
         }
      }

      /// <summary>
      /// Returns horizontal DPI over 96, so 96 DPI gives 1.0 and 120 DPI gives 1.25. It needs a
      /// window handle, so it is only valid once the handle exists, as it does in Load.
      /// </summary>
      public float scaleFactor()
      {
         using (Graphics g = Graphics.FromHwnd(Handle))
         {
            const float LOGICAL_DPI = 96.0f;
            return g.DpiX / LOGICAL_DPI;
         }
      }


      /// <summary>
      /// Attempt to connect database when form first displayed.
      /// </summary>
      private void MainForm_Shown(object sender, EventArgs e)
      {
         // Everything stays inert until a login succeeds. enableUserInput(true) in the completion
         // handler is what turns input back on.
         Enabled = false;
         leftPanel.Enabled = false;
         leftPanel.BackColor = SystemColors.Control;

         // False lets the worker try the saved server and credentials before any prompt appears.
         login(false);
      }


      /// <summary>
      /// Handle form closing event.
      /// </summary>
      private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         // With quickExit set, the user cancelled the connection editor, so the permission lookup
         // and shutdown saves are skipped.
         if (quickExit == false)
         {
            // See if user doesn't want to exit
            usergroup group;
            // A null group, such as for an unknown user, leaves exiting allowed. Only an explicit
            // canexitapplication of false blocks it.
            DB.getUserRecord(AppOptions.userName, out group);
            if ((group != null) && (group.canexitapplication == false))
            {
               Dialogs.error(Properties.Resources.err_NoPermissionToExitApp);
               // Cancelling keeps the window open, and none of the shutdown steps below run.
               e.Cancel = true;
            }
            else
            {
               // The timer is stopped and both handlers are unhooked before the updaters are
               // cancelled, so late notifications do not reach a closing form.
               checkIntercomDevicesTimer.Enabled = false;
               ActivityBackgroundUpdater.global.OnStatusChange -= notifyStatusChangeDelegate;
               DeviceBackgroundUpdater.global.OnDeviceStatusChange -= notifyDeviceStatusChangeMethod;
               // Geometry is saved only from a normal window without the maximised option.
               // Otherwise the full-screen bounds would overwrite the restore size, which
               // showUserOptionsDialog saves before maximising.
               if (WindowState == FormWindowState.Normal && !AppOptions.showMaximized)
               {
                  AppOptions.saveWindowLocation(Name, Location);
                  AppOptions.saveWindowSize(Name, Size);
               }

               // Called on every confirmed close, whether or not full-screen mode was used in this
               // session.
               WinFormsHelper.showWindowsTaskbar(true);

               // Open means both visible and wider than 0, matching how toggleInfoPanel closes the
               // panel.
               AppOptions.infoPanelOpen = infoPanel.Visible && infoPanel.Width > 0;
               // Saves infoPanelWidth, the last open width, rather than the current width. A
               // closed panel therefore reopens at its former size next run.
               AppOptions.saveSplitterPosition(this, infoPanel, infoPanelWidth);
               AppOptions.saveSplitterPosition(this, topicList);

               // Both global updaters are asked to stop. Their handlers were already removed
               // above.
               ActivityBackgroundUpdater.global.CancelAsync();
               DeviceBackgroundUpdater.global.CancelAsync();
            }
         }
      }


      /// <summary>
      /// Handle form closed event.
      /// </summary>
      private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
      {
         // Local options are saved on every close. System options are skipped after quickExit,
         // which only cancelling the connection editor sets.
         AppOptions.save();
         if (quickExit == false)
            SystemOptions.save();  // without the check, this will throw an unhandled exception
      }


      /// <summary>
      /// Called when an emergency alert is initiated.
      /// </summary>
      void global_OnEmergencyAlertInitiated(object sender, NotificationCentre.EmergencyAlertEventArgs args)
      {
         // Locking on the panel makes overlapping alert notifications add their panels one at a
         // time.
         lock (emergencyPanel)
         {
            addEmergencyPanel(args.processId, args.description);
         }
      }


      /// <summary>
      /// Called when database is changed.
      /// </summary>
      void global_OnDatabaseChange(object sender, NotificationCentre.DatabaseChangedEventArgs args)
      {
         // see if topics have changed (and reload them if they have)
         if ((args.tablesChanged & NotificationCentre.DBTable.InfoTopics) == NotificationCentre.DBTable.InfoTopics)
         {
            // Runs only when the InfoTopics bit is set in the tablesChanged flags; other table
            // changes leave the topic list alone.
            loadTopicList();
            showSelectedTopic();// because changing a topic through the Zone map moves the selected zone
         }
      }


      /// <summary>
      /// Called when a hotspot is selected in one of the maps. The switch waits until the map
      /// dialog has closed: Mono keeps this form disabled under a modal dialog, and PerformClick
      /// does nothing on a disabled button.
      /// </summary>
      void global_OnMapHotspotSelected(object sender, NotificationCentre.MapHotspotSelectedEventArgs args)
      {
         // BeginInvoke queues the switch on the message loop and returns at once.
         BeginInvoke((MethodInvoker)(() => showMapHotspotRecord(args)));
      }


      void showMapHotspotRecord(NotificationCentre.MapHotspotSelectedEventArgs args)
      {
         // switch to desired view and select hotspot
         if (args.kind == Hotspot.LinkKind.Device)
         {
            devicesBttn.PerformClick();
            // PerformClick runs devicesBttn_Click, which creates devicesView if needed, so
            // devicesView is set by the time a record is selected.
            devicesView.selectRecord(args.id, args.multiselect);
         }
         else if (args.kind == Hotspot.LinkKind.Zone)
         {
            zonesBttn.PerformClick();
            // zonesView is set up the same way, through zonesBttn's click handler.
            zonesView.selectRecord(args.id, args.multiselect);
         }
      }


      private void aboutItem_Click(object sender, EventArgs e)
      {
         // The using block disposes the About form once its modal dialog returns.
         using (AboutForm form = new AboutForm())
            form.ShowDialog(this);
      }


      private void logoutItem_Click(object sender, EventArgs e)
      {
         // The log entry is written while AppOptions.userName still holds the user's name.
         Logger.logInfo(Properties.Resources.log_UserLoggedOut, AppOptions.userName);

         logout();
      }


      private void exitItem_Click(object sender, EventArgs e)
      {
         // Close raises FormClosing, so the exit-permission check applies here too.
         Close();
      }


      private void optionsItem_Click(object sender, EventArgs e)
      {
         // Check devices
         string serveraddr;
         // Run before the options dialog opens. Both device arguments are passed as null.
         DB.areIntercomDevicesOK(null, null, out serveraddr);
         showUserOptionsDialog(false);
      }

      private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // False lets the user cancel this voluntary change, unlike the forced changes made at
         // login.
         promptForNewUserPassword(false, Properties.Resources.dlg_PleaseEnterNewPassword);
      }


      private void bellsBttn_Click(object sender, EventArgs e)
      {
         showBellsView();
      }


      private void emergencyAlertsBttn_Click(object sender, EventArgs e)
      {
         showEmergencyAlertsView();
      }


      private void intercomBttn_Click(object sender, EventArgs e)
      {
         showIntercomView();
      }


      private void paBttn_Click(object sender, EventArgs e)
      {
         showPAView();
      }


      private void controlBttn_Click(object sender, EventArgs e)
      {
         showControlView();
      }


      private void devicesBttn_Click(object sender, EventArgs e)
      {
         showDevicesView();
      }


      private void zonesBttn_Click(object sender, EventArgs e)
      {
         showZonesView();
      }


      private void systemOptionsBttn_Click(object sender, EventArgs e)
      {
         showSystemOptionsView();
      }


      private void diagnosticsBttn_Click(object sender, EventArgs e)
      {
         showDiagnosticsView();
      }


      private void activityBttn_Click(object sender, EventArgs e)
      {
         showActivityView();
      }


      private void templateViewBttn_Click(object sender, EventArgs e)
      {
         showScheduleView();
         // showScheduleView creates scheduleView if needed. The view then switches to its template
         // mode, while the calendar button picks month mode on the same instance.
         if (scheduleView != null)
            scheduleView.showTemplateView();
      }


      private void monthViewBttn_Click(object sender, EventArgs e)
      {
         showScheduleView();
         if (scheduleView != null)
            scheduleView.showMonthView();
      }


      /// <summary>
      /// Widths below 10 are snapped to fully closed. Only a positive width is remembered, so
      /// dragging to 6 closes the panel and keeps the previous width for reopening.
      /// </summary>
      private void infoSplitter_SplitterMoved(object sender, SplitterEventArgs e)
      {
         // Remember location only if not closed
         if (infoPanel.Width < 10) infoPanel.Width = 0;
         if (infoPanel.Width > 0) infoPanelWidth = infoPanel.Width;
      }


      private void topicList_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Each selection change reloads that topic's text from the database.
         showSelectedTopic();
      }


      private void topicViewer_LinkClicked(object sender, LinkClickedEventArgs e)
      {
         // The link text is handed to DialogHelpers.startProcess unchanged.
         DialogHelpers.startProcess(e.LinkText);
      }


      private void deviceOnlineStatusLabel_Click(object sender, EventArgs e)
      {
         // Status-bar labels act as shortcuts and take the same path as a sidebar click, so the
         // view is created if needed.
         devicesBttn.Focus();
         devicesBttn.PerformClick();
      }


      private void statusBarActivityClick(object sender, EventArgs e)
      {
         // All four activity counters share this handler and open the activity view.
         activityBttn.Focus();
         activityBttn.PerformClick();
      }


      private void audioToolsItem_Click(object sender, EventArgs e)
      {
         // Uses the same path as the existence check in Load. "-stayinfront" is passed when the
         // full-screen option is set, so the tool can stay above a full-screen console.
         string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) +
            "\\AudioTools.exe";
         string atargs = AppOptions.showMaximized ? "-stayinfront" : "";
         System.Diagnostics.Process.Start(path, atargs);
      }


      /// <summary>
      /// The tick interval is 600000 ms, which is 10 minutes.
      /// </summary>
      private void checkIntercomDevicesTimer_Tick(object sender, EventArgs e)
      {
         // Disable the timer in case this takes longer than the refresh rate
         checkIntercomDevicesTimer.Enabled = false;

         // The finally block re-enables the timer even if the check throws, so checking carries on
         // at the next interval.
         try
         {
            checkIntercomDevices();
         }
         finally
         {
            // Re-enable the timer now that we're done
            checkIntercomDevicesTimer.Enabled = true;
         }
      }


      private void audioSequencesToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // EditAudioSequencesForm is modal to this window and is disposed when the dialog returns.
         using (EditAudioSequencesForm form = new EditAudioSequencesForm())
         {
            form.ShowDialog(this);
         }
      }


      private void statusUpdateTimer_Tick(object sender, EventArgs e)
      {
      }


      /******** PRIVATE INTERFACE BEYOND HERE ********/


      public void login(bool mustPrompt)
      {
         // check DB connection & kick off the login process if necessary
         tryToOpenDatabaseConnection(mustPrompt);
      }


      /// <summary>
      /// Logout from DB and clean up before (possibly) allowing another login.
      /// </summary>
      private void logout()
      {
         ActivityBackgroundUpdater.global.OnStatusChange -= notifyStatusChangeDelegate;
         DeviceBackgroundUpdater.global.OnDeviceStatusChange -= notifyDeviceStatusChangeMethod;

         checkIntercomDevicesTimer.Enabled = false;

         closeAllViews();
         NotificationCentre.free();
         AppOptions.userPassword = "";
         AppOptions.currentServer = null;         // we don't want to automatically log back in

         Enabled = false;
         leftPanel.BackColor = SystemColors.Control;
         leftPanel.Enabled = false;

         Logger.close();      // close it before changing the logger parameters

         hideMessageNotification();

         DB.close();

         login(true);         

         showInitialView();
         updateUserStatusLabel();
      }


      /// <summary>
      /// Attempt to open connection using current settings.
      /// </summary>
      private void tryToOpenDatabaseConnection(bool mustPrompt)
      {
         // mustPrompt travels to the worker in boolValue. worker_OpenDatabase reads it there and
         // returns it to the completion handler through e.Result.
         BackgroundProcessData passData = new BackgroundProcessData();
         passData.boolValue = mustPrompt;

         BackgroundWorkerAdditions.setupAndRun
         (
            new BackgroundWorker(),
            worker_OpenDatabase,
            worker_OpenDatabaseCompleted,
            passData
         );

         // The progress dialog must be created here, because the worker waits until
         // ProgressForm.instance has a handle. On a failed login the completion handler calls
         // promptForConnectionDetails, which can call this method again, so retries nest.
         ProgressForm.showDialog(this);
      }

      /// <summary>
      /// Check that the database server and the Conductor server respond to a ping.
      /// </summary>
      private DBConnectionResult pingServer(AppOptions.ServerInfo server, ref ErrorInfo errors)
      {
         // The Ping is disposed when the block exits, on every path. Each Send waits up to 10000
         // ms, so an unreachable host costs up to 10 seconds per address.
         using( Ping pingSender = new Ping() )
         {
            try
            {
               PingReply reply = pingSender.Send(server.dbServerAddress, 10000);
               // Any reply status other than Success, such as TimedOut, fails with the status text
               // recorded in errors.
               if (reply.Status != IPStatus.Success)
               {
                  errors.Add(new ErrorItem
                     (ErrorCode.DB_ERROR,
                     "Cannot ping Conductor Database server: " + reply.Status.ToString()
                     ));
                  return DBConnectionResult.DBServerNotAvailable;
               }
               // An empty Conductor address means the database host serves both roles, the same
               // fallback the completion handler uses for Setup.address. An identical address is
               // not pinged twice.
               if (server.conductorServerAddress != "" && server.conductorServerAddress != server.dbServerAddress)
               { 
                  reply = pingSender.Send(server.conductorServerAddress, 10000);
                  if (reply.Status != IPStatus.Success)
                  {
                     errors.Add(new ErrorItem
                        (ErrorCode.DB_ERROR,
                        "Cannot ping Conductor server: " + reply.Status.ToString()
                        ));
                     return DBConnectionResult.ServerNotAvailable;
                  }
               }
            }
            catch (Exception ex)
            {
               // Exceptions such as an unresolvable host name are reported as UnknownError, with
               // the message and the exception both added to errors.
               errors.Add(new ErrorItem(ErrorCode.DB_ERROR, "Cannot ping Conductor server: " + ex.Message));
               errors.Add(new ErrorItem(ex));
               return DBConnectionResult.UnknownError;
            }
         }   
         return DBConnectionResult.OpenedOK;
      }


      /// <summary>
      /// Open DB connection in background.
      /// </summary>
      private void worker_OpenDatabase(object sender, DoWorkEventArgs e)
      {
         // Set before anything else, so the completion handler always gets passData back,
         // including on early returns and caught exceptions.
         BackgroundProcessData passData = (BackgroundProcessData)e.Argument;
         e.Result = passData;

         // wait for ProgressForm to appear
         while (!ProgressForm.instance.IsHandleCreated)
            System.Threading.Thread.Sleep(10);

         try
         {
            // check parameters are OK
            if (passData.boolValue || AppOptions.lastSelectedServer == "")
            {
               // no login attempted, or prompt forced -> prompt user for details
               passData.value = DBConnectionResult.InvalidParameters;
               // Ending the progress form closes the dialog that tryToOpenDatabaseConnection is
               // waiting on. The completion handler then maps InvalidParameters to the connection
               // prompt.
               ProgressForm.instance.end();
               return;
            }

            // Cleared first so that a server left over from an earlier login is never reused. The
            // first server whose name matches the last selection wins.
            AppOptions.currentServer = null;
            foreach(AppOptions.ServerInfo sv in AppOptions.servers)
            {
               if (sv.name == AppOptions.lastSelectedServer)
               {
                  AppOptions.currentServer = sv;
                  break;
               }
            }
            // The saved name may no longer match any configured server, for example after the
            // server list was edited. That is treated like missing parameters.
            if (AppOptions.currentServer == null)
            {
               // No server selected - prompt user for correct details
               passData.value = DBConnectionResult.InvalidParameters;
               ProgressForm.instance.end();
               return;
            }

            ProgressForm.instance.start(Properties.Resources.status_connectingToDatabase);

            ErrorInfo errorInfo = new ErrorInfo();
            // The ping runs before DB.open, so an unreachable host yields the specific
            // DBServerNotAvailable or ServerNotAvailable result rather than a generic open
            // failure.
            DBConnectionResult result = pingServer( AppOptions.currentServer, ref errorInfo );
            if (result != DBConnectionResult.OpenedOK)
            {
               ProgressForm.instance.end();
               passData.value = result;
               passData.errors = errorInfo;
               return;
               }
            // The inner finally ends the progress form even when DB.open throws. The exception
            // then reaches the catch blocks below, which turn its type into a result code.
            try
            {
               // attempt to open connection
               DB.open();
               passData.value = DBConnectionResult.OpenedOK;
            }
            finally
            {
               // show "Done" icon if ProgressForm appears
               ProgressForm.instance.end();  // Don't know why, but this throws an exception sometimes
            }

         }
         catch (InvalidDBArgsException ex) // hopefully we never actually see this
         {
            // Whichever catch matches first sets the result code and adds the exception to
            // passData.errors for the error dialog.
            passData.value = DBConnectionResult.InvalidParameters;
            passData.errors.add(ex);
         }
         catch (CouldntOpenDBException ex)
         {
            passData.value = DBConnectionResult.CouldNotOpen;
            passData.errors.add(ex);
         }
         catch (InvalidDBStructureException ex)
         {
            passData.value = DBConnectionResult.InvalidStructure;
            passData.errors.add(ex);
         }
         catch (ConductorDBException ex)
         {
            passData.value = DBConnectionResult.UnknownError;
            passData.errors.add(ex);
         }
         catch (Exception ex)
         {
            passData.value = DBConnectionResult.UnknownError;
            passData.errors.add(ex);
         }
      }


      /// <summary>
      /// Update "Logged-In" indication in StatusBar.
      /// </summary>
      private void worker_OpenDatabaseCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         // The completion handler gets back the same passData the worker filled in, including the
         // mustPrompt flag in boolValue.
         BackgroundProcessData passData = (BackgroundProcessData)e.Result;

         DBConnectionResult result = (DBConnectionResult)passData.value;
         switch (result)
         {
            // DB login has successfully handed off
            case DBConnectionResult.OpenedOK:

               // DB connected OK so make sure the logger will. Close it first
               // as this must be reopened in case the database has changed
               Logger.close();
               // The database connection has replaced the file log, and entries are tagged with
               // this console's IP address.
               Logger.logToDB("Console (" + IPAddressAdditions.ourIPAddress() + ")",
                  DB.connectionString,
                  SystemOptions.value(SysOptKeys.DebugLoggingEnabled, false)
               );

               AppOptions.save();
               // System options must be loaded before the debug flags and API settings below are
               // read.
               SystemOptions.load();    // but we need to load them to show the correct page!

               // Each debug category is switched on only when its system option is true, and both
               // default to off.
               Logger.enableDebugType( Logger.DebugType.Debug, SystemOptions.value( SysOptKeys.DebugLoggingEnabled, false ) );
               Logger.enableDebugType( Logger.DebugType.Discovery, SystemOptions.value( SysOptKeys.DiscoveryLoggingEnabled, false ) );

               Logger.logDebug("DB Connection: " + DB.connectionString);

               // Filled only by the userOKToLogin call below. They stay null on the prompt branch,
               // which never uses them.
               user currUser = null;
               usergroup currGroup = null;
               // Forced prompts and missing stored credentials both go to the connection editor,
               // even though the database opened.
               if (passData.boolValue || AppOptions.userName == "" || AppOptions.userPassword == "")
               {
                  // DB opened OK when no user & no password were supplied, or opened OK
                  // when prompt forced: therefore logging in is required
                  promptForConnectionDetails();
               }
               // AND validate user, which may also force login
               else if (!DB.userOKToLogin(AppOptions.userName, AppOptions.userPassword, out currUser, out currGroup))
               {
                  // Rejected credentials are logged and shown, then the connection editor opens
                  // again.
                  Logger.logInfo(Properties.Resources.log_UserNotAllowedAccess, AppOptions.userName);
                  Dialogs.error(Properties.Resources.err_LoginNotAllowed);
                  promptForConnectionDetails();
               }
               // login successful? congratulations!
               else  
               {
                  // Set up remote ServerInterface
                  if (AppOptions.currentServer.conductorServerAddress != "")
                     Setup.address = AppOptions.currentServer.conductorServerAddress;
                  else
                     Setup.address = AppOptions.currentServer.dbServerAddress;
                  // The port and URL rewrite mode come from the selected server's record and are
                  // cast to int for Setup.
                  Setup.port = (int)AppOptions.currentServer.conductorServerPort;
                  Setup.urlRewriteMode = (int)AppOptions.currentServer.urlRewriteMode;
                  // The API password is applied only when API security is enabled in system
                  // options, with an empty string as the default.
                  if (SystemOptions.value(SysOptKeys.APISecurityEnabled, false))
                     APIMessage.password = SystemOptions.value(SysOptKeys.APISecurityPassword, "");
                  // Both status subscriptions are made before input is enabled, so the status bar
                  // starts filling straight after login.
                  startBackgroundStatusChecker();

                  startDeviceStatusChecker();

                  enableUserInput(true);

                  Logger.logInfo(Properties.Resources.log_UserLoggedInToDB + AppOptions.userName);

                  updateUserStatusLabel();

                  // Check password expiry
                  if (currUser.mustchangepswd)
                  {
                     promptForNewUserPassword(true, Properties.Resources.dlg_MustChangePassword);
                  }
                  else if ((currUser.passwordexpirydate < DateTime.Today) && (currUser.passwordexpirydate > DateTime.MinValue))
                  {
                     promptForNewUserPassword(true, Properties.Resources.dlg_PasswordExpiredMustChange);
                  }

                  // Applied after any password prompt and before showInitialView, which clicks the
                  // first button this makes visible.
                  setUIForUserPermissions(currUser);

                  // These group flags are copied to AppOptions for other code to read.
                  // addEmergencyPanel, for example, passes canStopActivity to each alert panel.
                  AppOptions.showMapsButton         = currGroup.canaccessmapsview;
                  AppOptions.showInfoButton         = currGroup.canaccessinfoview;
                  AppOptions.canStopActivity        = currGroup.canstopactivity;
                  AppOptions.canChangeSystemOptions = currGroup.canchangesystemoptions;

                  // notes on maps
                  loadTopicList();
                  // Selects and shows the first topic only when topics exist and nothing is
                  // selected yet.
                  if ((topicList.Items.Count > 0) && (topicList.SelectedItem == null))
                  {
                     topicList.SelectedIndex = 0;
                     showSelectedTopic();
                  }

                  // Check intercom devices and update icon/status appropriately
                  checkIntercomDevices();
                  checkIntercomDevicesTimer.Enabled = true;
                  statusUpdateTimer.Enabled = true;

                  // Opens the first view the user's permissions allow.
                  showInitialView();
               }
               break;

            // DB could not be opened
            case DBConnectionResult.CouldNotOpen:
               // Each failure shows its errors and reopens the connection editor. Cancelling that
               // editor exits the application.
               Dialogs.error(Properties.Resources.err_databaseInvalidPleaseConfigure, passData.errors);
               promptForConnectionDetails();
               break;

            // DB params were invalid
            case DBConnectionResult.InvalidParameters:
               // Missing or forced parameters open the editor with no error message.
               promptForConnectionDetails();
               break;

            // Device reported that it could not be contacted (via TCP/IP)
            case DBConnectionResult.DBServerNotAvailable:
               Dialogs.error(Properties.Resources.err_DBServerNotAvailable, passData.errors);
               promptForConnectionDetails();
               break;

            // Device reported that it could not be contacted (via TCP/IP)
            case DBConnectionResult.ServerNotAvailable:
               Dialogs.error(Properties.Resources.err_ServerNotAvailable, passData.errors);
               promptForConnectionDetails();
               break;

            // DB structure was invalid
            case DBConnectionResult.InvalidStructure:
               string msg = Properties.Resources.err_DatabaseInvalidStructure;
               // The first error's message is appended to the structure error text, so the dialog
               // names the specific problem.
               if (passData.errors.Count > 0)
                  msg += passData.errors[0].message;
               Dialogs.error(msg, passData.errors);
               promptForConnectionDetails();
               break;

            // unknown/other
            case DBConnectionResult.UnknownError:
            // The default case sends any other result value through the same path as UnknownError.
            default:
               Dialogs.error(Properties.Resources.err_databaseUnknownConnectionError, passData.errors);
               promptForConnectionDetails();
               break;
         }
      }


      /// <summary>
      /// Allow user to enter connection details
      /// </summary>
      private void promptForConnectionDetails()
      {
         using (ConnectionEditorForm form = new ConnectionEditorForm())
         {
            // OK retries with the new settings; tryToOpenDatabaseConnection shows a fresh progress
            // dialog.
            if (form.ShowDialog(this) == DialogResult.OK)
               // try again with the data they just entered
               tryToOpenDatabaseConnection( false );
            else
            {
               // quickExit is set before Application.Exit so the closing handlers skip the
               // permission lookup and the saves that need a database.
               quickExit = true;
               Application.Exit();
            }
         }
      }


      /// <summary>
      /// Enable or disable user input.
      /// </summary>
      private void enableUserInput(bool enable)
      {
         // Enabling turns on the whole form, but disabling leaves the form enabled and blocks only
         // the sidebar and the current view. The menus stay usable while the disconnect notice is
         // up.
         if (enable)
            Enabled = enable;
         leftPanel.BackColor = enable ? SystemColors.Window : SystemColors.Control;
         // Each sidebar child is toggled as well as the panel itself, so the buttons take on the
         // disabled look.
         foreach (Control ctrl in leftPanel.Controls)
            ctrl.Enabled = enable;
         // Only the current view's direct child controls are toggled. Other views are stacked
         // behind it and cannot be reached.
         if (lastSelectedViewItem != null)
            foreach (Control ctrl in lastSelectedViewItem.Controls)
               ctrl.Enabled = enable;

         leftPanel.Enabled = enable;
      }


      /// <summary>
      /// Checks that the window's position and size are currently acceptable, and corrects them
      /// if they are not.
      /// </summary>
      private void ensureWindowOnScreen(ref Point loc, ref Size size)
      {
         // look for screen that the form appears in
         int which = -1;
         // Finds the first screen whose working area contains the window's top-left corner,
         // counting the edges as inside.
         Screen[] screens = Screen.AllScreens;
         for (int n = 0; n < screens.Count(); n++)
         {
            Rectangle bounds = screens[n].WorkingArea;
            if (loc.X < bounds.Left || loc.X > bounds.Right || loc.Y < bounds.Top || loc.Y > bounds.Bottom)
               continue;   // not this screen

            // found form's screen
            which = n;

            // Corrects in order: first move the window to the left or top edge, then shrink it
            // only if it is still too big. For example, with an area of 0–1920, X=1500 and width
            // 800 moves to X=0, while width 2500 also shrinks to 1920.
            if (loc.X + size.Width > bounds.Right)
               loc.X = bounds.Left;
            if (loc.Y + size.Height > bounds.Bottom)
               loc.Y = bounds.Top;
            if (loc.X + size.Width > bounds.Right)
               size.Width = bounds.Width;
            // Height fits, so the search ends with the size unchanged.
            if (loc.Y + size.Height <= bounds.Bottom)
               break;

            // Still taller than the working area after moving to the top, so the window takes the
            // full working-area height.
            size.Height = bounds.Height;
            break;
         }
         // screen not found
         if (which == -1)
         {
            // just use primary screen
            loc = screens[0].WorkingArea.Location;
            size = screens[0].WorkingArea.Size;
         }
      }


      /// <summary>
      /// Show the user diagnostics view.
      /// </summary>
      private void showDiagnosticsView()
      {
         // Created once and docked to fill contentPanel, where all views are stacked. BringToFront
         // chooses the visible one, so switching views never rebuilds them.
         if (diagnosticsView == null)
         {
            diagnosticsView = new DiagView();
            diagnosticsView.Parent = contentPanel;
            diagnosticsView.Dock = DockStyle.Fill;
         }
         diagnosticsView.BringToFront();
         diagnosticsView.Focus();
         // Called on every show, not just the first, so the diagnostics view can react each time
         // it appears.
         diagnosticsView.shown();

         lastSelectedViewItem = diagnosticsView;
      }


      /// <summary>
      /// Show the user system options view.
      /// </summary>
      private void showSystemOptionsView()
      {
         if (systemOptionsView == null)
         {
            systemOptionsView = new SystemOptionsView();
            // The views share the form's 32-pixel image list rather than loading their own.
            systemOptionsView.setGlobalImages(global32ImageList);
            systemOptionsView.Parent = contentPanel;
            systemOptionsView.Dock = DockStyle.Fill;
         }
         systemOptionsView.BringToFront();
         systemOptionsView.Focus();

         lastSelectedViewItem = systemOptionsView;
      }


      /// <summary>
      /// Show the schedule user view.
      /// </summary>
      private void showScheduleView()
      {
         if (scheduleView == null)
         {
            scheduleView = new ScheduleView();
            scheduleView.Parent = contentPanel;
            scheduleView.Dock = DockStyle.Fill;
         }
         scheduleView.BringToFront();
         scheduleView.Focus();

         lastSelectedViewItem = scheduleView;
      }


      /// <summary>
      /// Show the zones view.
      /// </summary>
      private void showZonesView()
      {
         if (zonesView == null)
         {
            zonesView = new ZonesView();
            zonesView.Parent = contentPanel;
            zonesView.Dock = DockStyle.Fill;
         }
         zonesView.BringToFront();
         zonesView.Focus();

         lastSelectedViewItem = zonesView;
      }


      /// <summary>
      /// Return true if a particular view is top object in contentPanel zorder.
      /// </summary>
      private bool isTopOfZOrder(Control view)
      {
         // In WinForms, child index 0 is the top of the z-order, and BringToFront moves a control
         // there. A null view or one with no parent counts as not on top.
         return ((view != null) && (view.Parent != null) && (view.Parent.Controls.GetChildIndex(view) == 0));
      }


      /// <summary>
      /// Show the bells user view.
      /// </summary>
      private void showBellsView()
      {
         if (bellsView == null)
         {
            bellsView = new BellsView(ButtonKind.BellsAndAlarms);
            bellsView.setGlobalImages(global32ImageList);
            bellsView.Parent = contentPanel;
            bellsView.Dock = DockStyle.Fill;
         }
         // Clicking the button of the view already on top keeps its current tab. A new view added
         // to an empty contentPanel is already at index 0, so it skips the tab reset.
         if (!isTopOfZOrder(bellsView))    // only change to first tab when re-showing
            bellsView.changeToFirstTab();
         bellsView.BringToFront();
         bellsView.Focus();

         lastSelectedViewItem = bellsView;
      }


      /// <summary>
      /// Show the emergency alerts user view.
      /// </summary>
      private void showEmergencyAlertsView()
      {
         if (emergencyAlertsView == null)
         {
            emergencyAlertsView = new BellsView(ButtonKind.EmergencyAlerts);
            emergencyAlertsView.setGlobalImages(global32ImageList);
            emergencyAlertsView.Parent = contentPanel;
            emergencyAlertsView.Dock = DockStyle.Fill;
         }
         if (!isTopOfZOrder(emergencyAlertsView))    // only change to first tab when re-showing
            emergencyAlertsView.changeToFirstTab();
         emergencyAlertsView.BringToFront();
         emergencyAlertsView.Focus();

         lastSelectedViewItem = emergencyAlertsView;
      }


      /// <summary>
      /// Show the P.A. user view.
      /// </summary>
      private void showPAView()
      {
         if (paView == null)
         {
            paView = new PAView();
            paView.setGlobalImages(global32ImageList);
            paView.Parent = contentPanel;
            paView.Dock = DockStyle.Fill;
         }
         if (!isTopOfZOrder(paView))    // only change to first tab when re-showing
            paView.changeToFirstTab();
         paView.BringToFront();
         paView.Focus();

         lastSelectedViewItem = paView;
      }


      /// <summary>
      /// Show the Control user view.
      /// </summary>
      private void showControlView()
      {
         if (controlView == null)
         {
            controlView = new BellsView(ButtonKind.Control);
            controlView.setGlobalImages(global32ImageList);
            controlView.Parent = contentPanel;
            controlView.Dock = DockStyle.Fill;
         }
         if (!isTopOfZOrder(controlView))    // only change to first tab when re-showing
            controlView.changeToFirstTab();
         controlView.BringToFront();
         controlView.Focus();

         lastSelectedViewItem = controlView;
      }


      /// <summary>
      /// Show the intercom user view.
      /// </summary>
      private void showIntercomView()
      {
         if (intercomView == null)
         {
             intercomView = new IntercomView();
             intercomView.Parent = contentPanel;
            intercomView.Dock = DockStyle.Fill;
         }
         intercomView.BringToFront();
         intercomView.Focus();

         // The device list is refreshed on every show, so the intercom view reflects the current
         // devices.
         intercomView.refreshDeviceList();

         lastSelectedViewItem = intercomView;
      }


      /// <summary>
      /// Show the devices user view.
      /// </summary>
      private void showDevicesView()
      {
         if (devicesView == null)
         {
            devicesView = new DevicesView();
            devicesView.Parent = contentPanel;
            devicesView.Dock = DockStyle.Fill;
         }
         devicesView.BringToFront();
         devicesView.Focus();

         lastSelectedViewItem = devicesView;
      }


      /// <summary>
      /// Show the activity user view.
      /// </summary>
      private void showActivityView()
      {
         if (activityView == null)
         {
            activityView = new ActivityView();
            activityView.Parent = contentPanel;
            activityView.Dock = DockStyle.Fill;
         }
         activityView.BringToFront();
         activityView.Focus();

         lastSelectedViewItem = activityView;

         // When resuming it's useful to know what's going on straight away
         ActivityBackgroundUpdater.forceStatusUpdate();
      }


      /// <summary>
      /// Display the username or lack of username in the statusStrip.
      /// </summary>
      void updateUserStatusLabel()
      {
         // An empty user name shows the "no user" text. The tooltip gives the machine's IP address
         // and host name, separated by "\r".
         if (AppOptions.userName == "")
            statusLabel.Text = Properties.Resources.status_NoUserLoggedIn;
         else
            statusLabel.Text = "User: " + AppOptions.userName;
         statusLabel.ToolTipText = "IP Address: " + IPAddressAdditions.ourIPAddress() + "\r" +
            "Computer Name: " + System.Net.Dns.GetHostName();
      }


      /// <summary>
      /// Show the User Options dialog.
      /// </summary>
      private void showUserOptionsDialog(bool showITCDevicePageOnOpen)
      {
         // Suspend device checking while options dialog is open - no need for this and
         // screws up threads touching the same device if server is on the local machine
         bool wasRunning = checkIntercomDevicesTimer.Enabled;
         // The previous timer state is saved and restored in the finally block, so a timer that
         // was off stays off.
         checkIntercomDevicesTimer.Enabled = false;

         statusUpdateTimer.Enabled = true;

         // Hide the modeless messages during connection test
         hideMessageNotification();

         try
         {
            using (OptionsForm form = new OptionsForm())
            {
               // The maximised option is captured before the dialog opens, so a change to it can
               // be detected afterwards.
               bool wasMax = AppOptions.showMaximized;

               if (showITCDevicePageOnOpen)
                  form.changeToITCDevicePage();

               if (form.ShowDialog(this) == DialogResult.OK)
               {
                  // Other listeners are told the local options may have changed, but only when the
                  // dialog returns OK.
                  NotificationCentre.global.localOptionsChanged();

                  if (AppOptions.showMaximized != wasMax)
                  {
                     // maximise/restore window, recalculating actual location & size
                     if (AppOptions.showMaximized)
                     {
                        // The normal-window geometry is saved before going full screen, so a later
                        // restore returns to it.
                        if (WindowState == FormWindowState.Normal)
                        {
                           AppOptions.saveWindowLocation(Name, Location);
                           AppOptions.saveWindowSize(Name, Size);
                        }
                        WinFormsHelper.goFullScreenWindow(this);
                     }
                     else
                     {
                        // The restore reads the saved geometry back and re-checks it against the
                        // current screens before ending full screen.
                        Point loc = AppOptions.windowLocation(Name, Location);
                        Size size = AppOptions.windowSize(Name, Size);
                        ensureWindowOnScreen(ref loc, ref size);
                        WinFormsHelper.endFullScreenWindow(this, loc, size);
                     }
                  }
               }
            }
         }
         finally
         {
            checkIntercomDevicesTimer.Enabled = wasRunning;
         }
      }


      /// <summary>
      /// Display the PromptForNewUserPassword dialog.
      /// </summary>
      private void promptForNewUserPassword(bool changeRequired, string message)
      {
         using (EditPasswordForm form = new EditPasswordForm())
         {
            form.changeRequired = changeRequired;
            form.message = message;
            // The new password is sent to the database only when the dialog returns OK. The log
            // entry is written before that update, whatever its outcome.
            if (form.ShowDialog(this, AppOptions.userName, true) == DialogResult.OK)
            {
               Logger.logInfo(Properties.Resources.log_UserChangedPassword, AppOptions.userName);
               // On failure the error details come from DB.lastException. On success the stored
               // password is updated to match the database.
               if (!DB.setUserPassword(AppOptions.userName, form.password))
               {
                  MessageDetailForm.ShowError
                        (
                        Properties.Resources.err_PasswordCouldNotBeChanged,
                        DB.lastException.Message,
                        new ErrorInfo(DB.lastException)
                        );
               }
               else
                  AppOptions.userPassword = form.password;
            }
         }
      }

      /// <summary>
      /// Each button follows one group flag. Each heading is shown when any of the listed buttons
      /// under it is visible.
      /// </summary>
      private void setUIForUserPermissions(user currUser)
      {
         // Tasks
         bellsBttn.Visible = currUser.usergroup.canusebells;
         emergencyAlertsBttn.Visible = currUser.usergroup.canuseemergencyalerts;
         intercomBttn.Visible = currUser.usergroup.canuseintercom;
         paBttn.Visible = currUser.usergroup.canusepa;
         controlBttn.Visible = currUser.usergroup.canusecontrols;
         tasksHeadingLabel.Visible = bellsBttn.Visible || emergencyAlertsBttn.Visible || intercomBttn.Visible || paBttn.Visible;

         // Configuration
         devicesBttn.Visible = currUser.usergroup.canmanagedevices;
         zonesBttn.Visible = currUser.usergroup.canmanagezones;
         templateViewBttn.Visible = currUser.usergroup.canmanageschedule;
         monthViewBttn.Visible = currUser.usergroup.canmanageschedule;
         configurationHeadingLabel.Visible = devicesBttn.Visible || zonesBttn.Visible || templateViewBttn.Visible;

         // Tools
         systemOptionsBttn.Visible = currUser.usergroup.canchangesystemoptions;
         diagnosticsBttn.Visible = currUser.usergroup.canaccessdiagnostics;
         toolsHeadingLabel.Visible = systemOptionsBttn.Visible || diagnosticsBttn.Visible;

         // File menu
         optionsItem.Enabled = currUser.usergroup.canchangesystemoptions;
         // Disabling Exit matches the canexitapplication check in FormClosing, which also blocks
         // other ways of closing.
         exitItem.Enabled = currUser.usergroup.canexitapplication;

         // Audio tools menu
         audioToolsItem.Enabled = currUser.usergroup.canmanageaudio;
         audioSequencesItem.Enabled = currUser.usergroup.canmanageaudio;
      }

      /// <summary>
      /// Find first available view, and auto-select for initial display.
      /// </summary>
      private void showInitialView()
      {
         // recurse controls backwards (to get them in the right order)
         for (int i = leftPanel.Controls.Count - 1; i >=  0; i--)
         {
            // Buttons are docked Top, so the control with the highest index sits at the top of the
            // panel. Walking backwards visits them top to bottom, and heading labels are skipped
            // by the type test. If bells is hidden, for example, alerts opens. If no button is
            // visible, nothing opens.
            Control ctrl = leftPanel.Controls[i];
            if ((ctrl is CGradientBttn) && ctrl.Visible)
            {
               (ctrl as CGradientBttn).PerformClick();
               break;
            }
         }
      }


      /// <summary>
      /// Kick off the producer thread.
      /// </summary>
      private void startBackgroundStatusChecker()
      {
         // The delegate is stored so logout and close can remove this same handler.
         ActivityBackgroundUpdater act = ActivityBackgroundUpdater.global;
         notifyStatusChangeDelegate = new ActivityBackgroundUpdater.StatusChangeEventHandler(act_OnStatusChange);
         act.OnStatusChange += notifyStatusChangeDelegate;
      }


      private void act_OnStatusChange(Status status)
      {
         // Only calls from another thread are forwarded, and only once statusBar has a handle.
         // Invoke blocks the updater thread until the UI thread has handled the status.
         if (statusBar.IsHandleCreated && statusBar.InvokeRequired)
         {
            OnStatusChangeDelegate d = new OnStatusChangeDelegate(OnStatusChange);
            statusBar.Invoke(d, new object[] { status });
         }
      }


      private delegate void OnStatusChangeDelegate(Status status);


      /// <summary>
      /// UI thread handler for updating background thread status.
      /// </summary>
      private void OnStatusChange(Status status)
      {
         // A null status or any error code takes the disconnected branch.
         if (status != null && status.errorCode == APIMessage.ErrorCodes.Success)
         {
            serverConnected = true;
            // Acts only when the day count changes. A non-negative count opens the licence notice,
            // and -1 does not.
            if (licenseExpireCnt != status.expirationDays)
            {
               licenseExpireCnt = status.expirationDays;
               if (licenseExpireCnt >= 0)
                  showMessageNotification(MessageType.LicenseWarning);
            }

            // reinstate UI if it was blocked previously; a status that was already on its way at
            // logout (currentServer cleared) leaves the window locked for the next login
            if (!leftPanel.Enabled && AppOptions.currentServer != null)
            {
               enableUserInput(true);
               hideMessageNotification();
            }

            // Each counter label shows the raw count from the server status.
            bellsStatusLabel.Text = "Bells: " + status.bellsRinging;
            pasStatusLabel.Text = "P.A's: " + status.pasActive;
            intercomsStatusLabel.Text = "Intercoms: " + status.intercomsActive;
            actionsStatusLabel.Text = "Actions: " + status.actions.Count;

            connectionStatusLabel.Text = status.serverTime.ToShortTimeString();
            connectionStatusLabel.Image = Properties.Resources.device_online;
            // DateTime.MinValue means the server sent no time, so the tooltip is cleared.
            if (status.serverTime != DateTime.MinValue)
               connectionStatusLabel.ToolTipText = "Server Time: " + status.serverTime;
            else
               connectionStatusLabel.ToolTipText = "";
         }
         else
         {
            // "..." replaces each counter while the server is unreachable.
            bellsStatusLabel.Text = "...";
            pasStatusLabel.Text = "...";
            intercomsStatusLabel.Text = "...";
            actionsStatusLabel.Text = "...";

            connectionStatusLabel.Text = Properties.Resources.status_NoServerConnection;
            connectionStatusLabel.Image = Properties.Resources.device_offline;

            // Input is blocked and the notice shown only when the user has turned the disconnect
            // notice on.
            if (AppOptions.showDisconnectNotice)
            {
               enableUserInput(false);
               showMessageNotification(MessageType.Disconnect);
            }

            activityBttn.ShowOverlay = false;
            serverConnected = false;
         }

         // A null status stops here. A non-null status with an error code still goes on to the
         // overlay and view updates below.
         if (status == null)
            return;

         // For example, 2 sessions plus 1 action shows an overlay of "3" on the activity button,
         // and 0 hides it.
         int actCount = status.sessions.Count + status.actions.Count;
         activityBttn.ShowOverlay = (actCount > 0);
         activityBttn.OverlayText = actCount.ToString();

         //Alert active/refreshed views
         if (activityView != null)
            activityView.updateView(status);
         if (controlView != null)
            controlView.updateButtonsForActivity(status);

         // This runs on the UI thread through statusBar.Invoke, so the direct call is normally
         // taken. The catch block covers an Invoke made while the form is closing.
         if (!this.Disposing)
         {
            if (this.InvokeRequired)
            {
               try
               {
                  emergencyPanelUpdateCallback d = new emergencyPanelUpdateCallback(updateEmergencyAlertView);
                  this.Invoke(d, new object[] { status });
               }
               catch 
               {
                  // This goes off when the form is closed, ignore it
                  Solmevo.Utility.Logger.logDebug("Exception in OnStatusChange() in MainForm.cs");
               }
            }
            else
            {
               updateEmergencyAlertView(status);
            }
         }

      }

      private delegate void emergencyPanelUpdateCallback(Status status);


      /// <summary>
      /// Kick off the producer thread.
      /// </summary>
      private void startDeviceStatusChecker()
      {
         // The delegate is stored for the same reason as the activity subscription.
         DeviceBackgroundUpdater devupd = DeviceBackgroundUpdater.global;
         notifyDeviceStatusChangeDelegate = new DeviceBackgroundUpdater.DeviceStatusChangeEventHandler(notifyDeviceStatusChangeMethod);
         devupd.OnDeviceStatusChange += notifyDeviceStatusChangeDelegate;
      }


      /// <summary>
      /// Method to be called BY THE DEVICE STATUS UPDATER.
      /// </summary>
      private void notifyDeviceStatusChangeMethod(
         APIMessage.ErrorCodes errorCode,
         GetDeviceListCommand.DeviceInfoList deviceList,
         int numOffline
         )
      {
         // The online count comes from the updater's list, while the total comes from the
         // database. For example, a list of 10 with 2 offline and 12 devices in the database shows
         // "8/12".
         if (errorCode == APIMessage.ErrorCodes.Success)
         {
            long total = DB.deviceCount();
            long online = deviceList.Count - numOffline;
            // The label is set directly on the UI thread. From any other thread the update is
            // marshalled through statusBar.Invoke.
            if (!statusBar.InvokeRequired)
               deviceOnlineStatusLabel.Text = online + "/" + total;
            else
            {
               DeviceCountUpdateDelegate d = new DeviceCountUpdateDelegate(DeviceCountUpdate);
               statusBar.Invoke(d, new object[] { online, total });
            }

            if (devicesView != null)
               devicesView.updateDeviceStatus(deviceList);

            if (intercomView != null)
               intercomView.updateDeviceStatus(deviceList);
         }
         else
         {
            if (!statusBar.InvokeRequired)
               deviceOnlineStatusLabel.Text = "--/--";
            else
            {
               DeviceCountUpdateDelegate d = new DeviceCountUpdateDelegate(DeviceCountUpdate);
               // -1 marks "no data", which DeviceCountUpdate turns into "--/--".
               statusBar.Invoke(d, new object[] { -1, -1 });
            }
         }
      }

      private delegate void DeviceCountUpdateDelegate(long online, long total);

      private void DeviceCountUpdate(long online, long total)
      {
         // Only online is tested for the -1 marker. Both values are sent as -1 together.
         if (online == -1)
            deviceOnlineStatusLabel.Text = "--/--";
         else
            deviceOnlineStatusLabel.Text = online + "/" + total;
      }


      /// <summary>
      /// Close all open forms except ones we need to stay open.
      /// </summary>
      public static void closeAllForms()
      {
         // The loop runs backwards because closing a form removes it from Application.OpenForms.
         // Forms are kept by their Name property, which must stay "MainForm" or
         // "ConnectionEditorForm" for them to survive.
         for (int i = Application.OpenForms.Count - 1; i >= 0; --i)
         {
            Form form = Application.OpenForms[i];
            if ((form.Name != "MainForm") && (form.Name != "ConnectionEditorForm"))
               form.Close();
         }
      }


      /// <summary>
      /// Release all "main" view objects (which contain lots of controls etc).
      /// </summary>
      private void closeAllViews()
      {
         // Each field is reset to null after disposal, so the next login rebuilds the views from
         // scratch.
         closeView(bellsView);      bellsView = null;
         closeView(diagnosticsView);   diagnosticsView = null;
         closeView(systemOptionsView);      systemOptionsView = null;
         closeView(scheduleView);   scheduleView = null;
         closeView(zonesView);      zonesView = null;
         closeView(emergencyAlertsView); emergencyAlertsView = null;
         closeView(paView);         paView = null;
         closeView(controlView);         controlView = null;
         closeView(intercomView);   intercomView = null;
         closeView(devicesView);    devicesView = null;
         closeView(activityView);   activityView = null;
      }


      /// <summary>
      /// Safely release a View object.
      /// </summary>
      private void closeView(BaseView view)
      {
         // A view that was never created is null and is skipped. Otherwise it is hidden, then
         // disposed.
         if (view != null)
         {
            view.Hide();
            view.Dispose();
         }
      }


      /// <summary>
      /// Add an emergency warning panel to the top of the form.
      /// </summary>
      private void addEmergencyPanel(long processId, string description)
      {
         // The height is chosen from the count before the add. One panel gives h, two give 2h, and
         // three or more give 2.5h with AutoScroll for the rest; for example, h=40 gives 40, 80,
         // 100.
         int oldCount = emergencyPanel.Controls.Count;
         // The flag stays set through the DoEvents pump in the finally block, so a status
         // processed during the pump cannot delete panels mid-add.
         addingEmergencyPanel = true;
         // Layout is suspended while the panel is added and the height set, then resumed in the
         // finally block.
         emergencyPanel.SuspendLayout();
         try
         {
            // add panel
            CEmergencyAlertPanel panel = new CEmergencyAlertPanel(processId, description, AppOptions.canStopActivity);
            // Dock Top stacks each new alert panel inside emergencyPanel.
            panel.Parent = emergencyPanel;
            panel.Dock = DockStyle.Top;
            if (oldCount == 0)
               emergencyPanel.Height = panel.Height;
            else if (oldCount == 1)
               emergencyPanel.Height = panel.Height * 2;
            else      // oldCount > 1
               emergencyPanel.Height = panel.Height * 2 + panel.Height / 2;
            emergencyPanel.Visible = true;
         }
         finally
         {
            emergencyPanel.ResumeLayout();
            // Pumps pending messages so the new alert paints at once, while addingEmergencyPanel
            // still guards against deletion.
            Application.DoEvents();
            addingEmergencyPanel = false;
         }
      }


      /// <summary>
      /// Remove emergency warning panels whose actions are no longer active.
      /// </summary>
      private void updateEmergencyAlertView(Status status)
      {
         // only delete panels if we didn't just add a new one
         if (!addingEmergencyPanel)
         {
            // only process if we had at least one panel
            if (emergencyPanel.Visible)
            {
               // see if any panels need deleting
               List<CEmergencyAlertPanel> toDelete = new List<CEmergencyAlertPanel>();

               // Panels to delete are collected first, because disposing a control removes it from
               // the Controls collection being enumerated.
               foreach (Control ctrl in emergencyPanel.Controls)
               {
                   if (ctrl is CEmergencyAlertPanel)
                   {
                      bool stillActive = false;
                      // A panel stays while its processId matches the id of any action in the
                      // latest status.
                      foreach (Status.ActionInfo actinfo in status.actions)
                      {
                         if (actinfo.id == ((ctrl as CEmergencyAlertPanel).processId))
                         {
                            stillActive = true;
                            break;
                         }
                      }
                      if (!stillActive)
                         toDelete.Add(ctrl as CEmergencyAlertPanel);
                   }
               }
               // delete any panels whose action was no longer there
               for (int i = toDelete.Count - 1; i >= 0; i--)
               {
                  // Disposing each collected panel removes it from emergencyPanel.Controls.
                  CEmergencyAlertPanel panel = toDelete[i];
                  panel.Hide();
                  panel.Dispose();
               }

               // if we have no actions left, hide panel
               if (emergencyPanel.Controls.Count < 1)
                  emergencyPanel.Visible = false;
               else
               {
                  // just recalculate the height of "emergencyPanel" (they should all be the same anyhow)
                  Control ctrl = emergencyPanel.Controls[0];
                  // The same height rule as addEmergencyPanel, applied to the remaining count.
                  if (emergencyPanel.Controls.Count == 1)
                     emergencyPanel.Height = ctrl.Height;
                  else if (emergencyPanel.Controls.Count == 2)
                     emergencyPanel.Height = ctrl.Height * 2;
                  else
                     emergencyPanel.Height = ctrl.Height * 2 + ctrl.Height / 2;
               }
            }
         }
      }


      /// <summary>
      /// Load a list of info topics.
      /// </summary>
      private void loadTopicList()
      {
         // The selected topic's id is recorded before the list is rebuilt, so the same topic can
         // be selected again afterwards.
         List<RecordData> topics = DB.loadTopics();

         long currsel;
         if (topicList.SelectedItem != null)
            currsel = (topicList.SelectedItem as RecordData).id;
         else
            currsel = -1;

         topicList.Items.Clear();
         topicList.Items.AddRange( topics.ToArray() );

         // A previous selection is restored by matching id. If its topic is gone, nothing is
         // selected. The empty-list case also goes through the loop, which avoids setting
         // SelectedIndex 0 on an empty list; otherwise the first topic is chosen.
         if ((currsel >= 0) || (topicList.Items.Count == 0))
         {
            foreach (object item in topicList.Items)
               if ((item as RecordData).id == currsel)
                  topicList.SelectedItem = item;
         }
         else
           topicList.SelectedIndex = 0;
      }


      /// <summary>
      /// Show text of the selected info topic.
      /// </summary>
      private void showSelectedTopic()
      {
         if (topicList.SelectedItem != null)
         {
            // The stored text is assigned as RTF. The RichTextBox Rtf setter rejects text that is
            // not valid RTF with an ArgumentException.
            string text = DB.loadTopicText((topicList.SelectedItem as RecordData).id);
            topicViewer.Rtf = text;
         }
      }


      /// <summary>
      /// Selects which notice showMessageNotification fills in.
      /// </summary>
      enum MessageType { Disconnect, LicenseWarning };
      /// <summary>
      /// Cause ModelessMessageForm to appear.
      /// </summary>
      private void showMessageNotification(MessageType msg)
      {
         // Only one notice exists at a time. A new request while one is open is ignored; one the
         // user has closed no longer counts.
         if (modelessMessageForm == null || modelessMessageForm.IsDisposed)
         {
            modelessMessageForm = new ModelessMessageForm();
            // A licence count of 0 uses the lapsing text, and 1 to 30 uses the countdown. For
            // example, 12 formats the countdown with 12.
            if (msg == MessageType.LicenseWarning)
            {
               if (licenseExpireCnt <= 30)
               {
                  string warning;
                  if (licenseExpireCnt == 0)
                     warning = Properties.Resources.warn_LicenseLapsing;
                  else
                     warning = string.Format(Properties.Resources.warn_LicenseCountdown, licenseExpireCnt);
                  modelessMessageForm.Text = Properties.Resources.cap_LicenseWarning;
                  modelessMessageForm.boxImage = Properties.Resources.warn48;
                  modelessMessageForm.labelText = warning;
               }
            }
            else
            {
               modelessMessageForm.Text = Properties.Resources.cap_ConnectionError;
               modelessMessageForm.boxImage = Properties.Resources.error48;
               modelessMessageForm.labelText = Properties.Resources.err_NoServerConnection;
            }

            // Shown without an owner.
            modelessMessageForm.Show(null);
         }
      }


      /// <summary>
      /// Cause ModelessMessageForm to disappear.
      /// </summary>
      private void hideMessageNotification()
      {
         if (modelessMessageForm != null)
         {
            // Nulling the field lets the next showMessageNotification create a new notice.
            modelessMessageForm.Close();
            modelessMessageForm = null;
         }
      }

      /// <summary>
      /// Checks connected intercoms are OK.
      /// </summary>
      private void checkIntercomDevices()
      {
      }
   }
}
