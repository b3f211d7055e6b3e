/*
 * Keeps the desktop client's user settings in static fields and persists them to an XML options
 * file under the user's application-data folder. The static constructor fills the button configs
 * and then calls load, so every saved value is in place before any member is first used. load
 * reads the Options element into the scalar fields and then hands it to one private loader per
 * section (servers, grids, windows, splitters, ids, buttons, devices). save rebuilds the whole
 * document from memory with matching private savers and writes it back. All the window, splitter,
 * grid and id setters only change the in-memory dictionaries, so nothing reaches disk until save
 * runs.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Text;
using Solmevo.Utility;
using System.Runtime.InteropServices;
using static Solmevo.Utility.CDataGridView;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;

namespace Conductor
{
	/// <summary>
	/// Class to hold options settings - to be saved between invocations.
	/// </summary>
	/// <remarks>
	/// Options file is XML
	/// 
	/// </remarks>
	public static class AppOptions
	{
		#region members
		/// <summary>
		/// Connection profiles shown to the user; loadServers clears and refills this list from the
		/// file and saveServers writes every entry back.
		/// </summary>
		public static List<ServerInfo> servers = new List<ServerInfo>( );
		/// <summary>
		/// Neither load nor save reads or writes this field, so it starts null on every run.
		/// </summary>
		public static ServerInfo currentServer = null;
		
		public static string userName = "";
		/// <summary>
		/// Held unencrypted in memory; save encrypts it only when storePassword is set, and
		/// otherwise writes an empty value.
		/// </summary>
		public static string userPassword = "";
		/// <summary>
		/// load does not read this flag from the file: it sets it to true whenever the loaded
		/// password is non-blank after trimming.
		/// </summary>
		public static bool storePassword = false;
		public static bool showMaximized = false;
        /// <summary>
        /// This flag and the three after it are not touched by load or save, so they keep these
        /// initial values on each run unless other code assigns them.
        /// </summary>
        public static bool showMapsButton = true;
		public static bool showInfoButton = true;
        public static bool canStopActivity = true;
		public static bool canChangeSystemOptions = true;

		public static string lastSelectedServer = "";

        public static bool showDisconnectNotice = true;
        
        public static int zoomLevel = 1;

        public static bool showMapHotspots = true;
        public static int hotspotOpacity = 100;
        
        /// <summary>
        /// Written to the file as the integer from Color.ToArgb, and read back through
        /// XMLHelper.readValue with yellow as the default.
        /// </summary>
        public static Color lastHotspotColour = Color.Yellow;
        public static int lastHotspotLinkKind = 0;

        /// <summary>
        /// One entry per ButtonKind value, indexed by casting the kind to int, so only kinds 0 to 3
        /// are usable here. The static constructor fills every slot before load runs.
        /// </summary>
        static ButtonDisplayConfig[] buttonConfig = new ButtonDisplayConfig[4];

        /// <summary>
        /// load appends to these lists without clearing them, and it marks every device it reads as
        /// valid.
        /// </summary>
        public static SpeakingDeviceList intercomDevices = new SpeakingDeviceList();
        public static SpeakingDeviceList paDevices = new SpeakingDeviceList();

        public static bool showAttributes = true;
        public static bool showAttributeColours = true;
        public static bool showZoneGroupColours = true;

        public static bool infoPanelOpen = false;
        
        /// <summary>
        /// The three grid stores are keyed by the same store name. saveDataGridSorting expects
        /// every key in the sort-column map to also exist in the sort-direction map.
        /// </summary>
        public static DataGridColumnWidthCollection dataGridColumnWidths = new DataGridColumnWidthCollection();
        public static Dictionary<string, int> dataGridSortColumn = new Dictionary<string, int>();
        public static Dictionary<string, ListSortDirection> dataGridSortDirection = new Dictionary<string, ListSortDirection>();

        const string DefaultDBServer = "";
		/// <summary>
		/// Passed to ToIntDef as the fallback when reading each server's DBServerPort text.
		/// </summary>
		const short DefaultDBPort = 5432;
		const string DefaultDBName = "conductor";
		/// <summary>
		/// Combined with userDataPath by both load and save, so the file lives in the per-user
		/// application-data folder.
		/// </summary>
		const string optionsFileName = "conductor.options";
        const int defaultSideBarWidth = 180;

        /// <summary>
        /// save writes this value to VersionInfo. load rejects any file whose version is higher,
        /// and treats the stored user password as encrypted only from version 2 on.
        /// </summary>
        static int versionNumber = 2;
        static Dictionary<string, System.Drawing.Size> windowSizes = new Dictionary<string, System.Drawing.Size>();
        static Dictionary<string, System.Drawing.Point> windowLocations = new Dictionary<string, System.Drawing.Point>();
        /// <summary>
        /// Keys have the form "FormName.PanelName", built the same way by every splitter method
        /// below.
        /// </summary>
        static Dictionary<string, int> splitterPositions = new Dictionary<string,int>();

        /// <summary>
        /// Keyed by the caller's name; lastUsedId returns -1 for a name that is not present.
        /// </summary>
        static Dictionary<string, long> lastUsedIds = new Dictionary<string, long>();

        /// <summary>
        /// One saved server profile. saveServers writes every field, and loadServers drops the
        /// profile if any required child element is missing.
        /// </summary>
        public class ServerInfo
        {
            public string name;
            public string dbServerAddress;
            public short dbServerPort;
            public string dbServerLogin;
            public string dbServerPassword;
            public string conductorServerAddress;
            public short conductorServerPort;
            public UrlRewriteMode urlRewriteMode;
            
            /// <summary>
            /// Partial is also the fallback loadServers uses when a stored server has no
            /// urlRewriteMode element, so old and new entries agree.
            /// </summary>
            public ServerInfo()
            {
                urlRewriteMode = UrlRewriteMode.Partial;
            }

            /// <summary>
            /// Returning the name makes list controls that hold ServerInfo objects display the
            /// profile name.
            /// </summary>
            public override string ToString()
            {
                return name;
            }

            /// <summary>
            /// Persisted as its integer value, so the numbers assigned here must stay stable for
            /// existing files to load correctly.
            /// </summary>
            public enum UrlRewriteMode
            {
                None = 0,
                Partial = 1,
                Full = 2
            }
        }

		#endregion

        /// <summary>
        /// The array slots are created before load because loadButtonConfigs writes into existing
        /// entries rather than creating them.
        /// </summary>
        static AppOptions()
        {
            for (int n = 0; n < buttonConfig.Length; n++)
            {
                buttonConfig[n] = new ButtonDisplayConfig();
            }

            load();
        }
        
        #region button config
        /// <summary>
        /// Indexes buttonConfig directly, so a kind whose integer value is outside 0 to 3 throws
        /// IndexOutOfRangeException; the setters below follow the same rule.
        /// </summary>
        public static bool displayButtonIcon(ButtonKind kind)
        {
            return buttonConfig[(int)kind].displayIcon;
        }

        public static void setDisplayButtonIcon(ButtonKind kind, bool value)
        {
            buttonConfig[(int)kind].displayIcon = value;
        }

        public static int buttonSize(ButtonKind kind)
        {
            return buttonConfig[(int)kind].size;
        }

        public static void setButtonSize(ButtonKind kind, int value)
        {
            buttonConfig[(int)kind].size = value;
        }

        /// <summary>
        /// Settings for one button kind, defaulting to showing the icon at size 1 until
        /// loadButtonConfigs or a setter changes them.
        /// </summary>
        public class ButtonDisplayConfig
        {
            public bool displayIcon;
            public int size;

            public ButtonDisplayConfig()
            {
                displayIcon = true;
                size = 1;
            }
        }
        #endregion

        #region logging options

        /// <summary>
        /// Built from the user data folder plus the executable name without its extension. For
        /// example, an executable named Conductor.exe gives the Conductor entry under
        /// userDataPath(). The folder is not created here.
        /// </summary>
        public static string loggingPath
        {
            get
            {
                string path = userDataPath();
                string filename = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
                return Path.Combine(path, filename);
            }
        }
       
        #endregion

        #region public properties and methods
        #region grid options
        /// <summary>
        /// Bridges grid option calls to the shared static dictionaries, so every provider instance
        /// reads and writes the same stored values.
        /// </summary>
        public class GridOptionsProvider : OptionsProvider
        {
            [DebuggerStepThrough]
            public DataGridColumnWidths getDataGridColumnWidths(string storeName)
            {
                // The indexer throws KeyNotFoundException for a store name that has never been
                // saved, and the other two getters behave the same way; callers must handle that
                // case.
                return AppOptions.dataGridColumnWidths[storeName];
            }

            [DebuggerStepThrough]
            public void addDataGridColumnWidths(string storeName, DataGridColumnWidths widths)
            {
                AppOptions.dataGridColumnWidths[storeName] = widths;
            }

            [DebuggerStepThrough]
            public int getDataGridSortColumn(string storeName)
            {
                return AppOptions.dataGridSortColumn[storeName];
            }

            /// <summary>
            /// Overwrites or adds the entry. Setting a column without also setting a direction for
            /// the same store makes saveDataGridSorting fail.
            /// </summary>
            public void setDataGridSortColumn(string storeName, int colIdx)
            {
                AppOptions.dataGridSortColumn[storeName] = colIdx;
            }

            [DebuggerStepThrough]
            public ListSortDirection getDataGridSortDirection(string storeName)
            {
                return AppOptions.dataGridSortDirection[storeName];
            }
            
            public void setDataGridSortDirection(string storeName, ListSortDirection direction)
            {
                AppOptions.dataGridSortDirection[storeName] = direction;
            }
        }

        /// <summary>
        /// Named dictionary type mapping a grid store name to its per-column width settings.
        /// </summary>
        public class DataGridColumnWidthCollection : Dictionary<string, DataGridColumnWidths>
        {
        }
        #endregion

        #region window positions and sizes
        /// <summary>
        /// Returns the caller's default when this window name has never been saved, so first runs
        /// use the form's own placement.
        /// </summary>
        public static Point windowLocation(string windowName, Point defaultLocation)
        {
            if (windowLocations.ContainsKey(windowName))
            {
                return windowLocations[windowName];
            }
            else
            {
                return defaultLocation;
            }
        }

        /// <summary>
        /// Changes memory only; the location persists once save runs. The window name becomes an
        /// XML element name there, so it must be a valid XML name.
        /// </summary>
        public static void saveWindowLocation(string windowName, Point location)
        {
            windowLocations[windowName] = location;
        }

        /// <summary>
        /// Same lookup-or-default rule as windowLocation, using the separate size dictionary.
        /// </summary>
        public static Size windowSize(string windowName, Size defaultSize)
        {
            if (windowSizes.ContainsKey(windowName))
            {
                return windowSizes[windowName];
            }
            else
            {
                return defaultSize;
            }
        }

        /// <summary>
        /// Memory only until save, and the same XML-name rule applies to the key.
        /// </summary>
        public static void saveWindowSize(string windowName, Size size)
        {
            windowSizes[windowName] = size;
        }
        #endregion

        #region splitter bar positions
        /// <summary>
        /// Gets the saved splitter position from options, or default if it hasn't been saved
        /// </summary>
        /// <param name="form">The container form of the splitter panel</param>
        /// <param name="splitterPanel">The panel attached to the edge of a splitter</param>
        /// <param name="defaultWidth">The width/height to use if there are no saved widths/height</param>
        public static int splitterPosition(Control form, Control splitterPanel, int defaultWidth)
        {
            int width;
            // The key joins the form and panel names. For example, form "MainForm" with panel
            // "sidePanel" and nothing saved gives 180 when the default is 180, and that value is
            // then applied to the panel's Width if it is docked Left or Right, or to its Height
            // otherwise.
            string key = form.Name + "." + splitterPanel.Name;
            if (splitterPositions.ContainsKey(key))
            {
                width = splitterPositions[key];
            }
            else
            {
                width = defaultWidth;
            }

            // and set the current width/height
            if (splitterPanel.Dock == DockStyle.Left || splitterPanel.Dock == DockStyle.Right)
            {
                splitterPanel.Width = width;
            }
            else
            {
                splitterPanel.Height = width;
            }

            return width;
        }

        /// <summary>
        /// Gets the saved spliter position
        /// </summary>
        /// <param name="form">The container form of the splitter panel</param>
        /// <param name="splitterPanel">The panel attached to the edge of a splitter</param>
        public static int splitterPosition(Control form, Control splitterPanel)
        {
            // Unlike the overload with a default, this returns 0 for an unsaved key and never
            // resizes the panel.
            string key = form.Name + "." + splitterPanel.Name;
            if (splitterPositions.ContainsKey(key))
            {
                return splitterPositions[key];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Saves off the current width/height of a splitter panel
        /// </summary>
        /// <param name="form">The container form of the panel</param>
        /// <param name="splitterPanel">The panel alongside a splitter</param>
        public static void saveSplitterPosition(Control form, Control splitterPanel)
        {
            string key = form.Name + "." + splitterPanel.Name;
            // A panel docked Left or Right stores its width; any other dock style stores its
            // height, mirroring how splitterPosition applies the value.
            if (splitterPanel.Dock == DockStyle.Left || splitterPanel.Dock == DockStyle.Right)
            {
                splitterPositions[key] = splitterPanel.Size.Width;
            }
            else
            {
                splitterPositions[key] = splitterPanel.Size.Height;
            }
        }

        /// <summary>
        /// Saves off the specified width/height for a splitter panel
        /// </summary>
        /// <param name="form">The container form of the panel</param>
        /// <param name="splitterPanel">The panel alongside the splitter</param>
        /// <param name="dim">the width/height to remember</param>
        public static void saveSplitterPosition(Control form, Control splitterPanel, int dim)
        {
            // Stores the given dimension as is, without reading the control's size or dock style.
            string key = form.Name + "." + splitterPanel.Name;
            splitterPositions[key] = dim;
        }
        #endregion

        #region combo boxes

        /// <summary>
        /// Adds or overwrites the entry; it reaches disk only when save writes the LastUsedIDs
        /// section.
        /// </summary>
        public static void saveLastUsedId(string name, long value)
        {
            lastUsedIds[name] = value;
        }

        public static long lastUsedId(string name)
        {
            try
            {
                // A name that is not present throws KeyNotFoundException, and the catch turns that
                // into -1, the same value loadLastUsedIds uses as its fallback.
                return lastUsedIds[name];
            }
            catch
            {
                return -1;
            }
        }

        #endregion

        #region speak device options

        /// <summary>
        /// A device chosen for intercom or PA use. Only the id and the PC-microphone flag are
        /// written to the file; the name and validity are not persisted.
        /// </summary>
        public class SpeakingDevice
        {
            public long id;
            public bool usePCMic;
            public bool isValid;
            public string name;
            
            /// <summary>
            /// Gives an empty name, which makes ToString fall back to the id form.
            /// </summary>
            public SpeakingDevice(long id, bool usePCMic, bool isValid)
                : this(id, usePCMic, isValid, "")
            {
            }

            public SpeakingDevice(long id, bool usePCMic, bool isValid, string name)
            {
                this.id = id;
                this.usePCMic = usePCMic;
                this.isValid = isValid;
                this.name = name;
            }

            public override string ToString()
            {
                // With an empty name, a device with id 42 displays as "Device: 42".
                if (name == "")
                {
                    return "Device: " + id;
                }
                else
                {
                    return name;
                }
            }

            /// <summary>
            /// Two devices compare equal when their ids match, so List lookups that use Equals,
            /// such as Contains(SpeakingDevice) or Remove, match on id alone.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is SpeakingDevice)
                {
                    return this.id == (obj as SpeakingDevice).id;
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
        
        /// <summary>
        /// Adds id-based lookups to a plain list. Duplicate ids are allowed because nothing here
        /// checks for them on add.
        /// </summary>
        public class SpeakingDeviceList : List<SpeakingDevice>
        {
            /// <summary>
            /// An overload taking a raw id, so callers can test membership without building a
            /// SpeakingDevice.
            /// </summary>
            public bool Contains(long id)
            {
                foreach (SpeakingDevice device in this)
                {
                    if (device.id == id)
                    {
                        return true;
                    }
                }

                return false;
            }

            public void RemoveWithId( long id )
            {
                // Walks backwards so that RemoveAt does not shift entries that are still to be
                // visited; every entry with the id is removed, not just the first.
                for( int i = Count - 1; i >= 0; --i )
                {
                    if( this[i].id == id )
                    {
                        RemoveAt( i );
                    }
                }
            }

            /// <summary>
            /// True if any entry with this id has the PC-microphone flag set; an id that is not
            /// present gives false.
            /// </summary>
            public bool isUsingPCMic(long id)
            {
                foreach (SpeakingDevice device in this)
                {
                    if (device.id == id && device.usePCMic)
                    {
                        return true;
                    }
                }
                
                return false;
            }

            /// <summary>
            /// Returns the first entry with the id, or null when none matches.
            /// </summary>
            public SpeakingDevice deviceWithId(long id)
            {
                foreach (SpeakingDevice device in this)
                {
                    if (device.id == id)
                    {
                        return device;
                    }
                }

                return null;
            }
        }
        #endregion
        #endregion

        #region internal methods
        /// <summary>
        /// Native shell call that writes the requested folder path into the caller-supplied
        /// StringBuilder.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern int SHGetFolderPath(IntPtr hwndOwner,
                                                   int nFolder,
                                                   IntPtr hToken,
                                                   uint dwFlags,
                                                   [Out] StringBuilder pszPath);

        /// <summary>
        /// Machine-wide data folder: the common application-data special folder plus a fixed
        /// two-level subfolder.
        /// </summary>
        public static string commonDataPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MiveZa\\Conductor");
            return path;
        }

        /// <summary>
        /// Per-user folder used by load, save and loggingPath; it is built the same way as
        /// commonDataPath but from the roaming ApplicationData folder.
        /// </summary>
        public static string userDataPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MiveZa\\Conductor");
            return path;
        }

        public static String GetCommonDocumentsFolder()
        {
            int commonDocuments = 0x002e;
            // The buffer is sized to 260 characters, the classic Windows MAX_PATH, which is the
            // size this API expects.
            StringBuilder lpszPath = new StringBuilder(260);
            SHGetFolderPath(IntPtr.Zero, commonDocuments, IntPtr.Zero, (uint)0, lpszPath);

            return lpszPath.ToString();
        }
        #endregion

        #region load and store options XML file code
        /// <summary>
        /// Any exception, such as a missing or malformed file or a missing Conductor, VersionInfo
        /// or Options element, lands in the catch and leaves the fields as they are. Values already
        /// read before a failing section stay applied.
        /// </summary>
        public static void load()
        {
            string path = userDataPath();
            string optionsPath = Path.Combine(path, optionsFileName);
            // The folder is created even when only reading, so that a later save into it does not
            // fail.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            try
            {
                XDocument doc = XDocument.Load(optionsPath);
                XElement versionInfo = doc.Element("Conductor").Element("VersionInfo");

                int version = -1;
                // The version must parse as an integer and be at most versionNumber. For example,
                // "3" is rejected and logged, while "1" and "2" are accepted.
                if (int.TryParse(versionInfo.Attribute("version").Value, out version)
                    && version <= versionNumber)
                {
                    XElement cfg = doc.Element("Conductor").Element("Options");
                    userName = XMLHelper.readValue(cfg, "userName", "");
                    string storedPassword = XMLHelper.readValue(cfg, "userPassword", "");
                    // Only version 2 files and later store the password encrypted. A version 1
                    // file holding "abc" yields "abc" unchanged, and the next save writes it
                    // encrypted under version 2.
                    userPassword = (version >= 2 && storedPassword != "") ? Crypto.decrypt(storedPassword) : storedPassword;
                    storePassword = userPassword.Trim() != "";
                    lastSelectedServer = XMLHelper.readValue(cfg, "lastSelectedServer", "");
                    showDisconnectNotice = XMLHelper.readValue(cfg, "showDisconnectNotice", true);
                    zoomLevel = XMLHelper.readValue(cfg, "zoomLevel", 1);
                    showMapHotspots = XMLHelper.readValue(cfg, "showMapHotspots", true);
                    hotspotOpacity = XMLHelper.readValue(cfg, "hotspotOpacity", 100);
                    lastHotspotColour = XMLHelper.readValue(cfg, "lastHotspotColour", Color.Yellow);
                    lastHotspotLinkKind = XMLHelper.readValue(cfg, "lastHotspotLinkKind", 0);
                    showAttributes = XMLHelper.readValue(cfg, "showAttributes", true);
                    showAttributeColours = XMLHelper.readValue(cfg, "showAttributeColours", true);
                    showZoneGroupColours = XMLHelper.readValue(cfg, "showZoneGroupColours", true);
                    infoPanelOpen = XMLHelper.readValue( cfg, "infoPanelOpen", false );
                    showMaximized = XMLHelper.readValue(cfg, "showMaximized", false);

                    // Scalar fields are read first, then each section. Sections that throw stop
                    // load at that point, so the ones after it keep their previous contents.
                    loadButtonConfigs( cfg );
                    loadIntercomDevices( cfg );
                    loadPADevices( cfg );
                    loadServers( cfg );
                    loadWindowLocations(cfg);
                    loadWindowSizes(cfg);
                    loadDataGridColumnWidths(cfg);
                    loadDataGridSorting( cfg );
                    loadSplitterPositions( cfg );

                    loadLastUsedIds( cfg );
                }
                else
                {
                    // A rejected file leaves every option at its current value.
                    Logger.logError("Invalid options file version: " + version);
                }
            }
            catch
            {
                // Expected on first run, when no options file exists yet.
                Logger.logDebug("Cannot read options file. Using defaults");
            }
        }

        /// <summary>
        /// Builds the complete document in memory before calling Save, so an exception while
        /// building leaves the existing file untouched. All failures are logged rather than thrown.
        /// </summary>
        public static void save()
        {
            string path = userDataPath();
            string optionsPath = Path.Combine(path, optionsFileName);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            try
            {
                // Document
                XDocument doc = new XDocument( );
                
                // do the XML version
                XElement root = new XElement("Conductor");
                
                XElement versionInfo = new XElement("VersionInfo");
                // Always stamps the current version, so files read at an older version are
                // upgraded on the next save.
                versionInfo.SetAttributeValue("version", versionNumber);
                root.Add(versionInfo);
                
                XElement cfg = new XElement("Options");
                root.Add(cfg);
                
                cfg.SetElementValue("userName", userName);
                // With storePassword off, an empty element is written, so on the next load both
                // userPassword and storePassword come back empty or false.
                if( storePassword )
                {
                    cfg.SetElementValue("userPassword", Crypto.encrypt(userPassword));
                }
                else
                {
                    cfg.SetElementValue("userPassword", "");
                }


                cfg.SetElementValue("lastSelectedServer", lastSelectedServer);
                cfg.SetElementValue("showDisconnectNotice", showDisconnectNotice);

                cfg.SetElementValue("zoomLevel", zoomLevel);

                cfg.SetElementValue("showMapHotspots", showMapHotspots);
                cfg.SetElementValue("hotspotOpacity", hotspotOpacity);

                cfg.SetElementValue("lastHotspotColour", lastHotspotColour.ToArgb());
                cfg.SetElementValue("lastHotspotLinkKind", lastHotspotLinkKind);

                cfg.SetElementValue("showAttributes", showAttributes);
                cfg.SetElementValue("showAttributeColours", showAttributeColours);
                cfg.SetElementValue("showZoneGroupColours", showZoneGroupColours);

                cfg.SetElementValue( "infoPanelOpen", infoPanelOpen );

                cfg.SetElementValue("showMaximized", showMaximized);
                
                // Every dictionary key becomes an XML element name in these sections. A key that
                // is not a valid XML name throws, which aborts the whole save through the catch
                // below.
                saveServers( cfg );
                saveDataGridColumnWidths(cfg);
                saveDataGridSorting( cfg );
                saveWindowLocations(cfg);
                saveWindowSizes(cfg);
                saveSplitterPositions( cfg );
                saveLastUsedIds( cfg );
                saveButtonConfigs( cfg );
                saveIntercomDevices( cfg );
                savePADevices( cfg );
               
                doc.Add(root);
                doc.Save(optionsPath);
            }
            catch (Exception e)
            {
                // The message includes the full path and the exception text; the method then
                // returns with nothing written.
                Logger.logError("Could not write options file: " + optionsPath + ". Error: " + e.Message);
            }
        }
        
        /// <summary>
        /// Rebuilds the server list from scratch. Child element names are not checked, so any
        /// element under Servers is read as a server.
        /// </summary>
        private static void loadServers(XElement opts)
        {
            servers.Clear();
            XElement srvs = opts.Element("Servers");
            if( srvs != null )
            {
                foreach( XElement e in srvs.Elements() )
                {
                    // Each server is parsed inside its own try, so a profile with a missing
                    // element is skipped silently while the others still load.
                    try
                    {
                        ServerInfo info = new ServerInfo();
                        info.name = e.Element( "Name" ).Value;
                        info.dbServerAddress = e.Element( "DBServerAddress" ).Value;
                        // The integer result is cast to short. In the default unchecked context, a
                        // port above 32767 keeps only its low 16 bits and turns negative.
                        info.dbServerPort = (short) e.Element("DBServerPort").Value.ToIntDef( DefaultDBPort );
                        info.dbServerLogin = e.Element("DBServerLogin").Value;
                        // The DB password is always stored encrypted, unlike the user password,
                        // which depends on the file version.
                        info.dbServerPassword = Crypto.decrypt( e.Element("DBServerPassword").Value );
                        info.conductorServerAddress = e.Element("ConductorServerAddress").Value;
                        info.conductorServerPort = (short) e.Element("ConductorServerPort").Value.ToIntDef( 80 );
                        info.urlRewriteMode = (ServerInfo.UrlRewriteMode)XMLHelper.readValue(e, "urlRewriteMode", (int) ServerInfo.UrlRewriteMode.Partial);
                        servers.Add( info );
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Each child element name is a grid store name, and each Column child beneath it holds one
        /// column's width, fill flag and fill proportion.
        /// </summary>
        private static void loadDataGridColumnWidths(XElement opts)
        {
            dataGridColumnWidths.Clear();
            XElement dgcw = opts.Element("DataGridColumnWidths");
            if (dgcw != null)
            {
                foreach (XElement e in dgcw.Elements())
                {
                    string gridName = e.Name.ToString();
                    DataGridColumnWidths colWidths = new DataGridColumnWidths();
                    // The grid entry is added before its columns are parsed, so a grid whose
                    // columns all fail to parse still appears, with an empty width set.
                    dataGridColumnWidths.Add(gridName, colWidths);

                    foreach (XElement colEl in e.Elements())
                    {
                        // A malformed column is skipped on its own. A duplicate column name throws
                        // on Add and is also skipped, so the first one wins.
                        try
                        {
                            string column = colEl.Attribute("name").Value;
                            DataGridColumnSizeInfo info = new DataGridColumnSizeInfo();
                            info.width = int.Parse(colEl.Element("Width").Value);
                            info.fill = bool.Parse(colEl.Element("Fill").Value);
                            info.fillProportion = int.Parse(colEl.Element("FillProportion").Value);
                            colWidths.Add(column, info);
                        }
                        catch
                        {
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The column is added before the direction is parsed, so a failure parsing Direction still
        /// leaves that grid's column entry in place.
        /// </summary>
        private static void loadDataGridSorting(XElement opts)
        {
            dataGridSortColumn.Clear();
            dataGridSortDirection.Clear();
            XElement dgso = opts.Element("DataGridSorting");
            if (dgso != null)
            {
                foreach (XElement e in dgso.Elements())
                {
                    string gridName = e.Name.ToString();
                    try
                    {
                        int col = int.Parse(e.Element("ColumnIndex").Value);
                        dataGridSortColumn.Add(gridName, col);

                        // The direction is stored as its integer value, matching the cast in
                        // saveDataGridSorting.
                        ListSortDirection dir = (ListSortDirection)int.Parse(e.Element("Direction").Value);
                        dataGridSortDirection.Add(gridName, dir);
                    }
                    catch
                    {
                    }

                }
            }
        }

        /// <summary>
        /// There is no per-entry try here: a missing X or Y child throws out to load's catch, which
        /// also stops every section loaded after this one.
        /// </summary>
        private static void loadWindowLocations(XElement opts)
        {
            windowLocations.Clear();
            XElement wl = opts.Element("WindowLocations");
            if (wl != null)
            {
                foreach (XElement e in wl.Elements())
                {
                    string gridName = e.Name.ToString();
                    Point pt = new Point();
                    pt.X = e.Element("X").Value.ToIntDef(0);
                    pt.Y = e.Element("Y").Value.ToIntDef(0);
                    windowLocations.Add(gridName, pt);
                }
            }
        }

        /// <summary>
        /// Same structure as loadWindowLocations, reading Width and Height children under each
        /// window-named element.
        /// </summary>
        private static void loadWindowSizes(XElement opts)
        {
            windowSizes.Clear();
            XElement ws = opts.Element("WindowSizes");
            if (ws != null)
            {
                foreach (XElement e in ws.Elements())
                {
                    string gridName = e.Name.ToString();
                    Size size = new Size();
                    size.Width = e.Element("Width").Value.ToIntDef(0);
                    size.Height = e.Element("Height").Value.ToIntDef(0);
                    windowSizes.Add(gridName, size);
                }
            }
        }

        /// <summary>
        /// Element names are the "FormName.PanelName" keys written by saveSplitterPositions; the
        /// '.' is a legal character in an XML name.
        /// </summary>
        private static void loadSplitterPositions( XElement opts )
        {
            splitterPositions.Clear();
            XElement sp = opts.Element("SplitterPositions");
            if( sp != null )
            {
                foreach( XElement e in sp.Elements() )
                {
                    string gridName = e.Name.ToString();
                    int size = e.Element("Width").Value.ToIntDef(0);
                    splitterPositions.Add(gridName, size);
                }
            }
        }

        /// <summary>
        /// Each child element's name is the caller's key, and its ID child holds the value, read
        /// through ToIntDef with -1 as the fallback.
        /// </summary>
        private static void loadLastUsedIds(XElement opts)
        {
            lastUsedIds.Clear();
            XElement sp = opts.Element("LastUsedIDs");
            if (sp != null)
            {
                foreach (XElement e in sp.Elements())
                {
                    string gridName = e.Name.ToString();
                    long size = e.Element("ID").Value.ToIntDef(-1);
                    lastUsedIds.Add(gridName, size);
                }
            }
        }

        /// <summary>
        /// The array is not reset first. Kinds that are missing, or whose ID attribute does not
        /// parse, keep their constructor defaults.
        /// </summary>
        private static void loadButtonConfigs( XElement opts )
        {
            XElement bc = opts.Element("ButtonConfig");
            if (bc != null)
            {
                foreach (XElement el in bc.Elements())
                {
                    // Set the button style
                    int styleInt;
                    if (el.Name.ToString() == "Kind")
                    {
                        XAttribute styleAttrib = el.Attribute("ID");
                        if (styleAttrib != null && int.TryParse(styleAttrib.Value, out styleInt))
                        {
                            int kind = styleInt;
                            // A missing or unparsable DisplayIcon or Size element throws out to
                            // load's catch, as does an ID outside the array's range.
                            setDisplayButtonIcon( (ButtonKind) kind, bool.Parse( el.Element( "DisplayIcon" ).Value ) );
                            setButtonSize( (ButtonKind) kind, int.Parse( el.Element("Size").Value ) );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each Device element's text is the device id. long.Parse throws on bad text, which ends
        /// the rest of load.
        /// </summary>
        private static void loadIntercomDevices(XElement opts)
        {
            XElement intercomDefaults = opts.Element("IntercomDevices");
            if (intercomDefaults != null)
            {
                foreach (XElement el in intercomDefaults.Elements())
                {
                    if (el.Name.ToString() == "Device")
                    {
                        long id = long.Parse(el.Value);
                        // The comparison with "True" matches the text produced by true.ToString()
                        // in saveIntercomDevices. An element with no attributes means the PC
                        // microphone is not used.
                        bool usePCMic = el.HasAttributes ? el.Attribute("UsePCMic").Value == "True" : false;

                        intercomDevices.Add( new SpeakingDevice(id, usePCMic, true) );
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors loadIntercomDevices for the PA list, using the same element and attribute names.
        /// </summary>
        private static void loadPADevices(XElement opts)
        {
            XElement PADefaults = opts.Element("PADevices");
            if (PADefaults != null)
            {
                foreach (XElement el in PADefaults.Elements())
                {
                    if (el.Name.ToString() == "Device")
                    {
                        long id = long.Parse(el.Value);
                        bool usePCMic = el.HasAttributes ? el.Attribute("UsePCMic").Value == "True" : false;

                        paDevices.Add(new SpeakingDevice(id, usePCMic, true));
                    }
                }
            }
        }

        /// <summary>
        /// Writes one Server element per profile, with child names matching those loadServers
        /// reads.
        /// </summary>
        private static void saveServers(XElement optsElement)
        {
            XElement srvs = new XElement("Servers");
            optsElement.Add( srvs );

            foreach( ServerInfo info in servers )
            {
                XElement el = new XElement( "Server" );
                srvs.Add( el );

                el.SetElementValue( "Name", info.name );
                el.SetElementValue("DBServerAddress", info.dbServerAddress);
                el.SetElementValue("DBServerPort", info.dbServerPort);
                el.SetElementValue("DBServerLogin", info.dbServerLogin);
                el.SetElementValue("DBServerPassword", Crypto.encrypt( info.dbServerPassword ) );
                el.SetElementValue("ConductorServerAddress", info.conductorServerAddress);
                el.SetElementValue("ConductorServerPort", info.conductorServerPort);
                el.SetElementValue("urlRewriteMode", (int) info.urlRewriteMode);
            }
        }

        /// <summary>
        /// Grid store names are used as element names, each holding one Column element per column
        /// with the name stored as an attribute.
        /// </summary>
        private static void saveDataGridColumnWidths(XElement optsElement)
        {
            XElement dgcw = new XElement("DataGridColumnWidths");
            optsElement.Add(dgcw);

            foreach (string grid in dataGridColumnWidths.Keys)
            {
                DataGridColumnWidths widths = dataGridColumnWidths[grid];

                XElement gridEl = new XElement(grid);
                dgcw.Add(gridEl);

                foreach (string column in widths.Keys)
                {
                    XElement colEl = new XElement("Column");
                    gridEl.Add(colEl);

                    colEl.SetAttributeValue("name", column);
                    colEl.SetElementValue("Width", widths[column].width);
                    colEl.SetElementValue("Fill", widths[column].fill);
                    colEl.SetElementValue("FillProportion", widths[column].fillProportion);
                }
            }
        }

        /// <summary>
        /// Looks up the direction for each key in the sort-column map, so a grid with a column but
        /// no direction throws KeyNotFoundException and the whole save is abandoned.
        /// </summary>
        private static void saveDataGridSorting(XElement optsElement)
        {
            XElement dgso = new XElement("DataGridSorting");
            optsElement.Add(dgso);

            foreach (string grid in dataGridSortColumn.Keys)
            {
                XElement gridEl = new XElement(grid);
                dgso.Add(gridEl);

                gridEl.SetElementValue("ColumnIndex", dataGridSortColumn[grid]);
                gridEl.SetElementValue("Direction", (int)dataGridSortDirection[grid]);
            }
        }

        /// <summary>
        /// Each window name becomes an element holding X and Y children, the layout
        /// loadWindowLocations expects.
        /// </summary>
        private static void saveWindowLocations(XElement optsElement)
        {
            XElement wsc = new XElement("WindowLocations");
            optsElement.Add(wsc);

            foreach (string window in windowLocations.Keys)
            {
                Point location = windowLocations[window];

                XElement locationEl = new XElement(window);
                wsc.Add(locationEl);

                locationEl.SetElementValue("X", location.X);
                locationEl.SetElementValue("Y", location.Y);
            }
        }
        /// <summary>
        /// Each window name becomes an element holding Width and Height children, which
        /// loadWindowSizes reads back.
        /// </summary>
        private static void saveWindowSizes(XElement optsElement)
        {
            XElement wsc = new XElement("WindowSizes");
            optsElement.Add(wsc);

            foreach (string window in windowSizes.Keys)
            {
                Size size = windowSizes[window];

                XElement sizeEl = new XElement(window);
                wsc.Add(sizeEl);

                sizeEl.SetElementValue("Width", size.Width);
                sizeEl.SetElementValue("Height", size.Height);
            }
        }

        /// <summary>
        /// Only a Width child is written for each key, even for panels that store a height;
        /// splitterPosition decides which dimension to apply.
        /// </summary>
        private static void saveSplitterPositions(XElement optsElement)
        {
            XElement sp = new XElement("SplitterPositions");
            optsElement.Add(sp);

            foreach (string splitter in splitterPositions.Keys)
            {
                int width = splitterPositions[splitter];

                XElement splitterEl = new XElement(splitter);
                sp.Add(splitterEl);

                splitterEl.SetElementValue("Width", width);
            }
        }

        /// <summary>
        /// Each key becomes an element whose ID child holds the long value.
        /// </summary>
        private static void saveLastUsedIds(XElement optsElement)
        {
            XElement sp = new XElement("LastUsedIDs");
            optsElement.Add(sp);

            foreach (string id in lastUsedIds.Keys)
            {
                long value = lastUsedIds[id];

                XElement splitterEl = new XElement(id);
                sp.Add(splitterEl);

                splitterEl.SetElementValue("ID", value);
            }
        }

        /// <summary>
        /// Writes every slot in array order, so the ID attribute equals the ButtonKind integer that
        /// loadButtonConfigs casts back.
        /// </summary>
        private static void saveButtonConfigs( XElement optsElement )
        {
            XElement bc = new XElement("ButtonConfig");
            optsElement.Add(bc);

            for (int n = 0; n < buttonConfig.Length; n++)
            {
                ButtonDisplayConfig config = buttonConfig[n];

                XElement kindEl = new XElement("Kind");
                kindEl.SetAttributeValue("ID", n);
                bc.Add(kindEl);

                kindEl.SetElementValue("DisplayIcon", config.displayIcon);
                kindEl.SetElementValue("Size", config.size);
            }
        }

        /// <summary>
        /// The attribute is written only when the flag is true, and loading treats its absence as
        /// false. The device name and validity are not saved.
        /// </summary>
        private static void saveIntercomDevices(XElement optsElement)
        {
            XElement intercomDefaults = new XElement("IntercomDevices");
            optsElement.Add(intercomDefaults);

            foreach (SpeakingDevice devInfo in intercomDevices)
            {
                XElement devEl = new XElement("Device");
                intercomDefaults.Add(devEl);
                devEl.Value = devInfo.id.ToString();

                if (devInfo.usePCMic)
                {
                    devEl.SetAttributeValue("UsePCMic", true.ToString());
                }
            }
        }

        /// <summary>
        /// Same format as saveIntercomDevices, under a PADevices element.
        /// </summary>
        private static void savePADevices(XElement optsElement)
        {
            XElement PADefaults = new XElement("PADevices");
            optsElement.Add(PADefaults);

            foreach (SpeakingDevice devInfo in paDevices)
            {
                XElement devEl = new XElement("Device");
                PADefaults.Add(devEl);
                devEl.Value = devInfo.id.ToString();

                if (devInfo.usePCMic)
                {
                    devEl.SetAttributeValue("UsePCMic", true.ToString());
                }
            }
        }

        #endregion

        /// <summary>
        /// Writes the current options to disk by delegating to save.
        /// </summary>
        private static void Dispose()
        {
            // Save options
            save( );
        }
    }
}
