/*
 * Holds one shared instance, created on first access to global, through which windows publish
 * changes to the database, local options, emergency alerts and map hotspot picks. Each raise
 * method packs its arguments into an EventArgs object and invokes the matching event, and does
 * nothing when no handler is subscribed. The free method prunes those events in place on the same
 * instance, so subscriptions from live objects carry over from one login to the next.
 */
using System;
using System.Windows.Forms;

namespace Conductor {
    /// <summary>
    /// Program-wide event hub: a window that changes shared data announces it here and every
    /// subscribed view hears it. Events are raised synchronously on the caller's thread (the UI
    /// thread for every caller).
    /// </summary>
    public class NotificationCentre {
        /// <summary>
        /// The values are distinct bits, so one notification can name several tables; Zones |
        /// ZoneGroups is 6, and a handler tests each bit with &amp;.
        /// </summary>
        [Flags]
        public enum DBTable {
            Devices = 1,
            Zones = 2,
            ZoneGroups = 4,
            Attributes = 8,
            AudioSequences = 16,
            Buttons = 32,
            Templates = 64,
            Favourites = 128,
            Options = 256,
            InfoTopics = 512
        }

        public class DatabaseChangedEventArgs : EventArgs {
            public DBTable tablesChanged;
        }

        public class EmergencyAlertEventArgs : EventArgs {
            public long processId;
            public string description;
        }

        public class MapHotspotSelectedEventArgs : EventArgs {
            public Hotspot.LinkKind kind;
            public long id;
            public bool multiselect;
        }

        public delegate void DatabaseChangedEventHandler(object sender, DatabaseChangedEventArgs args);
        public delegate void LocalOptionsChangedEventHandler(object sender, EventArgs args);
        public delegate void EmergencyAlertEventHandler(object sender, EmergencyAlertEventArgs args);
        public delegate void MapHotspotSelectedEventHandler(object sender, MapHotspotSelectedEventArgs args);

        public event DatabaseChangedEventHandler OnDatabaseChange;
        public event LocalOptionsChangedEventHandler OnLocalOptionsChange;
        public event EmergencyAlertEventHandler OnEmergencyAlertInitiated;
        public event MapHotspotSelectedEventHandler OnMapHotspotSelected;

        static NotificationCentre instance;
        public static NotificationCentre global {
            get {
                if (instance == null)
                    instance = new NotificationCentre();
                return instance;
            }
        }

        /// <summary>
        /// Called at logout after the views are disposed: drops the handlers of disposed controls,
        /// so no event reaches a closed view, and keeps the main form's.
        /// </summary>
        public static void free() {
            if (instance == null)
                return;
            // Each cast is valid because liveOnly combines delegates taken from the same event, so
            // the result has that event's delegate type or is null.
            instance.OnDatabaseChange = (DatabaseChangedEventHandler)liveOnly(instance.OnDatabaseChange);
            instance.OnLocalOptionsChange = (LocalOptionsChangedEventHandler)liveOnly(instance.OnLocalOptionsChange);
            instance.OnEmergencyAlertInitiated = (EmergencyAlertEventHandler)liveOnly(instance.OnEmergencyAlertInitiated);
            instance.OnMapHotspotSelected = (MapHotspotSelectedEventHandler)liveOnly(instance.OnMapHotspotSelected);
        }

        /// <summary>
        /// Keeps each handler unless its target is a disposed Control, so static handlers and
        /// non-control targets always survive. Combine with null returns the other delegate, so the
        /// first handler kept starts the list. The result is null when nothing is kept.
        /// </summary>
        static Delegate liveOnly(Delegate handlers) {
            Delegate kept = null;
            if (handlers != null)
                foreach (Delegate d in handlers.GetInvocationList())
                    if (!(d.Target is Control c && c.IsDisposed))
                        kept = Delegate.Combine(kept, d);
            return kept;
        }

        public void databaseChanged(DBTable tables) {
            // Handlers run one after another in subscription order, and an exception thrown by one
            // stops the handlers after it.
            OnDatabaseChange?.Invoke(this, new DatabaseChangedEventArgs { tablesChanged = tables });
        }

        public void localOptionsChanged() {
            OnLocalOptionsChange?.Invoke(this, EventArgs.Empty);
        }

        public void emergencyAlertInitiated(long processId, string description) {
            OnEmergencyAlertInitiated?.Invoke(this, new EmergencyAlertEventArgs { processId = processId, description = description });
        }

        public void mapHotspotSelected(Hotspot.LinkKind kind, long id, bool multiselect) {
            OnMapHotspotSelected?.Invoke(this, new MapHotspotSelectedEventArgs { kind = kind, id = id, multiselect = multiselect });
        }
    }
}
