/*
 * Shows schedule templates in an owner-drawn list on the left and, for the selected template, a
 * 24-hour grid of event panels that can be added, edited, duplicated, deleted and dragged to a new
 * time. Each list item is a TemplateData that caches its events in memory; they are read from the
 * database the first time the template is shown, through loadEvents. updateEventView is the
 * central relayout. It creates a CEventPanel for each event, places it by time, stacks close
 * events in columns and restores the selection, and nearly every action ends by calling it.
 * Changes are saved through DB and mirrored in the in-memory lists. Template changes are announced
 * through NotificationCentre, and database change notices clear the cached events and reload them.
 * Dragging changes only the in-memory time until the mouse is released, when the event is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Conductor.Properties;
using Solmevo.Utility;

namespace Conductor
{
    /// <summary>
    /// Combines the template list and the day grid in one control. Shown, an override of
    /// SchedulerBaseView, scrolls to the start of the working day once the view is displayed.
    /// </summary>
    public class TemplatesView : SchedulerBaseView
    {
        /// <summary>
        /// One entry of the template list box. Its events are loaded lazily, and selectedEventId is
        /// -1 until an event is chosen.
        /// </summary>
        private class TemplateData
        {
            /// <summary>
            /// The in-memory copy of one template event and the panel that shows it. An id of -1
            /// for a sequence or trigger means none, with an empty name.
            /// </summary>
            public class Event : IDisposable
            {
                /// <summary>
                /// updateEventView reads the panel's Width and Height, which createPanel sets from
                /// these constants, both to test whether panels overlap and to step one column to
                /// the right.
                /// </summary>
                public const int EventPanelWidth = 175;
                public const int EventPanelHeight = 54;

                /// <summary>
                /// Null until createPanel runs. updateEventView takes a null panel as the sign to
                /// create one and attach its handlers, and deleteAllEventPanels sets it back to
                /// null.
                /// </summary>
                public CEventPanel panel;
                /// <summary>
                /// Database row id of the template event. It is the key for updates and deletes and
                /// the value stored in selectedEventId.
                /// </summary>
                public long id;
                /// <summary>
                /// Offset from midnight. topPos turns it into the panel's vertical position, and
                /// updateEventView sorts the events by it.
                /// </summary>
                public TimeSpan time;
                public long sequenceId;
                public string eventName;
                public Color colour;
                public string sequenceName;

                public long triggerId;
                public string triggerName;

                /// <summary>
                /// Zones the event plays in. description() supplies the panel text, and the tooltip
                /// draws each entry's name and groupColour.
                /// </summary>
                public ZoneInfoList zones;

                /// <summary>
                /// Used by loadEvents, which fills in the name, colour, sequence, trigger and zones
                /// itself after construction.
                /// </summary>
                public Event(long id, TimeSpan time)
                {
                    this.id = id;
                    this.time = time;
                    zones = new ZoneInfoList();
                    sequenceId = -1;    // no sequence selected
                    sequenceName = "";
                    triggerId = -1;
                    triggerName = "";
                    panel = null;
                }

                /// <summary>
                /// Used once a new or duplicated event has been saved. The zone list from the
                /// dialog is stored as given rather than copied into a new list.
                /// </summary>
                public Event(long id, TimeSpan time, long seqId, string seqName, long trigId, string trigName, string evtName, Color evtColour, ZoneInfoList zones)
                {
                    this.id = id;
                    this.time = time;
                    eventName = evtName;
                    colour = evtColour;
                    sequenceId = seqId;
                    this.zones = zones;
                    sequenceName = seqName;
                    triggerId = trigId;
                    triggerName = trigName;
                    panel = null;
                }

                /// <summary>
                /// Overload that starts the event with a new, empty ZoneInfoList.
                /// </summary>
                public Event(long id, TimeSpan time, long seqId, string seqName, long trigId, string trigName, string evtName, Color evtColour)
                {
                    this.id = id;
                    this.time = time;
                    sequenceId = seqId;
                    sequenceName = seqName;
                    triggerId = trigId;
                    triggerName = trigName;
                    zones = new ZoneInfoList();
                    panel = null;
                }

                /// <summary>
                /// Being private, this can only be used inside Event, so other code always supplies
                /// an id and a time.
                /// </summary>
                private Event()
                {
                }

                /// <summary>
                /// Only the panel holds anything to release, so an event that never got a panel
                /// disposes to nothing.
                /// </summary>
                public void Dispose()
                {
                    if (panel != null)
                    {
                        // The panel is detached from the grid before it is disposed, so it no
                        // longer appears among templateView's controls.
                        panel.Parent.Controls.Remove(panel);
                        panel.Dispose();
                    }
                }

                public override string ToString()
                {
                    // Builds a DateTime on day one with this time of day; "t" is the culture's
                    // short time pattern, such as 9:30 AM.
                    DateTime eventTime = new DateTime(time.Ticks);
                    return eventTime.ToString("t");
                }


                /// <summary>
                /// Creates a 175 by 54 panel on the given parent and fills it from the event's
                /// fields, including Top. The caller attaches the mouse and click handlers.
                /// </summary>
                public void createPanel(Control parent)
                {
                    panel = new CEventPanel();
                    panel.Parent = parent;
                    panel.Width = EventPanelWidth;
                    panel.Height = EventPanelHeight;
                    // The left position is provisional; updateEventView always sets Left when it
                    // lays the panels out.
                    panel.Left = 100;

                    updatePanel();
                }

                /// <summary>
                /// toolTips is owner-drawn, so for event panels this string is never painted;
                /// toolTips_Draw renders from the panel fields instead. The popup is still sized
                /// from this string, so its lines and widths set the room toolTips_Draw has to draw
                /// in.
                /// </summary>
                public string toolTipText()
                {
                    // Lines are separated by carriage returns only. The two tabs after each zone
                    // name widen the popup, leaving room for the colour squares toolTips_Draw
                    // paints at its right edge.
                    String text = "Name\r" + eventName + "\r";
                    text += "Time\r" + this.ToString() + "\r";
                    text += "\rAudio Sequence: " + sequenceName + "\r";
                    if (triggerName != "")
                    {
                        text += "\rTrigger: " + triggerName + "\r";
                    }
                    text += "Zones\r";
                    foreach (ZoneInfo info in zones)
                    {
                        text += info.name + "\t\t\r";
                    }


                    return text;
                }

                /// <summary>
                /// Copies every displayed field to the panel and moves it to the row for its time.
                /// Left is set by updateEventView. Before createPanel has run, this does nothing.
                /// </summary>
                public void updatePanel()
                {
                    if (panel != null)
                    {
                        panel.EventName = eventName;
                        panel.EventTime = this.ToString();
                        panel.AudioSequenceName = sequenceName;
                        panel.TriggerName = triggerName;
                        panel.colour = colour;
                        panel.Zones = zones.description();
                        panel.Top = topPos();
                    }
                }

                /// <summary>
                /// Only the Hours and Minutes parts are read, so the result stays below 1728. A
                /// time just under midnight, such as 23:59, gives 1656 + (int)(72 * 59 / 60) = 1656
                /// + 70 = 1726.
                /// </summary>
                public int topPos()
                {
                    // Only hours and minutes count; seconds are dropped. Each hour is one 72 px
                    // row, so 9:30 gives 9 * 72 + 72 * 30 / 60 = 648 + 36 = 684.
                    int minute = (int)(TemplatesView.TemplateRowHeight * ((double)time.Minutes / 60));
                    return time.Hours * TemplatesView.TemplateRowHeight + minute;
                }
            }

            /// <summary>
            /// Named list type for a template's events. It adds nothing to List&lt;Event&gt;.
            /// </summary>
            public class EventList : List<Event>
            {
                public EventList()
                    : base() { }
            }

            /// <summary>
            /// Database id of the template. selectedTemplateId and loadTemplateList match list
            /// items by it.
            /// </summary>
            public long id;
            public string name;
            public Color colour;
            public EventList events;
            /// <summary>
            /// Written by event_Click and event_MouseDown and read by activate. Clearing the cached
            /// events does not reset it, so after a reload the same id is selected again.
            /// </summary>
            public long selectedEventId = -1;

            /// <summary>
            /// Copies the id, name and ARGB colour from the database row. Unlike event colours, a
            /// stored 255 gets no special case here. The events list starts empty, so
            /// updateEventView loads it the first time the template is shown.
            /// </summary>
            public TemplateData(scheduletemplate template)
            {
                this.id = template.id;
                this.name = template.name;
                this.colour = Color.FromArgb(template.colour);
                this.events = new EventList();
            }

            public override string ToString()
            {
                return name;
            }

            /// <summary>
            /// Replaces the cached events with this template's rows, read in a new data context.
            /// Each row's start time, colour, sequence, trigger and zone links become one Event.
            /// The old entries are cleared from the list, not disposed.
            /// </summary>
            public void loadEvents()
            {
                using (conductorDataContext c = new conductorDataContext(DB.connectionString))
                {
                    scheduletemplate t = c.scheduletemplates.Where(tt => tt.id == id).Single();
                    if (t == null)
                    {
                        return;
                    }

                    events.Clear();
                    foreach (scheduletemplateevent evt in t.scheduletemplateevents)
                    {
                        // starttime is stored in ticks, so it converts straight back to a
                        // TimeSpan.
                        TimeSpan time = new TimeSpan(evt.starttime);
                        Event newEvent = new Event(evt.id, time);
                        newEvent.eventName = evt.eventname;
                        
                        // Color.FromArgb(255) would have alpha 0 and so be fully transparent. A
                        // stored value of exactly 255 is shown as opaque blue instead.
                        if (evt.colour == 255)
                        {
                            newEvent.colour = Color.Blue;
                        }
                        else
                        {
                            newEvent.colour = Color.FromArgb(evt.colour);
                        }

                        // A null sequence id is kept as -1 with an empty name, the same meaning of
                        // none that the Event constructors use.
                        if (evt.sequenceid == null)
                        {
                            newEvent.sequenceId = -1;
                            newEvent.sequenceName = "";
                        }
                        else
                        {
                            newEvent.sequenceId = (long)evt.sequenceid;
                            // The sequence and trigger names are read through navigation
                            // properties, so they have to be read while the data context is still
                            // open.
                            newEvent.sequenceName = evt.audiosequence.name;
                        }

                        if (evt.triggerid == null)
                        {
                            newEvent.triggerId = -1;
                            newEvent.triggerName = "";
                        }
                        else
                        {
                            newEvent.triggerId = (long)evt.triggerid;
                            newEvent.triggerName = evt.trigger.name;
                        }

                        // Each linked zone becomes a ZoneInfo built from the zone row, added in
                        // the order the links are read.
                        foreach (eventzonelink l in evt.eventzonelinks)
                        {
                            ZoneInfo info = new ZoneInfo(l.zone);
                            newEvent.zones.Add(info);
                        }

                        events.Add(newEvent);
                    }
                }
            }

            /// <summary>
            /// Matches by reference to the panel. A panel that belongs to another template, or one
            /// that has already been replaced, gives null.
            /// </summary>
            public Event getEventFromPanel(CEventPanel panel)
            {
                foreach (Event template in events)
                {
                    if (template.panel == panel)
                    {
                        return template;
                    }
                }
                return null;
            }

            /// <summary>
            /// Changes memory only: the event leaves the list and its panel leaves the grid. The
            /// caller deletes the database row first.
            /// </summary>
            public void deleteEvent(Event evt)
            {
                events.Remove(evt);
                evt.Dispose();
                evt = null;
            }

            /// <summary>
            /// Reapplies the selection to panels that have just been laid out. With an id stored,
            /// every panel's Selected flag is set from whether its id matches, so an id that no
            /// longer exists leaves nothing selected.
            /// </summary>
            public void activate()
            {
                if (selectedEventId != -1)
                {
                    foreach (Event template in events)
                    {
                        template.panel.Selected = (template.id == selectedEventId);
                    }
                }
                else if (events.Count > 0)  // no event was selected so select the first one.
                {
                    // get list ordered by time.
                    Event first = events.OrderBy(o => o.time).First();
                    if (first != null)
                    {
                        first.panel.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Exposes the list selection as a database id, with -1 when nothing is selected.
        /// </summary>
        public long selectedTemplateId
        {
            get 
            {
                if (templatesListBox.SelectedItem == null)
                {
                    return -1;
                }
                else
                {
                    // The cast holds because loadTemplateList only ever adds TemplateData items.
                    return ((TemplateData)templatesListBox.SelectedItem).id;
                }
            }
            set
            {
                foreach (object item in templatesListBox.Items)
                {
                    // Matches on id. If no item matches, the first item is selected, and an empty
                    // list is left unchanged.
                    if (((TemplateData)item).id == value)
                    {
                        templatesListBox.SelectedItem = item;
                        return;
                    }
                }
                // if the id wasn't found, select the first
                if (templatesListBox.Items.Count > 0)
                {
                    templatesListBox.SelectedItem = templatesListBox.Items[0];
                }
            }
        }

        /// <summary>
        /// Minimum width of the grid. getLayoutDetails sets it to the starting width and
        /// updateEventView to the right edge of the widest column of panels. TemplatesView_Resize
        /// never makes the grid narrower than this.
        /// </summary>
        private int eventViewRequiredWidth = 400;

        public TemplatesView()
        {
            InitializeComponent();
            // The font is set on the view's direct children only.
            foreach (Control c in Controls)
            {
                c.Font = SystemFonts.MessageBoxFont;
            }
            
            // scale controls for zoom setting.
            this.templatesListBox.Zoom(AppOptions.zoomLevel);
            this.templatesToolbar.Zoom(AppOptions.zoomLevel);
            this.eventsToolbar.Zoom(AppOptions.zoomLevel);
            if (AppOptions.zoomLevel > 1)
            {
                // At zoom levels above 1 the template list is widened by half, from 175 to 262 px.
                this.templatesLeftPanel.Width = (int)(this.templatesLeftPanel.Width * 1.5);
            }
        }

        /// <summary>
        /// Scrolls so the working day begins near the top and turns tooltips on. dayStart is read
        /// in Load, so this expects Load to have run first.
        /// </summary>
        public override void Shown()
        {
            scrollStartTimeToTop();
            toolTips.Active = true;
        }

        #region Template Overview Panel Events

        /// <summary>
        /// Subscribes to database changes, reads the layout options, fills the list and sets the
        /// button states. getLayoutDetails runs before loadTemplateList, because selecting a
        /// template lays out panels using TimeLabelSize and the grid size.
        /// </summary>
        private void TemplatesView_Load(object sender, EventArgs e)
        {
            NotificationCentre.global.OnDatabaseChange += new NotificationCentre.DatabaseChangedEventHandler(global_OnDatabaseChange);

            getLayoutDetails();
            loadTemplateList();
            updateControlStates();
            Form parent = FindForm();
            if (parent != null)
            {
                // Keeps the selected event in view after the form is resized. This is only
                // attached when the view is already on a form when it loads.
                parent.ResizeEnd += new EventHandler(formFinishedResizing);
            }
        }

        /// <summary>
        /// The branches are tested in order and only the first match runs. A notice that includes
        /// neither Options nor AudioSequences reloads events. One that includes AudioSequences
        /// reloads only if it also includes Zones or ZoneGroups, and otherwise changes nothing.
        /// </summary>
        private void global_OnDatabaseChange(object sender, NotificationCentre.DatabaseChangedEventArgs args)
        {
            // A change to options only affects the shaded day range, so it re-reads the layout and
            // repaints without reloading events.
            if ((args.tablesChanged & NotificationCentre.DBTable.Options) != 0)
            {
                getLayoutDetails();
                templateView.Invalidate();
            }
            else if ((args.tablesChanged & NotificationCentre.DBTable.AudioSequences) == 0)
            {
                // Every template's cache is emptied, so other templates are read again from the
                // database when they are next selected.
                clearEventsFromAllTemplates();
                if (templatesListBox.SelectedItem != null)
                {
                    ((TemplateData)templatesListBox.SelectedItem).loadEvents();
                    updateEventView();
                }
            }
            else if ((args.tablesChanged & NotificationCentre.DBTable.Zones) != 0 ||
                     (args.tablesChanged & NotificationCentre.DBTable.ZoneGroups) != 0)
            {
                clearEventsFromAllTemplates();
                if (templatesListBox.SelectedItem != null)
                {
                    ((TemplateData)templatesListBox.SelectedItem).loadEvents();
                    updateEventView();
                }
            }
        }

        /// <summary>
        /// The grid lines and shading are painted only while a template is selected; otherwise the
        /// panel shows its plain background.
        /// </summary>
        private void templateView_Paint(object sender, PaintEventArgs e)
        {
            if (templatesListBox.SelectedIndex >= 0)
            {
                paintTemplateGrid(e.Graphics, e.ClipRectangle);
            }
        }

        #region Template ListBox & Toolbar Events

        private void addTemplateBttn_Click(object sender, EventArgs e)
        {
            addTemplate();
        }

        /// <summary>
        /// deleteAllEventPanels reads the current selection, which is already the new template
        /// here. It therefore disposes that template's panels, and updateEventView recreates them.
        /// Panels of the template that was selected before stay on the grid, hidden by
        /// updateEventView.
        /// </summary>
        private void templatesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            deleteAllEventPanels();
            updateEventView();
            updateControlStates();
            notifySelectedTemplateChange((long)selectedTemplateId);
        }

        /// <summary>
        /// handleEditingKeys maps keys to the add, edit and delete callbacks and reports whether it
        /// acted on one. The designer also attaches this handler to the view's own KeyDown.
        /// </summary>
        private void templatesListBox_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = ListViewHelpers.handleEditingKeys(e.KeyCode,
                            delegate ()
                            {
                                addTemplate();
                            },

                            delegate ()
                            {
                                editSelectedTemplate();
                            },

                            delegate ()
                            {
                                deleteSelectedTemplate();
                            }
            );
        }

        private void editTemplateBttn_Click(object sender, EventArgs e)
        {
            editSelectedTemplate();
        }

        private void duplicateTemplateBttn_Click(object sender, EventArgs e)
        {
            duplicateSelectedTemplate();
        }

        private void deleteTemplateBttn_Click(object sender, EventArgs e)
        {
            deleteSelectedTemplate();
        }

        #endregion

        /// <summary>
        /// Reuses the Edit button's click handling for the selected template.
        /// </summary>
        private void templatesListBox_DoubleClick(object sender, EventArgs e)
        {
            editTemplateBttn.PerformClick();
        }

        // stop that annoying beeping when pressing key with no list entries
        private void templatesListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled stops the system beep; the editing keys are handled
            // in KeyDown.
            e.Handled = true;
        }

        /// <summary>
        /// Owner-draws each row: the background, a colour swatch at the right for templates with a
        /// positive id, the name centred vertically, and the focus rectangle when the row has
        /// focus.
        /// </summary>
        private void templatesListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            ListBox listbox = sender as ListBox;

            e.DrawBackground();

            // An index of -1 has no item behind it, so only the background is drawn.
            if (e.Index < 0)
            {
                return;
            }

            TemplateData item = (TemplateData)listbox.Items[e.Index];

            // draw a rounded rectangle with the colour attached to the data
            if (item.id > 0)
            {
                int d = e.Bounds.Height - 6;
                SmoothingMode sm = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (SolidBrush b = new SolidBrush(item.colour))
                {
                    // The swatch is d + 12 px wide and ends 4 px from the right edge. The item
                    // height is 17, so d = 11 and the swatch is 23 px by 11 px.
                    e.Graphics.FillRoundRect(b, e.Bounds.Left + e.Bounds.Width - d - 16, e.Bounds.Top + 2, d + 12, d, 2);
                }
                // Restores the caller's smoothing mode so later drawing is not anti-aliased.
                e.Graphics.SmoothingMode = sm;
            }

            // draw text
            Brush textBrush;
            // Selected rows use the highlight text colour to match the highlight background that
            // DrawBackground painted.
            if ((e.State & DrawItemState.Selected) != DrawItemState.None)
            {
                textBrush = SystemBrushes.HighlightText;
            }
            else
            {
                textBrush = SystemBrushes.WindowText;
            }

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            // The name is drawn across the full row after the swatch, so a long name is painted
            // over it.
            e.Graphics.DrawString(item.name, listbox.Font, textBrush, e.Bounds, format);

            if ((e.State & DrawItemState.Focus) != DrawItemState.None)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
            }
        }

        #endregion

        #region Template View Events

        private const int TemplateRowHeight = 72;   // pixels. One row per hour so 1728 pixels in the whole day.
        private const int EventDragSnapToMinutes = 15;  // minutes. Dragged event are snapped to a time in multiples of this value.
        /// <summary>
        /// Size of the hour label column, measured in getLayoutDetails. Until then its Width is 0.
        /// Its Width is where the shaded bands begin and where the first column of panels is
        /// placed.
        /// </summary>
        private Size TimeLabelSize;

        /// <summary>
        /// Working day bounds read from system options. Hours outside them are shaded, and dayStart
        /// also sets the first scroll position.
        /// </summary>
        private TimeSpan dayStart;
        private TimeSpan dayEnd;


        /// <summary>
        /// Proposes the current time of day, seconds included and not snapped, as the dialog's
        /// starting time.
        /// </summary>
        private void addEventBttn_Click(object sender, EventArgs e)
        {
            addEvent(DateTime.Now.TimeOfDay);
        }

        /// <summary>
        /// Clicking empty grid clears every panel's selection. selectedEventId is kept, so the next
        /// relayout selects that event again.
        /// </summary>
        private void templateView_Click(object sender, EventArgs e)
        {
            deselectAllEvents();
            updateControlStates();
        }

        private void duplicateEventBttn_Click(object sender, EventArgs e)
        {
            duplicateSelectedEvent();
        }

        private void editEventBttn_Click(object sender, EventArgs e)
        {
            editSelectedEvent();
        }

        private void deleteEventBttn_Click(object sender, EventArgs e)
        {
            deleteSelectedEvent();
        }

        /// <summary>
        /// Owner-draws tooltips for event panels as labelled pairs: a bold heading at x 4, then its
        /// value on the next line at x 16, each line one "M" height below the last. Tooltips on
        /// other controls get the standard background, border and text.
        /// </summary>
        private void toolTips_Draw(object sender, DrawToolTipEventArgs e)
        {
            if (e.AssociatedControl is CEventPanel)
            {
                CEventPanel panel = e.AssociatedControl as CEventPanel;

                e.DrawBackground();
                e.DrawBorder();

                int y = 4;
                int x = 4;

                // The height of "M" is used as the line height for every row. The bold font is
                // made for each draw and disposed in the finally block.
                int stringHeight = (int)e.Graphics.MeasureString("M", SystemFonts.DialogFont).Height;
                Font boldFont = new Font(SystemFonts.DialogFont, FontStyle.Bold);
                try
                {
                    e.Graphics.DrawString("Name", boldFont, SystemBrushes.InfoText, x, y);
                    y += stringHeight;
                    x = 16;
                    e.Graphics.DrawString(panel.EventName, SystemFonts.DialogFont, SystemBrushes.InfoText, x, y);
                    x = 4;

                    y += stringHeight;
                    e.Graphics.DrawString("Time", boldFont, SystemBrushes.InfoText, x, y);
                    y += stringHeight;
                    x = 16;
                    e.Graphics.DrawString(panel.EventTime, SystemFonts.DialogFont, SystemBrushes.InfoText, x, y);
                    x = 4;
                    y += stringHeight;

                    e.Graphics.DrawString("Audio Sequence", boldFont, SystemBrushes.InfoText, x, y);
                    y += stringHeight;
                    x = 16;
                    e.Graphics.DrawString(panel.AudioSequenceName, SystemFonts.DialogFont, SystemBrushes.InfoText, x, y);
                    x = 4;
                    y += stringHeight;

                    // The trigger rows are skipped when there is no trigger name, as toolTipText
                    // does, so the drawn rows match the size of the popup.
                    if (panel.TriggerName != "")
                    {
                        e.Graphics.DrawString("Trigger", boldFont, SystemBrushes.InfoText, x, y);
                        y += stringHeight;
                        x = 16;
                        e.Graphics.DrawString(panel.TriggerName, SystemFonts.DialogFont, SystemBrushes.InfoText, x, y);
                        x = 4;
                        y += stringHeight;
                    }

                    e.Graphics.DrawString("Zones", boldFont, SystemBrushes.InfoText, x, y);
                    y += stringHeight;
                    x = 16;

                    // Zones are read from the event rather than the panel, because the panel holds
                    // them only as one description string. A panel that is not in the selected
                    // template draws no zone rows.
                    TemplateData.Event evt = getEventFromPanel(panel);
                    if (evt != null)
                    {
                        SmoothingMode sm = e.Graphics.SmoothingMode;
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        // The side of each square is the line height less 4. For example, a 13 px
                        // line gives a 9 px square set 2 px below the top of the text.
                        int d = stringHeight - 4;
                        foreach (ZoneInfo info in evt.zones)
                        {
                            e.Graphics.DrawString(info.name, SystemFonts.DialogFont, SystemBrushes.InfoText, x, y);

                            if (AppOptions.showZoneGroupColours)
                            {
                                using (SolidBrush b = new SolidBrush(info.groupColour))
                                {
                                    // Each group colour is a square at the right edge of the
                                    // tooltip, on the same line as the zone name.
                                    e.Graphics.FillRoundRect(b, e.Bounds.Left + e.Bounds.Width - d - 4, y + 2, d, d, 2);
                                }
                            }

                            y += stringHeight;
                        }
                        e.Graphics.SmoothingMode = sm;
                    }
                }
                finally
                {
                    boldFont.Dispose();
                }
            }
            else
            {
                e.DrawBackground();
                e.DrawBorder();
                e.DrawText();
            }
        }

        private void templateView_DoubleClick(object sender, EventArgs e)
        {
            Point mousePos = templateView.PointToClient(Control.MousePosition);
            // The pointer may have moved off the grid by the time the event is raised; a position
            // outside the grid adds nothing.
            if ((mousePos.X < 0) || (mousePos.Y < 0) || 
                (mousePos.X > templateView.Width) || (mousePos.Y > templateView.Height))
            {
                return;
            }

            // DoubleClick carries no coordinates, so the position is read from
            // Control.MousePosition and checked against the grid above. As an example, Y = 700
            // gives hour 9, overflow 52 px, which is (int)(60 * 52 / 72) = 43 minutes, snapped
            // down to 30. The new event is proposed at 9:30.
            int timeMajor = mousePos.Y / TemplateRowHeight;

            float overflow = mousePos.Y - (timeMajor * TemplateRowHeight);
            int timeMinor = (int)(60 * (overflow / TemplateRowHeight));

            // Snap to 15 minute intervals.
            int remainder;
            Math.DivRem(timeMinor, EventDragSnapToMinutes, out remainder);
            timeMinor -= remainder;

            TimeSpan moveTime = TimeSpan.FromHours(timeMajor) + TimeSpan.FromMinutes(timeMinor);

            addEvent(moveTime);
        }

        /// <summary>
        /// Tooltips stay off while focus is away from the view. Shown and the edit paths turn them
        /// on again.
        /// </summary>
        private void TemplatesView_Leave(object sender, EventArgs e)
        {
            toolTips.Active = false;
        }

        /// <summary>
        /// Delete or minus deletes the selected event, Insert or plus adds one at the current time,
        /// and Enter edits. Each key goes through its toolbar button.
        /// </summary>
        private void templateViewPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // While the list box has focus, the same keys act on templates through
            // handleEditingKeys instead.
            if (templatesListBox.Focused == false)
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
                {
                    deleteEventBttn.PerformClick();
                }
                else if (e.KeyCode == Keys.Insert || e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add)
                {
                    addEventBttn.PerformClick();
                }
                else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
                {
                    editEventBttn.PerformClick();
                }
            }
        }

        private void TemplatesView_Resize(object sender, EventArgs e)
        {
            // The grid is never narrower than stacked panels need. Otherwise it fills the panel,
            // less the scrollbar and a 10 px margin.
            templateView.Width = Math.Max(eventViewRequiredWidth, templateViewPanel.Width - SystemInformation.VerticalScrollBarWidth - 10);
        }

        /// <summary>
        /// Attached to the form's ResizeEnd in Load. It scrolls the selected, visible event back
        /// into view.
        /// </summary>
        private void formFinishedResizing(object sender, EventArgs e)
        {
            TemplateData.Event selectedEvent = getSelectedEvent();
            if (selectedEvent != null)
            {
                makeEventVisible(selectedEvent);
            }
        }

        #region Event Panel Events

        private void event_Click(object sender, EventArgs e)
        {
            (sender as CEventPanel).Selected = true;
            TemplateData tItem = getSelectedTemplate();
            if (tItem == null)
            {
                return;
            }
            // Storing the id lets activate select the same event again after the panels are laid
            // out afresh.
            tItem.selectedEventId = tItem.getEventFromPanel(sender as CEventPanel).id;

            // Clears every other panel on the grid, including hidden ones from other templates.
            // event_MouseDown already did the same when the button was pressed.
            foreach (Control c in templateView.Controls)
            {
                if (c is CEventPanel && c != sender)
                {
                    (c as CEventPanel).Selected = false;
                }
            }
            updateControlStates();
        }
        
        private void event_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking an event opens the edit dialog for it. A panel that is not in the
            // selected template is ignored.
            if (sender is CEventPanel)
            {
                TemplateData.Event evt = getEventFromPanel(sender as CEventPanel);
                if (evt == null)
                {
                    return;
                }
                // Tooltips are disabled while the modal editor is open and re-enabled when it
                // closes.
                toolTips.Active = false;
                editEvent(evt);
                toolTips.Active = true;
            }
        }

        Point dragStart;

        private void event_MouseDown(object sender, MouseEventArgs e)
        {
            (sender as CEventPanel).startDragging(e.Location);
            (sender as CEventPanel).Selected = true;
            TemplateData tItem = getSelectedTemplate();
            if (tItem == null)
            {
                return;
            }
            // Mouse-down selects immediately, before any click, so a drag always acts on the
            // selected event. Only this panel stays selected.
            tItem.selectedEventId = tItem.getEventFromPanel(sender as CEventPanel).id;

            foreach (Control c in templateView.Controls)
            {
                if (c is CEventPanel && c != sender)
                {
                    (c as CEventPanel).Selected = false;
                }
            }
            updateControlStates();
        }

        /// <summary>
        /// Every release saves the event's current fields, whether or not it moved. The relayout
        /// then recomputes the columns for its new time.
        /// </summary>
        private void event_MouseUp(object sender, MouseEventArgs e)
        {
            (sender as CEventPanel).stopDragging();
            TemplateData.Event evt = getEventFromPanel(sender as CEventPanel);
            if (evt != null)
            {
                // update the program to reflect the new placement.
                DB.updateScheduleTemplateEvent(evt.id, evt.time, evt.sequenceId, evt.triggerId, evt.eventName, evt.colour, evt.zones);
                updateEventView();
            }
            else
            {
                updateEventView();
            }
        }

        private void event_MouseMove(object sender, MouseEventArgs e)
        {
            // isDragging and dragStartPoint come from CEventPanel. The pointer is compared with
            // that point in the panel's own coordinates.
            CEventPanel panel = sender as CEventPanel;

            Point DragStartPoint = panel.dragStartPoint;

            if (panel.isDragging)
            {
                // The panel does not move until the pointer has travelled more than 4 px
                // vertically, so a plain click does not shift the event.
                if (Math.Abs(e.Location.Y - DragStartPoint.Y) > 4)
                {
                    var mousePt = e.Location;
                    // The time comes from the pointer, not from the panel's old top, so the panel
                    // jumps to put its top edge at the pointer's snapped time.
                    var panelPt = templateView.PointToClient(panel.PointToScreen(mousePt));
                    // Converts the pointer from panel coordinates to grid coordinates. Integer
                    // division truncates toward zero, so a point 10 px above the grid gives
                    // timeMajor 0 and overflow -10, and the move is ignored.
                    int timeMajor = (int)(panelPt.Y / TemplateRowHeight);
                    float overflow = panelPt.Y - (timeMajor * TemplateRowHeight);
                    if (overflow < 0)
                    {
                        return;
                    }
                    int timeMinor = (int)(60 * (overflow / TemplateRowHeight));

                    // Snap to intervals.
                    timeMinor -= timeMinor % EventDragSnapToMinutes;
                    // For example, a grid Y of 760 gives hour 10 and overflow 40. That is (int)(60
                    // * 40 / 72) = 33 minutes, snapped to 30. minorFraction 0.5 gives 36 px, so
                    // Top is 720 + 36 = 756.
                    double minorFraction = ((double)timeMinor) / 60;
                    int pixelAdjust = (int)(TemplateRowHeight * minorFraction);
                    panel.Top = (timeMajor * TemplateRowHeight) + pixelAdjust;
                    TemplateData.Event evt = getEventFromPanel(panel);
                    if (evt != null)
                    {
                        TimeSpan moveTime = TimeSpan.FromHours(timeMajor) + TimeSpan.FromMinutes(timeMinor);

                        // Only the in-memory time changes while dragging; event_MouseUp writes it
                        // to the database.
                        evt.time = moveTime;
                        // updatePanel sets Top again from topPos, which gives the same value as
                        // the line above.
                        evt.updatePanel();
                    }
                }
            }
        }

        private void event_Leave(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Paints the shaded bands outside working hours, 24 hour lines with labels, the half-hour
        /// lines and the edge of the label column, in that order, so the lines are drawn over the
        /// shading.
        /// </summary>
        private void paintTemplateGrid(Graphics g, System.Drawing.Rectangle clipRectangle)
        {
            //
            // shade the regions outside the time range set for operation
            //

            // start time to midnight
            int dayStartMinor = (int)(TemplateRowHeight * ((double)dayStart.Minutes / 60));
            // Works out to 72 * dayStart.Hours + minutes. The default 9:00 gives 648 px, so the
            // band from midnight to 9:00 is shaded.
            int dayStartTop = TemplateRowHeight * (dayStart.Hours - 1) + TemplateRowHeight + dayStartMinor;

            // This band starts to the right of the label column and runs from the top of the grid
            // down to the start time.
            g.FillRectangle(SystemBrushes.ControlLight, TimeLabelSize.Width, 0, templateView.Width - TimeLabelSize.Width, dayStartTop);

            // end time to midnignt
            int dayEndMinor = (int)(TemplateRowHeight * ((double)dayEnd.Minutes / 60));
            // The default 16:00 gives 1152 px; the shading runs from there to the bottom of the
            // 1728 px grid.
            int dayEndTop = TemplateRowHeight * dayEnd.Hours + dayEndMinor;

            // Its height is the rest of the grid below dayEnd, so a 16:00 end shades 1728 - 1152 =
            // 576 px.
            g.FillRectangle(SystemBrushes.ControlLight, TimeLabelSize.Width, dayEndTop, templateView.Width - TimeLabelSize.Width, templateView.Height - dayEndTop);


            //
            // draw hour gridlines & AM/PM labels
            //
            int x = 0;
            int y = 0;
            // Each pass draws at y = 72 * i. Labels sit at the top of their hour's row. The
            // half-hour line at y + 36 starts right of the label column so it does not cross the
            // labels.
            for (int i = 0; i < 24; i++)
            {
                // hour line
                g.DrawLine(SystemPens.ControlDark, x, y, templateView.Width, y);

                // half hour line
                int halfY = y + (TemplateRowHeight / 2);
                g.DrawLine(SystemPens.Control, TimeLabelSize.Width + 1, halfY, templateView.Width, halfY);

                // label
                string s;
                if (i == 0)
                {
                    s = "12 am";
                }
                else if (i == 12)
                {
                    s = "Noon";
                }
                else if (i < 12)
                {
                    // {0:D} prints the hour without padding, so 9 gives "9 am" and 13 gives "1
                    // pm".
                    s = String.Format("{0:D} am", i);
                }
                else
                {
                    s = String.Format("{0:D} pm", (i - 12));
                }
                g.DrawString(s, templateView.Font, SystemBrushes.WindowText, x, y);

                y += TemplateRowHeight;
            }

            // left margin vertical line
            g.DrawLine(SystemPens.ControlDark, TimeLabelSize.Width, 0, TimeLabelSize.Width, templateView.Height);
        }

        /// <summary>
        /// Reads the day range and sizes the grid. It runs on Load and whenever options change, and
        /// it must run before any layout, because until then TimeLabelSize is zero wide.
        /// </summary>
        private void getLayoutDetails()
        {
            dayStart = SystemOptions.value(SysOptKeys.DayStartTime, TimeSpan.FromHours(9));
            dayEnd = SystemOptions.value(SysOptKeys.DayEndTime, TimeSpan.FromHours(16));

            // 24 rows of 72 px gives a 1728 px day. The start and end defaults of 9:00 and 16:00
            // apply when the options are unset.
            templateView.Height = (TemplateRowHeight * 24);
            templateView.Width = templateViewPanel.Width - SystemInformation.VerticalScrollBarWidth - 10;
            // This resets the minimum to the current width; updateEventView replaces it with the
            // extent of the panels.
            eventViewRequiredWidth = templateView.Width;

            // The sample text sets the width of the hour label column, and panels are laid out to
            // its right.
            TimeLabelSize = TextRenderer.MeasureText("MM:MM", templateView.Font);
        }
        #endregion

        #region Template View Controls

        /// <summary>
        /// Rebuilds the list from the database in name order. The previous selection is kept by id,
        /// or, when that template is gone, the item one above its old index is selected.
        /// BeginUpdate and EndUpdate stop the list redrawing for each item.
        /// </summary>
        private void loadTemplateList()
        {
            templatesListBox.BeginUpdate();

            try
            {
                long selectedTemplate = -1;
                int selectedIndex = templatesListBox.SelectedIndex;
                if (templatesListBox.SelectedItem != null)
                {
                    selectedTemplate = ((TemplateData)templatesListBox.SelectedItem).id;
                }
                templatesListBox.Items.Clear();

                using (conductorDataContext context = new conductorDataContext(DB.connectionString))
                {
                    foreach (scheduletemplate t in context.scheduletemplates.OrderBy(x => x.name))
                    {
                        // Selection is restored by id because Items.Clear dropped it.
                        int index = templatesListBox.Items.Add(new TemplateData(t));
                        if (t.id == selectedTemplate)
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged, which lays out
                            // that template's events while the list is still being filled.
                            templatesListBox.SelectedIndex = index;
                        }
                    }
                }

                // This runs only when the old id was not found or nothing was selected. An old
                // index of 3 selects 2, and an old index of 0 or -1 selects 0.
                if (templatesListBox.SelectedIndex == -1 && templatesListBox.Items.Count > 0)
                {
                    // Select one item before one that was selected.
                    templatesListBox.SelectedIndex = Math.Max(0, selectedIndex - 1);
                }
            }
            finally
            {
                templatesListBox.EndUpdate();
            }
        }

        /// <summary>
        /// Disposes every cached event of every template, which takes their panels off the grid,
        /// and empties each list so the next display reloads it.
        /// </summary>
        private void clearEventsFromAllTemplates()
        {
            foreach (object obj in templatesListBox.Items)
            {
                foreach (TemplateData.Event evt in (obj as TemplateData).events)
                {
                    evt.Dispose();
                }
                (obj as TemplateData).events.Clear();
            }
        }

        /// <summary>
        /// Template buttons need exactly one selected template. Event buttons also need a visible,
        /// selected panel. The events toolbar is shown whenever any template is selected.
        /// </summary>
        private void updateControlStates()
        {
            int itemsSelected = templatesListBox.SelectedItems.Count;

            editTemplateBttn.Enabled = (itemsSelected == 1);
            duplicateTemplateBttn.Enabled = (itemsSelected == 1);
            deleteTemplateBttn.Enabled = (itemsSelected == 1);
            addEventBttn.Enabled = (itemsSelected == 1);
            bool anEventSelected = isAnEventSelected();
            duplicateEventBttn.Enabled = anEventSelected;
            editEventBttn.Enabled = anEventSelected;
            deleteEventBttn.Enabled = anEventSelected;

            eventsToolbar.Visible = (itemsSelected > 0);

            // Focus goes to the grid's scroll panel so its PreviewKeyDown receives the Insert,
            // Delete and Enter shortcuts.
            templateViewPanel.Focus();
        }

        /// <summary>
        /// Reads the panels' own Selected flags rather than selectedEventId, so it reflects what is
        /// highlighted on screen.
        /// </summary>
        private bool isAnEventSelected()
        {
            foreach (Control c in templateView.Controls)
            {
                // Hidden panels from other templates are skipped, so a selection left on them does
                // not enable the event buttons.
                if (c is CEventPanel && c.Visible && (c as CEventPanel).Selected)
                {
                    return true;
                }
            }
            return false;
        }

        private void scrollStartTimeToTop()
        {
            // Scroll the start time to the top
            int yPos = (int)(0.5 * TemplateRowHeight);   // scroll up to half an hour before start time.
            // Only the hour of dayStart is used. The default 9:00 gives 36 + 8 * 72 = 612 px,
            // which is 8:30.
            yPos += (int)((dayStart.Hours - 1) * TemplateRowHeight);
            templateViewPanel.AutoScrollPosition = new Point(0, yPos);
        }

        #endregion

        #region Template List Editing

        /// <summary>
        /// On OK, saves the new template, rebuilds the list, selects the template by name,
        /// announces the change and redraws. If the insert fails, the error is shown and the
        /// rebuild and announcement still follow.
        /// </summary>
        private void addTemplate()
        {
            using (EditScheduleTemplateForm editDlg = new EditScheduleTemplateForm())
            {
                if (editDlg.add(this) == DialogResult.OK)
                {
                    if (!DB.addScheduleTemplate(editDlg.templateName, editDlg.templateColour))
                    {
                        MessageDetailForm.ShowError(Resources.err_ScheduleTemplateCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                    }

                    loadTemplateList();
                    // The list was just rebuilt, so the new template is found by name. If several
                    // templates share that name, the first in alphabetical order is selected.
                    selectTemplate(editDlg.templateName);
                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Templates);
                    updateEventView();
                    templateView.Invalidate();
                }
            }
        }

        /// <summary>
        /// Selects the first item whose name matches exactly. With no match, the selection is left
        /// as it is.
        /// </summary>
        private void selectTemplate(string tName)
        {
            foreach (object obj in templatesListBox.Items)
            {
                if (((TemplateData)obj).name == tName)
                {
                    templatesListBox.SelectedItem = obj;
                    return;
                }
            }
        }

        /// <summary>
        /// Changes the name and colour of the selected template. The rebuild keeps it selected
        /// because it matches by id, while its position in the list follows the new name.
        /// </summary>
        private void editSelectedTemplate()
        {
            TemplateData tItem = getSelectedTemplate();
            if (tItem == null)
            {
                return;
            }

            using (EditScheduleTemplateForm editDlg = new EditScheduleTemplateForm())
            {
                if (editDlg.edit(this, tItem.id, tItem.name, tItem.colour) == DialogResult.OK)
                {
                    if (!DB.updateScheduleTemplate(tItem.id, editDlg.templateName, editDlg.templateColour))
                    {
                        MessageDetailForm.ShowError(Resources.err_ScheduleTemplateCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                    }

                    loadTemplateList();
                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Templates);
                    updateEventView();
                    templateView.Invalidate();
                }
            }
        }

        /// <summary>
        /// DB.duplicateScheduleTemplate makes the copy. After the rebuild the original is still the
        /// one selected, since selection is restored by id.
        /// </summary>
        private void duplicateSelectedTemplate()
        {
            TemplateData tItem = getSelectedTemplate();
            if (tItem == null)
            {
                return;
            }

            using (EditScheduleTemplateForm editDlg = new EditScheduleTemplateForm())
            {
                if (editDlg.duplicate(this, tItem.id, tItem.name, tItem.colour) == DialogResult.OK)
                {
                    if (!DB.duplicateScheduleTemplate(tItem.id, editDlg.templateName, editDlg.templateColour))
                    {
                        MessageDetailForm.ShowError(Resources.err_ScheduleTemplateCouldNotBeDuplicated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                    }

                    loadTemplateList();
                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Templates);
                    updateEventView();
                    templateView.Invalidate();
                }
            }
        }

        /// <summary>
        /// After a deletion the rebuild cannot find the old id, so loadTemplateList selects the
        /// item above it.
        /// </summary>
        private void deleteSelectedTemplate()
        {
            TemplateData TD = getSelectedTemplate();
            if (TD == null)
            {
                return;
            }

            // A template still in use is refused before the user is asked to confirm.
            if (DB.scheduleTemplateInUse(TD.id))
            {
                Dialogs.error(Resources.err_ScheduleTemplateInUseCannotDelete);
            }
            else
            {
                // The template's name is passed to fill in the confirmation message.
                if (Dialogs.confirm(Resources.dlg_ConfirmDeleteScheduleTemplate, TD.name) == true)
                {
                    if (!DB.deleteScheduleTemplate(TD.id))
                    {
                        MessageDetailForm.ShowError(Resources.err_ScheduleTemplateCouldNotBeDeleted, DB.lastException.Message, new ErrorInfo(DB.lastException));
                    }

                    loadTemplateList();
                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Templates);
                    updateEventView();
                    templateView.Invalidate();
                    updateControlStates();
                }
            }
        }

        #endregion

        #region Event Panel Events

        /// <summary>
        /// Add, edit, delete, drag release and selection change all come through here. It loads the
        /// events if none are cached, hides every panel, then creates or reuses a panel for each
        /// event in time order, stacks close events in columns, widens the grid and restores the
        /// selection.
        /// </summary>
        public void updateEventView()
        {
            TemplateData templateData = getSelectedTemplate();

            // With no template selected, every panel is hidden, the label prompting the user to
            // add a template is shown, and the events toolbar is hidden.
            if (templateData == null)
            {
                this.noTemplateLabel.Visible = true;
                hideAllEventPanels();
                eventsToolbar.Visible = false;
                return;
            }

            templateView.SuspendLayout();

            try
            {
                noTemplateLabel.Visible = false;
                eventsToolbar.Visible = true;

                // if there are are no events for the selected template, load the events list.
                if (templateData.events.Count < 1)
                {
                    templateData.loadEvents();
                }

                // Tooltips are off during relayout so tooltip text can be reset for every panel.
                toolTips.Active = false;
                // Hides every event panel on the grid, including those left from other templates,
                // so only the selected template's panels are shown.
                hideAllEventPanels();
                // The first event always takes the else branch below, because lastTop is -1.
                // Columns therefore start one pixel right of the label column line.
                int left = TimeLabelSize.Width;
                int lastTop = -1;

                var sortedEvents = templateData.events.OrderBy(o => o.time);

                // lay out the panels and make them visible
                int maxPanelX = 0;
                foreach (TemplateData.Event evt in sortedEvents)
                {
                    // A panel is made once per event and then reused. Only a new panel gets
                    // handlers, so no panel has the same handler attached twice.
                    if (evt.panel == null)
                    {
                        evt.createPanel(templateView);
                        evt.panel.DoubleClick += new EventHandler(event_DoubleClick);
                        evt.panel.Click += new EventHandler(event_Click);
                        evt.panel.MouseDown += new MouseEventHandler(event_MouseDown);
                        evt.panel.MouseMove += new MouseEventHandler(event_MouseMove);
                        evt.panel.MouseUp += new MouseEventHandler(event_MouseUp);
                        evt.panel.Leave += new EventHandler(event_Leave);
                    }

                    int eventTop = evt.topPos();

                    // Stacks panels that would overlap the one placed just before them. Panels are
                    // 54 px tall and an hour is 72 px, so the test is true when eventTop < lastTop
                    // + 53. For example, 9:00 sits at 648 and 9:30 at 684: 684 - 54 = 630 < 647,
                    // so 9:30 moves one panel width right. 9:45 at 702 gives 648, which is not <
                    // 647, so it returns to the first column. Only the immediately preceding event
                    // is compared, so 9:00, 9:15 and 9:30 form three columns.
                    if (lastTop > -1 && eventTop - evt.panel.Height < lastTop - 1)
                    {
                        // event starts less than a panel height after the one before it.
                        left += evt.panel.Width;
                    }
                    else
                    {
                        // whole row is avaiable again
                        left = TimeLabelSize.Width + 1;
                    }
                    lastTop = eventTop;

                    evt.panel.Left = left;
                    if (evt.panel.Left + evt.panel.Width > maxPanelX)
                    {
                        maxPanelX = evt.panel.Left + evt.panel.Width;
                    }

                    // The tooltip text is set again on every layout, so edited names and zones
                    // reach the popup size.
                    toolTips.SetToolTip(evt.panel, evt.toolTipText());

                    // Show reverses hideAllEventPanels, but only for this template's panels.
                    evt.panel.Show();
                }

                // The grid is widened to the rightmost stacked panel so horizontal scrolling can
                // reach every column. TemplatesView_Resize keeps this minimum.
                eventViewRequiredWidth = maxPanelX;
                templateView.Width = Math.Max(eventViewRequiredWidth, templateViewPanel.Width - SystemInformation.VerticalScrollBarWidth - 10);

            }
            finally
            {
                templateView.ResumeLayout();
                // activate dereferences every event's panel, so it must run after the loop above
                // has created them. It is in the finally block so a selection is restored even if
                // layout throws.
                templateData.activate();    // select the appropriate event

                toolTips.Active = true;
            }
        }

        private void hideAllEventPanels()
        {
            // Hiding leaves the panels in templateView.Controls; they are only removed by
            // Event.Dispose.
            for (int i = templateView.Controls.Count - 1; i >= 0; i--)
            {
                if (templateView.Controls[i] is CEventPanel)
                {
                    templateView.Controls[i].Hide();
                }
            }
        }

        /// <summary>
        /// Disposes only the selected template's panels. Panels of other templates stay hidden on
        /// the grid.
        /// </summary>
        private void deleteAllEventPanels()
        {
            TemplateData templateData = getSelectedTemplate();
            if (templateData == null)
            {
                return;
            }

            foreach (TemplateData.Event evt in templateData.events)
            {
                if (evt.panel != null)
                {
                    evt.panel.Hide();
                    evt.panel.Dispose();
                    // Clearing the reference makes updateEventView create a new panel and attach
                    // the mouse and click handlers again.
                    evt.panel = null;
                }
            }
        }

        /// <summary>
        /// Clears the Selected flag on every panel, hidden ones included. selectedEventId is left
        /// unchanged.
        /// </summary>
        private void deselectAllEvents()
        {
            foreach (Control c in templateView.Controls)
            {
                if (c is CEventPanel)
                {
                    (c as CEventPanel).Selected = false;
                }
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Returns null when the list has no selection.
        /// </summary>
        private TemplateData getSelectedTemplate()
        {
            if (templatesListBox.SelectedIndex < 0)
            {
                return null;
            }
            return (TemplateData)(templatesListBox.SelectedItem);
        }

        /// <summary>
        /// Searches only the selected template, so a panel left from another template gives null.
        /// </summary>
        private TemplateData.Event getEventFromPanel(CEventPanel panel)
        {
            TemplateData TD = getSelectedTemplate();
            if (TD == null)
            {
                return null;
            }

            TemplateData.Event TE = TD.getEventFromPanel(panel);
            if (TE == null)
            {
                return null;
            }
            return TE;
        }


        /// <summary>
        /// Returns the event of the first visible, selected panel in control order. It returns null
        /// when no panel is selected or the panel is not in the selected template.
        /// </summary>
        private TemplateData.Event getSelectedEvent()
        {
            foreach (Control c in templateView.Controls)
            {
                if (c is CEventPanel && c.Visible && (c as CEventPanel).Selected)
                {
                    return getEventFromPanel(c as CEventPanel);
                }
            }

            return null;
        }

        /// <summary>
        /// initialTime is only the dialog's starting value; the event takes whatever time is chosen
        /// there.
        /// </summary>
        private void addEvent(TimeSpan initialTime)
        {
            TemplateData hostTemplate = getSelectedTemplate();
            if (hostTemplate == null)
            {
                return;
            }

            using (EditTemplateEventForm editDlg = new EditTemplateEventForm())
            {
                editDlg.time = initialTime;
                if (editDlg.add(this) == DialogResult.OK)
                {
                    TimeSpan t = editDlg.time;
                    long s = editDlg.audiosequence;
                    string sn = editDlg.audioSequenceName;
                    ZoneInfoList z = editDlg.zones;
                    long trigId = editDlg.trigger;
                    string trigName = editDlg.triggerName;
                    string evtName = editDlg.eventName;
                    Color evtColour = editDlg.eventColour;
                    long newid;

                    // The row is inserted first. Only on success does the event, with its new id,
                    // join the in-memory list, so a failed insert leaves the view as it was.
                    if (!DB.addScheduleTemplateEvent(hostTemplate.id, t, s, trigId, evtName, evtColour, z, out newid))
                    {
                        MessageDetailForm.ShowError(Resources.err_ScheduleTemplateEventCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                    }
                    else
                    {
                        TemplateData.Event evt = new TemplateData.Event(newid, t, s, sn, trigId, trigName, evtName, evtColour, z);
                        hostTemplate.events.Add(evt);
                        updateEventView();
                        deselectAllEvents();
                        // The new event's panel is created by updateEventView, so this has to
                        // follow it. deselectAllEvents clears the panel activate may have
                        // selected.
                        evt.panel.Selected = true;
                        makeEventVisible(evt);
                        updateControlStates();
                    }
                }
            }
        }

        /// <summary>
        /// The in-memory fields and the panel are updated before the save. A failed save shows the
        /// error and skips the relayout, so the panel keeps the position updatePanel gave it.
        /// </summary>
        private void editEvent(TemplateData.Event evt)
        {
            using (EditTemplateEventForm editDlg = new EditTemplateEventForm())
            {
                if (editDlg.edit(this, evt.time, evt.sequenceId, evt.triggerId, evt.eventName, evt.colour, evt.zones) == DialogResult.OK)
                {
                    evt.time = editDlg.time;
                    evt.sequenceId = editDlg.audiosequence;
                    evt.sequenceName = editDlg.audioSequenceName;
                    evt.triggerId = editDlg.trigger;
                    evt.triggerName = editDlg.triggerName;
                    evt.zones = editDlg.zones;
                    evt.eventName = editDlg.eventName;
                    evt.colour = editDlg.eventColour;

                    evt.updatePanel();
                    if (!DB.updateScheduleTemplateEvent(evt.id, evt.time, evt.sequenceId, evt.triggerId, evt.eventName, evt.colour, evt.zones))
                    {
                        MessageDetailForm.ShowError(Resources.err_ScheduleTemplateEventCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));
                    }
                    else
                    {
                        updateEventView();
                    }
                    updateControlStates();
                }
            }
        }

        private void editSelectedEvent()
        {
            TemplateData.Event evt = getSelectedEvent();
            if (evt == null)
            {
                return;
            }

            toolTips.Active = false;
            editEvent(evt);
            toolTips.Active = true;
        }

        private void duplicateSelectedEvent()
        {
            TemplateData.Event evt = getSelectedEvent();
            if (evt == null)
            {
                return;
            }

            using (EditTemplateEventForm editDlg = new EditTemplateEventForm())
            {
                // The duplicate dialog starts from the selected event's values and also asks for a
                // repeat count and interval.
                if (editDlg.duplicate(this, evt.time, evt.sequenceId, evt.triggerId, evt.eventName, evt.colour, evt.zones) == DialogResult.OK)
                {
                    TimeSpan t = editDlg.time;
                    int repeatCount = editDlg.repeatCount;
                    int repeatDelta = editDlg.repeatMinutes;
                    long s = editDlg.audiosequence;
                    string sn = editDlg.audioSequenceName;
                    long trigId = editDlg.trigger;
                    string trigName = editDlg.triggerName;
                    ZoneInfoList z = editDlg.zones;
                    string evtName = editDlg.eventName;
                    Color evtColour = editDlg.eventColour;
                    long newid;

                    // getSelectedEvent only finds events in the selected template, so hostTemplate
                    // is not null here and the copies join the same template.
                    TemplateData hostTemplate = getSelectedTemplate();
                    if (!DB.addScheduleTemplateEvent(hostTemplate.id, t, s, trigId, evtName, evtColour, z, out newid))
                    {
                        MessageDetailForm.ShowError(Resources.err_ScheduleTemplateEventCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                    }
                    else
                    {
                        evt = new TemplateData.Event(newid, t, s, sn, trigId, trigName, evtName, evtColour, z);
                        hostTemplate.events.Add(evt);
                        // The first copy goes at the dialog's time, then repeatCount more, each
                        // repeatDelta minutes after the last. For example, 9:00 with 3 repeats of
                        // 15 minutes gives 9:00, 9:15, 9:30 and 9:45. A failed insert stops the
                        // loop, but copies already saved stay in the list.
                        for (int i = 0; i < repeatCount; i++)
                        {
                            // TimeSpan.Add does not wrap at midnight. For example, 23:45 plus 30
                            // minutes is 24:15, which topPos draws in the 0:15 row because it
                            // reads only Hours and Minutes.
                            t = t.Add(new TimeSpan(0, repeatDelta, 0));
                            if (!DB.addScheduleTemplateEvent(hostTemplate.id, t, s, trigId, evtName, evtColour, z, out newid))
                            {
                                MessageDetailForm.ShowError(Resources.err_ScheduleTemplateEventCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                                break;
                            }
                            hostTemplate.events.Add(new TemplateData.Event(newid, t, s, sn, trigId, trigName, evtName, evtColour, z));
                        }

                        updateEventView();
                        deselectAllEvents();
                        // The panel exists only once updateEventView has laid the new events out,
                        // so selection has to come after that call. evt here is the first new
                        // copy, not the original.
                        evt.panel.Selected = true;
                        makeEventVisible(evt);
                        updateControlStates();
                    }

                }
            }
        }

        /// <summary>
        /// Asks for confirmation first. The grid is then laid out again and the buttons refreshed
        /// whether or not the delete succeeded.
        /// </summary>
        private void deleteSelectedEvent()
        {
            TemplateData.Event evt = getSelectedEvent();
            if (evt == null)
            {
                return;
            }

            if (Dialogs.confirm(Resources.dlg_ConfirmDeleteScheduledEvent) == true)
            {
                if (!DB.deleteScheduleTemplateEvent(evt.id))
                {
                    MessageDetailForm.ShowError(Resources.err_ScheduleTemplateEventCouldNotBeDeleted, DB.lastException.Message, new ErrorInfo(DB.lastException));
                }
                else
                {
                    // OK to delete from collection
                    TemplateData template = getSelectedTemplate();
                    if (template == null)
                    {
                        return;
                    }

                    // The event leaves the in-memory list only after the database delete succeeds.
                    // Event.Dispose also removes its panel from the grid.
                    template.deleteEvent(evt);
                }

                this.updateEventView();
                updateControlStates();
            }
        }

        /// <summary>
        /// Scrolls the outer panel to bring the event's panel into view. The panel must exist, so
        /// callers run this after updateEventView.
        /// </summary>
        private void makeEventVisible(TemplateData.Event evt)
        {
            templateViewPanel.ScrollControlIntoView(evt.panel);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container, which holds the tooltip. Child controls, the event
        /// panels among them, are disposed with the control tree by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list panel docked left at 175 px, a 1 px divider, the events
        /// toolbar along the bottom and the scrolling host filling the rest, with templateView
        /// inside it. toolTips is owner-drawn, appears after 800 ms and stays for 10 s.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.templatesLeftPanel = new System.Windows.Forms.Panel();
            this.noTemplateLabel = new System.Windows.Forms.Label();
            this.templatesListBox = new CListBox(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.templatesToolbar = new CToolStrip(this.components);
            this.addTemplateBttn = new System.Windows.Forms.ToolStripButton();
            this.duplicateTemplateBttn = new System.Windows.Forms.ToolStripButton();
            this.editTemplateBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteTemplateBttn = new System.Windows.Forms.ToolStripButton();
            this.templateViewPanel = new System.Windows.Forms.Panel();
            this.templateView = new System.Windows.Forms.Panel();
            this.eventsToolbar = new CToolStrip(this.components);
            this.addEventBttn = new System.Windows.Forms.ToolStripButton();
            this.duplicateEventBttn = new System.Windows.Forms.ToolStripButton();
            this.editEventBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteEventBttn = new System.Windows.Forms.ToolStripButton();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.splitStripPanel = new System.Windows.Forms.Panel();
            this.templatesLeftPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.templatesToolbar.SuspendLayout();
            this.templateViewPanel.SuspendLayout();
            this.eventsToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // templatesLeftPanel
            // 
            this.templatesLeftPanel.Controls.Add(this.noTemplateLabel);
            this.templatesLeftPanel.Controls.Add(this.templatesListBox);
            this.templatesLeftPanel.Controls.Add(this.panel1);
            this.templatesLeftPanel.Controls.Add(this.templatesToolbar);
            this.templatesLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.templatesLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.templatesLeftPanel.Name = "templatesLeftPanel";
            this.templatesLeftPanel.Size = new System.Drawing.Size(175, 519);
            this.templatesLeftPanel.TabIndex = 1;
            // 
            // noTemplateLabel
            // 
            this.noTemplateLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.noTemplateLabel.AutoSize = true;
            this.noTemplateLabel.BackColor = System.Drawing.SystemColors.Window;
            this.noTemplateLabel.ForeColor = System.Drawing.Color.Gray;
            this.noTemplateLabel.Location = new System.Drawing.Point(27, 253);
            this.noTemplateLabel.Name = "noTemplateLabel";
            this.noTemplateLabel.Size = new System.Drawing.Size(120, 13);
            this.noTemplateLabel.TabIndex = 4;
            this.noTemplateLabel.Text = "Click + to Add Template";
            this.noTemplateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // templatesListBox
            // 
            this.templatesListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.templatesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templatesListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.templatesListBox.FormattingEnabled = true;
            this.templatesListBox.IntegralHeight = false;
            this.templatesListBox.ItemHeight = 17;
            this.templatesListBox.Location = new System.Drawing.Point(0, 39);
            this.templatesListBox.Name = "templatesListBox";
            this.templatesListBox.Size = new System.Drawing.Size(175, 451);
            this.templatesListBox.TabIndex = 1;
            this.templatesListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.templatesListBox_DrawItem);
            this.templatesListBox.SelectedIndexChanged += new System.EventHandler(this.templatesListBox_SelectedIndexChanged);
            this.templatesListBox.DoubleClick += new System.EventHandler(this.templatesListBox_DoubleClick);
            this.templatesListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.templatesListBox_KeyDown);
            this.templatesListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.templatesListBox_KeyPress);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(159, 223, 227);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(175, 39);
            this.panel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Templates";
            // 
            // templatesToolbar
            // 
            this.templatesToolbar.AutoSize = false;
            this.templatesToolbar.BackColor = System.Drawing.SystemColors.Window;
            this.templatesToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.templatesToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.templatesToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.addTemplateBttn,
                this.duplicateTemplateBttn,
                this.editTemplateBttn,
                this.toolStripSeparator3,
                this.deleteTemplateBttn});
            this.templatesToolbar.Location = new System.Drawing.Point(0, 490);
            this.templatesToolbar.Name = "templatesToolbar";
            this.templatesToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.templatesToolbar.Size = new System.Drawing.Size(175, 29);
            this.templatesToolbar.TabIndex = 2;
            // 
            // addTemplateBttn
            // 
            this.addTemplateBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addTemplateBttn.Image = Resources.small_black_plus;
            this.addTemplateBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addTemplateBttn.Name = "addTemplateBttn";
            this.addTemplateBttn.Size = new System.Drawing.Size(23, 26);
            this.addTemplateBttn.Text = "Add template";
            this.addTemplateBttn.Click += new System.EventHandler(this.addTemplateBttn_Click);
            // 
            // duplicateTemplateBttn
            // 
            this.duplicateTemplateBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.duplicateTemplateBttn.Image = Resources.small_black_copy;
            this.duplicateTemplateBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.duplicateTemplateBttn.Name = "duplicateTemplateBttn";
            this.duplicateTemplateBttn.Size = new System.Drawing.Size(23, 26);
            this.duplicateTemplateBttn.Text = "Duplicate template";
            this.duplicateTemplateBttn.Click += new System.EventHandler(this.duplicateTemplateBttn_Click);
            // 
            // editTemplateBttn
            // 
            this.editTemplateBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editTemplateBttn.Image = Resources.small_black_pencil;
            this.editTemplateBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editTemplateBttn.Name = "editTemplateBttn";
            this.editTemplateBttn.Size = new System.Drawing.Size(23, 26);
            this.editTemplateBttn.Text = "Edit template";
            this.editTemplateBttn.Click += new System.EventHandler(this.editTemplateBttn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 29);
            // 
            // deleteTemplateBttn
            // 
            this.deleteTemplateBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteTemplateBttn.Image = Resources.small_black_minus;
            this.deleteTemplateBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteTemplateBttn.Name = "deleteTemplateBttn";
            this.deleteTemplateBttn.Size = new System.Drawing.Size(23, 26);
            this.deleteTemplateBttn.Text = "Delete template";
            this.deleteTemplateBttn.Click += new System.EventHandler(this.deleteTemplateBttn_Click);
            // 
            // templateViewPanel
            // 
            this.templateViewPanel.AutoScroll = true;
            this.templateViewPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.templateViewPanel.Controls.Add(this.templateView);
            this.templateViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateViewPanel.Location = new System.Drawing.Point(176, 0);
            this.templateViewPanel.Name = "templateViewPanel";
            this.templateViewPanel.Size = new System.Drawing.Size(434, 490);
            this.templateViewPanel.TabIndex = 2;
            this.templateViewPanel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.templateViewPanel_PreviewKeyDown);
            // 
            // templateView
            // 
            this.templateView.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.templateView.Location = new System.Drawing.Point(6, 3);
            this.templateView.Name = "templateView";
            this.templateView.Size = new System.Drawing.Size(463, 542);
            this.templateView.TabIndex = 0;
            this.templateView.Click += new System.EventHandler(this.templateView_Click);
            this.templateView.Paint += new System.Windows.Forms.PaintEventHandler(this.templateView_Paint);
            this.templateView.DoubleClick += new System.EventHandler(this.templateView_DoubleClick);
            // 
            // eventsToolbar
            // 
            this.eventsToolbar.AutoSize = false;
            this.eventsToolbar.BackColor = System.Drawing.SystemColors.Window;
            this.eventsToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.eventsToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.eventsToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.addEventBttn,
                this.duplicateEventBttn,
                this.editEventBttn,
                this.toolStripSeparator1,
                this.deleteEventBttn});
            this.eventsToolbar.Location = new System.Drawing.Point(176, 490);
            this.eventsToolbar.Name = "eventsToolbar";
            this.eventsToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.eventsToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.eventsToolbar.Size = new System.Drawing.Size(434, 29);
            this.eventsToolbar.TabIndex = 3;
            this.eventsToolbar.Text = "toolStrip1";
            // 
            // addEventBttn
            // 
            this.addEventBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addEventBttn.Image = Resources.small_black_plus;
            this.addEventBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addEventBttn.Name = "addEventBttn";
            this.addEventBttn.Size = new System.Drawing.Size(23, 26);
            this.addEventBttn.Text = "Add Event";
            this.addEventBttn.Click += new System.EventHandler(this.addEventBttn_Click);
            // 
            // duplicateEventBttn
            // 
            this.duplicateEventBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.duplicateEventBttn.Image = Resources.small_black_copy;
            this.duplicateEventBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.duplicateEventBttn.Name = "duplicateEventBttn";
            this.duplicateEventBttn.Size = new System.Drawing.Size(23, 26);
            this.duplicateEventBttn.Text = "Duplicate Event";
            this.duplicateEventBttn.Click += new System.EventHandler(this.duplicateEventBttn_Click);
            // 
            // editEventBttn
            // 
            this.editEventBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editEventBttn.Image = Resources.small_black_pencil;
            this.editEventBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editEventBttn.Name = "editEventBttn";
            this.editEventBttn.Size = new System.Drawing.Size(23, 26);
            this.editEventBttn.Text = "Edit Event";
            this.editEventBttn.Click += new System.EventHandler(this.editEventBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // deleteEventBttn
            // 
            this.deleteEventBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteEventBttn.Image = Resources.small_black_minus;
            this.deleteEventBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteEventBttn.Name = "deleteEventBttn";
            this.deleteEventBttn.Size = new System.Drawing.Size(23, 26);
            this.deleteEventBttn.Text = "Delete Event";
            this.deleteEventBttn.Click += new System.EventHandler(this.deleteEventBttn_Click);
            // 
            // toolTips
            // 
            this.toolTips.AutomaticDelay = 0;
            this.toolTips.AutoPopDelay = 10000;
            this.toolTips.InitialDelay = 800;
            this.toolTips.OwnerDraw = true;
            this.toolTips.ReshowDelay = 100;
            this.toolTips.ShowAlways = true;
            this.toolTips.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTips_Draw);
            // 
            // splitStripPanel
            // 
            this.splitStripPanel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splitStripPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitStripPanel.Location = new System.Drawing.Point(175, 0);
            this.splitStripPanel.Name = "splitStripPanel";
            this.splitStripPanel.Size = new System.Drawing.Size(1, 519);
            this.splitStripPanel.TabIndex = 3;
            // 
            // TemplatesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.templateViewPanel);
            this.Controls.Add(this.eventsToolbar);
            this.Controls.Add(this.splitStripPanel);
            this.Controls.Add(this.templatesLeftPanel);
            this.Name = "TemplatesView";
            this.Size = new System.Drawing.Size(610, 519);
            this.Load += new System.EventHandler(this.TemplatesView_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.templatesListBox_KeyDown);
            this.Leave += new System.EventHandler(this.TemplatesView_Leave);
            this.Resize += new System.EventHandler(this.TemplatesView_Resize);
            this.templatesLeftPanel.ResumeLayout(false);
            this.templatesLeftPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.templatesToolbar.ResumeLayout(false);
            this.templatesToolbar.PerformLayout();
            this.templateViewPanel.ResumeLayout(false);
            this.eventsToolbar.ResumeLayout(false);
            this.eventsToolbar.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel templatesLeftPanel;
        /// <summary>
        /// Its items are always TemplateData objects, and the code casts SelectedItem to that type
        /// directly.
        /// </summary>
        private CListBox templatesListBox;
        private CToolStrip templatesToolbar;
        private System.Windows.Forms.ToolStripButton addTemplateBttn;
        private System.Windows.Forms.ToolStripButton duplicateTemplateBttn;
        private System.Windows.Forms.ToolStripButton editTemplateBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton deleteTemplateBttn;
        /// <summary>
        /// The scrolling host. AutoScrollPosition and ScrollControlIntoView move the grid inside
        /// it.
        /// </summary>
        private System.Windows.Forms.Panel templateViewPanel;
        /// <summary>
        /// The painted day grid, 1728 px tall. Event panels are added to it as child controls.
        /// </summary>
        private System.Windows.Forms.Panel templateView;
        private CToolStrip eventsToolbar;
        private System.Windows.Forms.ToolStripButton addEventBttn;
        /// <summary>
        /// Owner-drawn. updateEventView and the edit paths switch Active off and on around
        /// relayouts and dialogs.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.ToolStripButton duplicateEventBttn;
        private System.Windows.Forms.ToolStripButton editEventBttn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteEventBttn;
        private System.Windows.Forms.Panel splitStripPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shown by updateEventView when no template is selected, and hidden again once one is.
        /// </summary>
        private System.Windows.Forms.Label noTemplateLabel;
    }
}
