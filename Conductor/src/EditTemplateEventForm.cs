/*
 * Runs a modal dialog that gathers a scheduled event's time, name, colour, audio sequence, trigger
 * and zones, plus repeat settings when duplicating. A caller uses add, edit or duplicate, and
 * reads the public properties after the dialog returns. Each entry method fills the combos from
 * the database through loadData, sets the starting values, then shows the form. Both combos start
 * with a placeholder entry with id -1 at index 0, which means "none". Zones are enabled only for a
 * real sequence, and OK checks the choices before closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Linq;
using Solmevo.Utility;
using Conductor.Properties;
using ServerInterface;
using System.Data.Linq;

namespace Conductor
    {
    public partial class EditTemplateEventForm : Form
        {
        #region Properties

        /// <summary>
        /// Only the time of day matters: the getter drops the date, and the setter anchors the
        /// value to today, so 01:30 becomes today at 01:30:00.
        /// </summary>
        public TimeSpan time
            {
            get
                {
                return timePicker.Value.TimeOfDay;
                }
            set
                {
                timePicker.Value = DateTime.Today.Add(value);
                }
            }
        
        public string eventName
            {
            get
                {
                return nameEdit.Text.Trim();
                }
            set
                {
                nameEdit.Text = value;
                }
            }

        /// <summary>
        /// The colour is held in the button's ForeColor; the button has no text, so
        /// colourButton_Paint draws this colour as a swatch.
        /// </summary>
        public Color eventColour
            {
            get
                {
                return colourButton.ForeColor;
                }
            set
                {
                colourButton.ForeColor = value;
                }
            }

        public int repeatMinutes
            {
            get
                {
                return (int) repeatEdit.Value;
                }
            set
                {
                repeatEdit.Value = value;
                }
            }

        public int repeatCount
            {
            get
                {
                return (int) repeatCountEdit.Value;
                }
            set
                {
                repeatCountEdit.Value = value;
                }
            }

        /// <summary>
        /// Returns -1 when the placeholder is selected; it indexes with SelectedIndex, so the combo
        /// must have a selection.
        /// </summary>
        public long audiosequence
            {
            get
                {
                RecordData rec = sequenceCombo.Items[sequenceCombo.SelectedIndex] as RecordData;
                return rec.id;
                }
            }

        /// <summary>
        /// An index below 1 (no selection or the placeholder) gives an empty string instead of the
        /// placeholder's text.
        /// </summary>
        public string audioSequenceName
            {
            get
                {
                if (sequenceCombo.SelectedIndex < 1)
                    return "";

                return sequenceCombo.Text;
                }
            }

        public long trigger
            {
            get
                {
                RecordData rec = triggerCombo.Items[triggerCombo.SelectedIndex] as RecordData;
                return rec.id;
                }
            }

        public string triggerName
            {
            get
                {
                if (triggerCombo.SelectedIndex < 1)
                    return "";

                return triggerCombo.Text;
                }
            }

        public ZoneInfoList zones
            {
            get
                {
                return zonesList.zones;
                }
            }


        #endregion // Properties


        #region Lifecycle

        public EditTemplateEventForm()
            {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            }


        #endregion // Lifecycle


        #region Methods

        /// <summary>
        /// A new event starts with the last colour saved by okBttn_Click, or
        /// CEventPanel.defaultColour if none is stored, and with both combos on their placeholders.
        /// </summary>
        public DialogResult add(IWin32Window parent)
            {
            Text = Resources.cap_AddEvent;
            pictureBox.Image = Resources.add_schedule_event;
            nameEdit.Text = "Event";
            // The option stores the colour as an ARGB int, the same form okBttn_Click writes back.
            int rgb = SystemOptions.value(SysOptKeys.LastEventColour, CEventPanel.defaultColour.ToArgb());
            colourButton.ForeColor = Color.FromArgb(rgb);
            showRepeats(false);
            loadData();
            if(sequenceCombo.Items.Count > 0)
                sequenceCombo.SelectedIndex = 0;
            if(triggerCombo.Items.Count > 0)
                triggerCombo.SelectedIndex = 0;
            updateControlStates();
            return ShowDialog(parent);
            }

        /// <summary>
        /// Keeps the designer's "Edit Event" title and image. loadData must run before
        /// setInitialValues, which searches the loaded combo items for the given ids.
        /// </summary>
        public DialogResult edit(IWin32Window parent, TimeSpan time, long seqId, long triggerId, 
            string eventName, Color evtColour, ZoneInfoList zones)
            {
            loadData();
            showRepeats(false);
            timePicker.Value = DateTime.Today.Add(time);
            nameEdit.Text = eventName;
            colourButton.ForeColor = evtColour;
            setInitialValues(seqId, triggerId, zones);
            updateControlStates();
            return ShowDialog(parent);
            }

        /// <summary>
        /// The only entry method that shows the repeat controls, so repeatMinutes and repeatCount
        /// reflect user input only after this path.
        /// </summary>
        public DialogResult duplicate(IWin32Window parent, TimeSpan time, long seqId, long triggerId,
            string eventName, Color evtColour, ZoneInfoList zones)
            {
            Text = Resources.cap_DuplicateEvent;
            pictureBox.Image = Resources.duplicate_schedule_event;
            loadData();
            showRepeats(true);
            timePicker.Value = DateTime.Today.Add(time);
            nameEdit.Text = eventName;
            colourButton.ForeColor = evtColour;
            setInitialValues(seqId, triggerId, zones);
            updateControlStates();
            return ShowDialog(parent);
            }


        #endregion // Methods


        #region Event Handlers

        private void okBttn_Click(object sender, EventArgs e)
            {
            // An index of 0 or less covers both the placeholder and no selection; the event needs
            // a sequence or a trigger.
            if (sequenceCombo.SelectedIndex <= 0 && triggerCombo.SelectedIndex <= 0)
                {
                Dialogs.error(Resources.err_EventSequenceOrTriggerRequired, sequenceCombo);
                return;
                }

            // A sequence needs at least one zone to play in.
            if (sequenceCombo.SelectedIndex != 0  && zonesList.zones.Count < 1)
                {
                Dialogs.error(Resources.err_EventSequenceZoneRequired, zonesList);
                return;
                }

            // The colour is remembered only when OK succeeds. Setting DialogResult closes the
            // modal form.
            SystemOptions.setValue(SysOptKeys.LastEventColour, eventColour.ToArgb());
            DialogResult = DialogResult.OK;
            }

        private void sequenceCombo_SelectedIndexChanged(object sender, EventArgs e)
            {
            updateControlStates();
            }

        private void colourButton_Paint(object sender, PaintEventArgs e)
            {
            Rectangle r = ((Button)sender).Bounds;
            // Without visual styles (Mono) the renderer throws; the button keeps its own background.
            if (VisualStyleRenderer.IsSupported)
                new VisualStyleRenderer(VisualStyleElement.Button.PushButton.Normal).DrawBackground(e.Graphics, r);

            // The swatch's height is the button height minus 14, its width is twice that, and it
            // is centred. For the 39x20 button, d = 6, giving a 12x6 rectangle at (13, 7).
            int d = r.Height-14;
            Rectangle colourRect = new Rectangle(
                (r.Width / 2) - d,
                (r.Height / 2) - (d/2),
                d*2,
                d);

            // The smoothing mode is restored afterwards, so later drawing on the same Graphics
            // isn't anti-aliased.
            SmoothingMode smoothing = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using(SolidBrush br = new SolidBrush(((Button)sender).ForeColor))
                {
                e.Graphics.FillRoundRect(br, colourRect, 4);
                }
            e.Graphics.SmoothingMode = smoothing;
            }

        private void colourButton_Click(object sender, EventArgs e)
            {
            colorDialog.Color = colourButton.ForeColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                colourButton.ForeColor = colorDialog.Color;
                }
            }

        /// <summary>
        /// After the trigger editor closes, the combo is rebuilt so that added, renamed or removed
        /// triggers appear. loadTriggerCombo keeps the current choice if its id still exists.
        /// </summary>
        private void editTriggersBttn_Click(object sender, EventArgs e)
            {
            using(EditTriggersForm dlg = new EditTriggersForm())
                {
                dlg.ShowDialog(this);
                loadTriggerCombo();
                }
            }
        #endregion // Event Handlers


        #region Implementation

        /// <summary>
        /// The placeholder goes in first at index 0 with id -1, followed by sequences sorted by
        /// name. The data context is disposed once the items are copied into RecordData entries.
        /// </summary>
        private void loadData()
            {
            sequenceCombo.Items.Clear();
            using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                sequenceCombo.Items.Add(new RecordData(-1, Resources.NoAudioSequence));
                foreach (audiosequence seq in db.audiosequences.OrderBy(a => a.name))
                    {
                    sequenceCombo.Items.Add(new RecordData(seq.id, seq.name));
                    }
                }
            loadTriggerCombo();
            }

        private void loadTriggerCombo()
            {
            // The selected id is saved before Clear wipes the items, so the same trigger can be
            // found again by id.
            long triggerId;
            if (triggerCombo.SelectedItem != null)
                triggerId = (triggerCombo.SelectedItem as RecordData).id;
            else
                triggerId = -1;

            using (conductorDataContext db = new conductorDataContext(DB.connectionString))
                {
                // BeginUpdate stops the combo redrawing while it is rebuilt; the finally block
                // calls EndUpdate even if the query throws.
                triggerCombo.BeginUpdate();
                try
                    {
                    triggerCombo.Items.Clear();
                    triggerCombo.Items.Add(new RecordData(-1, Resources.NoTrigger));
                    foreach (trigger trig in db.triggers.OrderBy(t => t.name))
                        {
                        int index = triggerCombo.Items.Add(new RecordData(trig.id, trig.name));
                        if (trig.id == triggerId)
                            triggerCombo.SelectedIndex = index;
                        }

                    // If the previous trigger is gone, or nothing was selected, Clear has left the
                    // index at -1, so the placeholder is chosen.
                    if (triggerCombo.SelectedIndex == -1)
                        triggerCombo.SelectedIndex = 0;
                    }
                finally
                    {
                    triggerCombo.EndUpdate();
                    }

                }
            }

        /// <summary>
        /// Both combos are first reset to the placeholder, then moved to the item whose id matches.
        /// An id with no match, such as a deleted sequence, leaves the placeholder selected; an id
        /// of -1 matches the placeholder itself.
        /// </summary>
        void setInitialValues(long seqId, long trigId, ZoneInfoList zones)
            {
            if (sequenceCombo.Items.Count > 0)
                {
                sequenceCombo.SelectedIndex = 0;
                }

            foreach (RecordData item in sequenceCombo.Items)
                {
                if (item.id == seqId)
                    {
                    sequenceCombo.SelectedItem = item;
                    break;
                    }

                }

            if (triggerCombo.Items.Count > 0)
                {
                triggerCombo.SelectedIndex = 0;
                }

            foreach (RecordData item in triggerCombo.Items)
                {
                if (item.id == trigId)
                    {
                    triggerCombo.SelectedItem = item;
                    break;
                    }

                }

            zonesList.zones = zones;
            }

        /// <summary>
        /// Hiding moves mainPanel up into the repeat panel's space and shrinks the form. With the
        /// designer layout, mainPanel's top goes from 179 to 93 and its height grows by 86. Because
        /// it is anchored to the bottom, the form shrinking by 80 then takes 80 back off its
        /// height.
        /// </summary>
        private void showRepeats(bool show)
            {
            repeatPanel.Visible = show;
            if (!show)
                {
                mainPanel.Height += mainPanel.Top - repeatPanel.Top;
                mainPanel.Top = repeatPanel.Top;
                Height -= repeatPanel.Height;
                }
            }

        /// <summary>
        /// Zones only apply to a real sequence (index above 0). This runs on every sequence change
        /// and after each entry method sets its initial values.
        /// </summary>
        void updateControlStates()
            {
            zonesLabel.Enabled = sequenceCombo.SelectedIndex > 0;
            zonesList.Enabled = sequenceCombo.SelectedIndex > 0;
            }


        #endregion // Implementation
        }
    }
