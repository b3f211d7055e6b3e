using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor {
    public partial class ViewMapForm : Form {
        /**
         * Enum to represent the types of hotspots that are shown and can be selected.
         */
        public enum HotspotTypes {
            /// <summary>
            /// Code elsewhere in this form casts Hotspot.LinkKind to this enum, so Zones and
            /// Devices must keep the same numeric values as the matching LinkKind members.
            /// </summary>
            Zones,
            Devices,
            All,
            None
        };

        private long currentlySelectedMapId = 0;
        private float imgAspect = 1.0f;
        private int imgWidth;
        private int imgHeight;
        /// <summary>
        /// Displayed pixels per image pixel. Hotspot rectangles are stored in image pixels and
        /// multiplied by this to draw and hit-test, and divided by it when a new one is created.
        /// </summary>
        private double zoomFactor;
        private string imgName;
        private bool fitToWindow = true;
        private bool dragging = false;
        private Point dragStartPoint;
        private Point currentMousePosition;
        private bool addingHotspot = false;
        private HotspotList hotspots = null;
        private Hotspot highlightedHotspot = null;
        private HotspotTypes hotspotTypesShown;
        private bool allowMultipleHotspotSelection = false;
        private List<Hotspot> selectedHotspots;
        private int hotspotOpacity = 0;
        private ToolStripControlHost opacitySliderControlHost = null;
        private long numCallDevices = 0;
        private SpecialisedView specialisedView = SpecialisedView.None;

        /// <summary>
        /// Returning true from hotspotSelected accepts the hotspot and lets the form close with OK.
        /// </summary>
        public HotspotNotificationListener hotspotSelectionListener = null;
        public long selectedCallDeviceId;

        enum SpecialisedView {
            None,
            Intercom,
            PA
        };

        public ViewMapForm() {
            InitializeComponent();
            AppTheme.SetThemeFont(this);

            Location = AppOptions.windowLocation(Name, Location);
            Size = AppOptions.windowSize(Name, Size);

            selectedHotspots = new List<Hotspot>();

            setupMouseWheelControl();

            scrollPanel.Size = mainPanel.Size;

            toolbar.Zoom(AppOptions.zoomLevel);

            hotspotTypesShown = HotspotTypes.All;
            hotspotOpacity = AppOptions.hotspotOpacity;
            // TrackBar.Value throws if the value is outside the slider's range. Setting it also
            // raises ValueChanged, which writes the value back to AppOptions.
            opacitySlider.Value = hotspotOpacity;
            addOpacitySliderToToolbar();

            // Persisted as a system option by the menu item's handler. It defaults to on.
            selectAllRelatedHotspotsMenuItem.Checked = SystemOptions.value(SysOptKeys.SelectAllRelatedHotspots, true);
        }

        /**
         * Constructor that allows the hotspot types shown on the map to be specified.
         */
        public ViewMapForm(HotspotTypes hotspotTypesShown)
            : this() {
            // The designer starts both show items checked, so they are resynced to the requested
            // types.
            this.hotspotTypesShown = hotspotTypesShown;
            updateHotspotTypeMenuItemStates();
        }

        public DialogResult ShowMaps(IWin32Window owner) {
            if (specialisedView == SpecialisedView.None) {
                // Can only modify hotspots when viewing map outside of Intercom
                actionMenuSeparator.Visible = AppOptions.canChangeSystemOptions;
                defineHotspotsItem.Visible = AppOptions.canChangeSystemOptions;
                // Related selection only matters for multi-selection, which only PA mode enables.
                selectAllRelatedHotspotsMenuItem.Visible = false;
                selectRelatedSeparatorItem.Visible = false;
            }

            // loadSidebar must run first: showFirstImage reads the thumbnail items and their map
            // ids.
            loadSidebar();
            showFirstImage();

            return ShowDialog(owner);
        }

        public DialogResult ShowMapsForIntercom(IWin32Window owner) {
            // specialisedView must be set before createCallDevicesMenu, which returns early when
            // it is None, and before ShowMaps, which would otherwise reset the menu item
            // visibility.
            specialisedView = SpecialisedView.Intercom;

            createCallDevicesMenu();

            // Make it not possible to toggle hotspot types
            showZoneHotspotsItem.Enabled = false;
            showDeviceHotspotsItem.Enabled = false;
            intercomTopPanel.Visible = true;
            paTopPanel.Visible = false;
            showZoneHotspotsItem.Visible = false;
            showDeviceHotspotsItem.Visible = false;
            defineHotspotsItem.Visible = false;
            actionMenuSeparator.Visible = false;
            selectAllRelatedHotspotsMenuItem.Visible = false;
            selectRelatedSeparatorItem.Visible = false;

            if (numCallDevices == 1) {
                intercomTitleLabel.Text = Conductor.Properties.Resources.lbl_DoubleClickHotspotToCallThatDevice;
            }

            return ShowMaps(owner);
        }

        public DialogResult ShowMapsForPA(IWin32Window owner) {
            specialisedView = SpecialisedView.PA;

            createCallDevicesMenu();

            // Make it not possible to toggle hotspot types
            showZoneHotspotsItem.Enabled = false;
            showDeviceHotspotsItem.Enabled = false;
            intercomTopPanel.Visible = false;
            paTopPanel.Visible = true;
            showZoneHotspotsItem.Visible = false;
            showDeviceHotspotsItem.Visible = false;
            defineHotspotsItem.Visible = false;
            actionMenuSeparator.Visible = false;
            selectRelatedSeparatorItem.Visible = false;
            // Only PA mode allows several hotspots to be selected. It leaves the related-selection
            // item visible.
            allowMultipleHotspotSelection = true;

            return ShowMaps(owner);
        }

        public DialogResult ShowSingleMap(IWin32Window owner, long mapId) {
            // Hide side panel
            SuspendLayout();

            // A zero-size, hidden left-docked panel lets the filled mainPanel take the full width.
            sidePanel.Size = new Size(0, 0);
            sidePanel.Hide();

            ResumeLayout();

            // Resynchronised after the side panel is removed, as in the constructor.
            scrollPanel.Size = mainPanel.Size;

            loadImage(mapId);

            actionMenuSeparator.Visible = true;
            defineHotspotsItem.Visible = true;

            // defineHotspotsItem starts unchecked and its click handler toggles it, so this
            // switches define mode on.
            defineHotspotsItem.PerformClick();

            selectAllRelatedHotspotsMenuItem.Visible = false;
            selectRelatedSeparatorItem.Visible = false;

            return ShowDialog(owner);
        }

        public bool hasValidSelection() {
            // An empty selection shows an error dialog and returns false.
            if (selectedHotspots.Count < 1) {
                Dialogs.error(Conductor.Properties.Resources.err_NeedSelectAtLeastOneZone);
                return false;
            }

            return true;
        }

        public void getSelectedIds(SelectionList list) {
            // Add all specified hotspot ids (IDs are stored in the recordId property of the hotspot).            
            foreach (Hotspot hotspot in selectedHotspots) {
                // Any link kind other than Device is treated as a zone.
                if (hotspot.linkKind == Hotspot.LinkKind.Device) {
                    device dev = DB.deviceWithId(hotspot.recordId);
                    if (dev != null) {
                        // addUnique collapses several hotspots for one record into one
                        // destination. Hotspots whose record no longer exists are skipped.
                        list.addUnique(ServerInterface.APIMessage.DestinationType.Device, dev.id);
                    }
                } else {
                    // it must be a zone
                    ZoneInfo zone = DB.getZone(hotspot.recordId);
                    if (zone != null) {
                        list.addUnique(ServerInterface.APIMessage.DestinationType.Zone, zone.id);
                    }
                }
            }
        }


        #region Event handlers

        private void ViewMapForm_Load(object sender, System.EventArgs e) {
            picture.Focus();
        }

        private void ViewMapForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Save size and position
            if (WindowState == FormWindowState.Normal) {
                AppOptions.saveWindowLocation(Name, Location);
                AppOptions.saveWindowSize(Name, Size);
            }
        }

        private void ViewMapForm_Resize(object sender, System.EventArgs e) {
            // After a manual zoom, resizing keeps the current zoom.
            if (fitToWindow) {
                fitImageToWindow();
            }
        }

        private void picture_MouseEnter(object sender, System.EventArgs e) {
            // Give keyboard focus to the main panel so that arrow keys scroll it
            // rather than change the selection in the thumbnail image list.
            mainPanel.Focus();
        }

        private void picture_MouseWheel(object sender, MouseEventArgs e) {
            if (!addingHotspot) {   // Only scroll if we're not adding a hotspot
                if (ModifierKeys == Keys.Shift) {
                    if (e.Delta > 0) {  // scroll left
                        // With the scroll position at -100 this sets 75, moving 25 pixels towards
                        // the left edge. The other three branches use the same sign rule.
                        scrollPanel.AutoScrollPosition = new Point(-(scrollPanel.AutoScrollPosition.X + 25), -scrollPanel.AutoScrollPosition.Y);
                    } else {    // scroll right
                        scrollPanel.AutoScrollPosition = new Point(-(scrollPanel.AutoScrollPosition.X - 25), -scrollPanel.AutoScrollPosition.Y);
                    }
                } else {
                    if (e.Delta > 0) {  // scroll up
                        scrollPanel.AutoScrollPosition = new Point(-scrollPanel.AutoScrollPosition.X, -(scrollPanel.AutoScrollPosition.Y + 25));
                    } else {    // scroll down
                        scrollPanel.AutoScrollPosition = new Point(-scrollPanel.AutoScrollPosition.X, -(scrollPanel.AutoScrollPosition.Y - 25));
                    }
                }
            }
        }

        private void picture_MouseDown(object sender, MouseEventArgs e) {
            // The press point anchors both panning and a new hotspot's rectangle, in picture
            // coordinates.
            dragStartPoint = e.Location;
            currentMousePosition = e.Location;

            // Determine if should start panning the picture
            if (!defineHotspotsItem.Checked || addingHotspot) {
                // Defining hotspots currently off OR currently adding a hotspot
                dragging = true;
            }
        }

        private void picture_MouseUp(object sender, MouseEventArgs e) {
            if (defineHotspotsItem.Checked) {
                // Defining hotspots

                if (!addingHotspot) {
                    // Hotspot editing
                    editHotspot(getHotspotAtLocation(e.Location));
                } else {
                    // End selecting hotspot position
                    finishedDraggingHotspot();
                }
            } else {                
                // Normal behaviour - not defining hotspots

                // If multiple hotspot selection has been enabled, records the pressed
                // hotspots when done.
                if (allowMultipleHotspotSelection) {                    
                    Hotspot hotspot = getHotspotAtLocation(e.Location);
                    
                    if (hotspot != null) {
                        
                        if (selectedHotspots.Contains(hotspot)) {
                            if(selectAllRelatedHotspotsMenuItem.Checked) {
                                // With related selection on, clicking any hotspot linked to a
                                // record toggles every hotspot on this map with the same link kind
                                // and record id.
                                deselectAllHotspotsWithRecordId(hotspot.linkKind, hotspot.recordId);
                            } else {
                                selectedHotspots.Remove(hotspot);
                            }
                        } else {
                            if (selectAllRelatedHotspotsMenuItem.Checked) {
                                selectAllHotspotsWithRecordId(hotspot.linkKind, hotspot.recordId);
                            } else {
                                selectedHotspots.Add(hotspot);
                            }
                        }
                    }

                    // Speak is enabled only while at least one hotspot is selected.
                    paCallBttn.Enabled = selectedHotspots.Count > 0;

                    picture.Refresh();
                }
            }            

            Cursor = Cursors.Default;
            dragging = false;
        }

        private void picture_MouseLeave(object sender, System.EventArgs e) {
            // Leaving clears the drag so panning does not resume when the pointer returns. While
            // adding, the rubber-band drag is kept.
            if (!addingHotspot) {   // Not allowed to click and drag to scroll while adding a hotspot
                Cursor = Cursors.Default;
                dragging = false;

                paCallBttn.Enabled = selectedHotspots.Count > 0;
            }
        }

        private void picture_MouseMove(object sender, MouseEventArgs e) {
            if (dragging) {
                currentMousePosition = e.Location;

                if (!addingHotspot) { // panning image around - Not allowed to click and drag to scroll while adding a hotspot
                    // The picture scrolls with the content, so e.Location stays image-relative and
                    // the grab point does not move. Measuring each move from the fixed
                    // dragStartPoint keeps the spot under the pointer.
                    int deltaX = currentMousePosition.X - dragStartPoint.X;
                    int deltaY = currentMousePosition.Y - dragStartPoint.Y;

                    if (System.Math.Abs(deltaX) > 1 || System.Math.Abs(deltaY) > 1) { // do not change cursor until dragging a good amount - allows clicks to work better and for nice selection box to have no change in display.                        
                        Cursor = Cursors.SizeAll;
                    }

                    // AutoScrollPosition reads back negative but is set with positive values,
                    // hence the negation. Scrolled 100 right (-100) with the mouse moved 10 right
                    // gives -(-100 + 10) = 90, so the image follows the mouse.
                    scrollPanel.AutoScrollPosition = new Point(-(scrollPanel.AutoScrollPosition.X + deltaX), -(scrollPanel.AutoScrollPosition.Y + deltaY));
                } else {  // selecting new Hotspot
                    picture.Refresh();  // Update new hotspot selection box                    
                }
            } else {  // not dragging
                // Hovering highlights the hotspot under the pointer and shows its name and link
                // kind as a tooltip.
                if (hotspotTypesShown != HotspotTypes.None && !addingHotspot) {
                    Hotspot currentHotspotUnderCursor = getHotspotAtLocation(e.Location);

                    highlightedHotspot = currentHotspotUnderCursor;
                    picture.Refresh();

                    // Show the tooltip
                    if (highlightedHotspot != null) {
                        showSelectedHotspotTooltip(e);
                    } else {
                        toolTip.Hide(scrollPanel);
                    }
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Escape first cancels
        /// an in-progress hotspot and only closes otherwise.
        /// </summary>
        private void ViewMapForm_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                if (addingHotspot) {
                    cancelAddingHotspot();
                } else {
                    Close();
                }
            } else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus || (e.KeyCode == Keys.I && e.Control)) {
                zoomOutBttn.PerformClick();
            } else if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus || (e.KeyCode == Keys.O && e.Control)) {
                zoomInBttn.PerformClick();
            } else if (e.KeyCode == Keys.D0) {
                actualSizeBttn.PerformClick();
            } else if (e.KeyCode == Keys.F && e.Control) {
                fitBttn.PerformClick();
            }
        }

        /// <summary>
        /// With KeyPreview on, this swallows every character key before the thumbnail list can use
        /// it for type-ahead selection.
        /// </summary>
        private void ViewMapForm_KeyPress(object sender, KeyPressEventArgs e) {
            // Eat the key press so that it doesn't get to our picture causing it to change selection.
            e.Handled = true;
        }

        private void actualSizeBttn_Click(object sender, System.EventArgs e) {
            showImageActualSize();
        }

        private void fitBttn_Click(object sender, System.EventArgs e) {
            fitImageToWindow();
        }

        private void zoomInBttn_Click(object sender, System.EventArgs e) {
            zoomImageIn();
        }

        private void zoomOutBttn_Click(object sender, System.EventArgs e) {
            zoomImageOut();
        }

        private void closeBttn_Click(object sender, System.EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void scrollPanel_Enter(object sender, System.EventArgs e) {
            // Always keep keyboard focus on the picture.
            picture.Focus();
        }

        private void thumbView_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (thumbView.SelectedItems.Count == 1) {
                loadImage((long)thumbView.SelectedItems[0].Tag);  // Tag contains the map image id.
                // Hotspots belong to one map, so a selection cannot carry over. The Count check
                // ignores the deselect event raised when switching items.
                selectedHotspots.Clear();   // Clear selection if need to change map.
                paCallBttn.Enabled = false;
            }
        }

        private void picture_Paint(object sender, PaintEventArgs e) {
            if (hotspotTypesShown != HotspotTypes.None) {
                if (hotspots != null) {
                    // Draw existing highlighted or selected hotspots                    
                    foreach (Hotspot hotspot in hotspots) {
                        // The cast compares numeric values only, so a hotspot is shown when its
                        // LinkKind number equals Zones or Devices here.
                        if (hotspotTypesShown == HotspotTypes.All || hotspotTypesShown == (HotspotTypes)hotspot.linkKind) {
                            bool selected = selectedHotspots.Contains(hotspot);
                            Pen myPen;
                            Brush myBrush;

                            if (selected) {
                                myPen = new Pen(Color.FromArgb(255, hotspot.colour)); // Solid version of same colour
                                myBrush = new SolidBrush(Color.FromArgb(175, hotspot.colour)); // Semi-transparent version of colour
                            } else if (hotspot == highlightedHotspot) {
                                myPen = new Pen(Color.FromArgb(255, hotspot.colour)); // Solid version of same colour
                                myBrush = new SolidBrush(Color.FromArgb(175, hotspot.colour)); // Semi-transparent version of colour
                            } else {
                                myPen = new Pen(Color.FromArgb(hotspotOpacity, hotspot.colour));
                                // Unselected hotspots follow the slider (range 20 to 255). The
                                // fill is two thirds of the outline's alpha, so 150 gives 100 and
                                // 20 gives 13.
                                myBrush = new SolidBrush(Color.FromArgb((int)(hotspotOpacity / 1.5), hotspot.colour));
                            }

                            var r = hotspot.rect.scale(zoomFactor);
                            e.Graphics.FillRoundRect(myBrush, r, 2);
                            e.Graphics.DrawRoundRect(myPen, r, 2);

                            myBrush.Dispose();
                            myPen.Dispose();

                            if (selected) {
                                var check = Properties.Resources.GreenCheck18;
                                e.Graphics.DrawImageUnscaled(check, r.Left + (r.Width / 2) - 9, r.Top + (r.Height / 2) - 9); // Green check mark.
                            }
                        }

                    }
                }

                // Draw hotspot we are dragging for current selection
                if (addingHotspot) {
                    // Nothing is drawn until the pointer moves after the press. MouseDown and
                    // addHotspotBttn_Click both make the two points equal.
                    if (currentMousePosition != dragStartPoint) {
                        var size = new Size(currentMousePosition.X - dragStartPoint.X, currentMousePosition.Y - dragStartPoint.Y);
                        var r = new Rectangle(dragStartPoint, size);

                        using (Brush myBrush = new SolidBrush(Color.FromArgb(50, Color.Red))) {
                            e.Graphics.FillRoundRect(myBrush, r, 2);
                        }

                        using (Pen myPen = new Pen(Color.Red)) {
                            e.Graphics.DrawRoundRect(myPen, r, 2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CheckOnClick is not set, so the check state is toggled here. The designer binds Ctrl+D
        /// to this item.
        /// </summary>
        private void defineHotspotsItem_Click(object sender, System.EventArgs e) {
            // Toggle the state
            defineHotspotsItem.Checked = !defineHotspotsItem.Checked;

            // Show or hide the add hotspot button            
            addHotspotBttn.Visible = defineHotspotsItem.Checked;
            opacitySliderControlHost.Visible = defineHotspotsItem.Checked;
        }

        private void addHotspotBttn_Click(object sender, System.EventArgs e) {
            addHotspotBttn.Checked = !addHotspotBttn.Checked;
            addingHotspot = addHotspotBttn.Checked;

            if (addingHotspot) {
                // Makes the rubber-band box empty until the next press sets a fresh start point.
                currentMousePosition = dragStartPoint;
            }

            setControlsForAddingHotspot(addHotspotBttn.Checked);
        }

        private void picture_MouseClick(object sender, MouseEventArgs e) {
            
            // Only intercom mode acts on a single click. PA mode selects in MouseUp, and the plain
            // view acts on double click.
            if (specialisedView == SpecialisedView.Intercom) {
                var selectedHotspot = getHotspotAtLocation(e.Location);

                // Only close dialog and perform action if the listener accepts the selection
                if (selectedHotspot != null && hotspotSelectionListener != null && hotspotSelectionListener.hotspotSelected(this, selectedHotspot, false)) {
                    // The listener decides; if it returns false the click changes nothing.
                    selectedHotspots.Clear();

                    if(!allowMultipleHotspotSelection) {
                        selectedHotspots.Add(selectedHotspot);
                    }

                    if (numCallDevices == 1) {
                        // No call device selection necessary - there is only one device to select

                        selectedCallDeviceId = -1;
                        DialogResult = DialogResult.OK;
                        Close();
                    } else {
                        // Show they call device select menu next to cursor
                        Point formPoint = picture.PointToScreen(e.Location);

                        callDevicePopupMenu.Show(formPoint);
                    }
                }
            }
        }

        private void picture_MouseDoubleClick(object sender, MouseEventArgs e) {
            var selectedHotspot = getHotspotAtLocation(e.Location);
            // Exactly Shift: Shift combined with another modifier does not count.
            var shortCut = e.Button == MouseButtons.Right || ModifierKeys == Keys.Shift;

            if (selectedHotspot != null) {
                if (hotspotSelectionListener != null) {
                    if (hotspotSelectionListener.hotspotSelected(this, selectedHotspot, shortCut)) {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                } else {
                    // Without a listener, only the plain view posts the global notification and
                    // closes.
                    if (specialisedView == SpecialisedView.None) {
                        NotificationCentre.global.mapHotspotSelected(selectedHotspot.linkKind, selectedHotspot.recordId, shortCut);

                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
        }

        private void opacitySlider_ValueChanged(object sender, System.EventArgs e) {
            hotspotOpacity = opacitySlider.Value;
            AppOptions.hotspotOpacity = hotspotOpacity;
            picture.Refresh();
        }

        private void showZoneHotspotsItem_Click(object sender, System.EventArgs e) {
            showZoneHotspotsItem.Checked = !showZoneHotspotsItem.Checked;
            // Checked is flipped before updateHotspotDisplay derives the shown types from both
            // items.
            updateHotspotDisplay();
            picture.Refresh();
        }

        private void showDeviceHotspotsItem_Click(object sender, System.EventArgs e) {
            showDeviceHotspotsItem.Checked = !showDeviceHotspotsItem.Checked;
            updateHotspotDisplay();
            picture.Refresh();
        }

        private void ViewMapForm_Shown(object sender, System.EventArgs e) {
            // Refresh toolbar so that zoom toolbutton is visible.
            toolbar.Refresh();
        }

        private void callDeviceMenuItem_Click(object sender, System.EventArgs e) {
            if (sender is ToolStripItem) {
                // Only items added by createCallDevicesMenu carry a long Tag. The heading item is
                // disabled.
                selectedCallDeviceId = (long)(sender as ToolStripItem).Tag;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void paCallBttn_Click(object sender, System.EventArgs e) {
            if(!hasValidSelection()) {
                return;
            }

            if (numCallDevices == 1) {
                // No call device selection necessary - there is only one device to select

                selectedCallDeviceId = -1;
                DialogResult = DialogResult.OK;
                Close();
            } else {
                // Show they call device select menu below call button
                var callButtonLocation = new Point(paCallBttn.Location.X, paCallBttn.Location.Y + paCallBttn.Height);
                var menuLocation = paTopPanel.PointToScreen(callButtonLocation);

                callDevicePopupMenu.Show(menuLocation);
            }
        }

        /// <summary>
        /// The check state is saved straight away so later map views reuse it.
        /// </summary>
        private void selectAllRelatedHotspotsMenuItem_Click(object sender, System.EventArgs e) {
            selectAllRelatedHotspotsMenuItem.Checked = !selectAllRelatedHotspotsMenuItem.Checked;
            SystemOptions.setValue(SysOptKeys.SelectAllRelatedHotspots, selectAllRelatedHotspotsMenuItem.Checked);
        }

        #endregion



        /**
         * Handle mouse wheel being used even when mouse not over interaction with
         * nivigation control.
         */
        private void setupMouseWheelControl() {
            // The wheel also pans when it is used over the form or panel outside the picture.
            this.MouseWheel += new MouseEventHandler(picture_MouseWheel);
            scrollPanel.MouseWheel += new MouseEventHandler(picture_MouseWheel);  
        }


        #region Maps management

        private void loadSidebar() {
            thumbView.BeginUpdate();
            try {
                thumbView.Items.Clear();
                thumbImageList.Images.Clear();

                using (var db = new conductorDataContext(DB.connectionString)) {
                    var query = from m in db.mapimages
                                orderby m.ordering
                                select new {
                                    m.id,
                                    m.name,
                                    m.thumbnail
                                };

                    foreach (var info in query) {
                        ListViewItem item = thumbView.Items.Add(info.name);

                        // The ImageList scales each thumbnail to its 64x64 ImageSize.
                        Image thumb = ImageHelper.byteArrayToImage(info.thumbnail);
                        thumbImageList.Images.Add(thumb);
                        // The image was just appended, so its index is the last one, keeping each
                        // item paired with its thumbnail.
                        item.ImageIndex = thumbImageList.Images.Count - 1;
                        item.Tag = info.id;
                    }
                }
            } finally {
                thumbView.EndUpdate();
            }
        }

        private void showFirstImage() {
            // The designer adds two placeholder items with no Tag. Unboxing a null Tag to long
            // would throw, so loadSidebar must clear them before this runs.
            if (thumbView.Items.Count > 0) {
                thumbView.Items[0].Selected = true;
                loadImage((long)thumbView.Items[0].Tag);
            }
        }

        private void showImageWithId(long recordId) {
            if (thumbView.Items.Count > 0) {
                foreach (ListViewItem item in thumbView.Items) {
                    // Tag holds the map id. If no item matches, nothing is loaded.
                    if ((long)item.Tag == recordId) {
                        item.Selected = true;
                        loadImage(recordId);
                    }
                }
            }
        }

        private void loadImage(long id) {
            currentlySelectedMapId = id;
            // The out parameters replace imgName and the hotspot list for the new map.
            // currentlySelectedMapId is kept for saving hotspots.
            var img = DB.loadMap(id, out imgName, out hotspots);

            imgWidth = img.Width;
            imgHeight = img.Height;
            imgAspect = (float)imgWidth / (float)imgHeight;

            picture.Image = img;

            if (fitToWindow) {
                fitBttn.PerformClick();
            } else {
                actualSizeBttn.PerformClick();
            }

            updateCaption();
        }

        private void showImageActualSize() {
            zoomFactor = 1.0;

            // Don't rely upon the image raw pixel size since there is a possibility that the image was
            // resized via fitImageToWindow().
            scrollPanel.AutoScrollPosition = new Point(0, 0);   // Position scroll bar (do before setting picture location else AutoScroll "remembers").
            picture.Location = new Point(0, 0);     // Position image (do before changing size mode else AutoScroll "remembers").
            // AutoSize makes the picture take the image's own pixel size, giving a 100% caption.
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            fitToWindow = false;

            updateCaption();
        }

        private void fitImageToWindow() {
            scrollPanel.AutoScrollPosition = new Point(0, 0);   // Position scroll bar (do before setting picture location else AutoScroll "remembers").
            picture.SizeMode = PictureBoxSizeMode.StretchImage;

            // Position image in top left corner (before calculations since sizing of scrollbar fits into window client size).
            picture.Location = new Point(0, 0);

            // Starts at native size; each side is only shrunk if it overflows.
            var sizeFit = new Size(imgWidth, imgHeight);

            // Images are never enlarged. A 2000x1000 image in a 500x400 client becomes 500x250. An
            // 800x1200 image becomes 500x750 here and then 266x400 in the height step.
            if (imgWidth > scrollPanel.ClientSize.Width) {
                sizeFit.Width = scrollPanel.ClientSize.Width;
                sizeFit.Height = (int)(imgHeight * ((float)scrollPanel.ClientSize.Width / (float)imgWidth));
            }

            // Got size by width, check if height is still too big
            if (sizeFit.Height > scrollPanel.ClientSize.Height) {
                sizeFit.Width = (int)(sizeFit.Width * ((float)scrollPanel.ClientSize.Height / (float)sizeFit.Height));
                sizeFit.Height = scrollPanel.ClientSize.Height;
            }

            // From the examples above: 500/2000 = 0.25 and 266/800 = 0.3325.
            zoomFactor = (double)sizeFit.Width / (double)imgWidth;

            picture.ClientSize = sizeFit;

            fitToWindow = true;

            updateCaption();
        }

        private void zoomImageIn() {
            // Any manual zoom leaves fit mode, so resizing or changing map no longer refits.
            fitToWindow = false;

            Size prevPicSize = picture.ClientSize;
            Point prevScroll = scrollPanel.AutoScrollPosition;

            scrollPanel.AutoScrollPosition = new Point(0, 0);   // Position scroll bar (do before setting picture location else AutoScroll "remembers").
            picture.Location = new Point(0, 0);
            picture.SizeMode = PictureBoxSizeMode.StretchImage;

            // Zoom in image by 150%, but limit to no bigger than 15,000 pixels in either width or height
            var newWidth = prevPicSize.Width * 1.5;
            var newHeight = prevPicSize.Height * 1.5;
            // Each step multiplies the size by 1.5, so 500x250 becomes 750x375, and zoomFactor
            // becomes 750 divided by the image width.
            // The picture is only resized when both new sides stay under 15000 pixels.
            if(newWidth < 15000 && newHeight < 15000) {
                zoomFactor = (double)newWidth / imgWidth;
                picture.ClientSize = new Size((int)newWidth, (int)newHeight);
            }

            // Try to keep our same position in the image (particularly important for locating hotspots)
            scrollPanel.AutoScrollPosition = new Point(-prevScroll.X, -prevScroll.Y);

            updateCaption();
        }

        private void zoomImageOut() {
            fitToWindow = false;

            Size prevPicSize = picture.ClientSize;

            // Prevent zooming out to smaller than 10 pixels in either width or height
            if (prevPicSize.Width > 10 && prevPicSize.Height > 10) {
                Point prevScroll = scrollPanel.AutoScrollPosition;

                scrollPanel.AutoScrollPosition = new Point(0, 0);   // Position scroll bar (do before setting picture location else AutoScroll "remembers").
                picture.Location = new Point(0, 0);
                picture.SizeMode = PictureBoxSizeMode.StretchImage;

                // Zoom out image by (100/150)%, but limit such that always at least 10 pixels in width or height
                var newWidth = prevPicSize.Width / 1.5;
                var newHeight = prevPicSize.Height / 1.5;
                // Dividing by 1.5 and truncating: 600x300 becomes 400x200, and 11 pixels becomes
                // 7.
                zoomFactor = (double)newWidth / imgWidth;
                picture.ClientSize = new Size((int)newWidth, (int)newHeight);

                // Try to keep our same position in the image (particularly important for locating hotspots)
                scrollPanel.AutoScrollPosition = new Point(-prevScroll.X, -prevScroll.Y);
            }

            updateCaption();
        }

        /**
         * Update caption for selected image.
         */
        private void updateCaption() {
            Text = "View Map: " + imgName;

            // Truncated percentage of the image's width now shown, e.g. 500/2000 gives "25%".
            var percentShown = (int)(((float)picture.Width / (float)imgWidth) * 100.0);

            if (fitToWindow) {
                Text += " " + percentShown + "% (Fit to Window)";
            } else {
                Text += " " + percentShown + "%";
            }
        }

        /**
         * Cancel the command to add a hotspot and restore the controls to their proper state.
         */
        private void cancelAddingHotspot() {
            addHotspotBttn.Checked = false;
            addingHotspot = false;

            setControlsForAddingHotspot(false);
        }

        /**
         * Set various controls to the state appropriate depending on whether or not we are
         * currently adding a hotspot.
         */
        private void setControlsForAddingHotspot(bool adding) {
            // Zooming is disabled during the drag because zoomFactor must stay the same from the
            // press until finishedDraggingHotspot divides by it.
            actualSizeBttn.Enabled = !adding;
            zoomInBttn.Enabled = !adding;
            zoomOutBttn.Enabled = !adding;
            fitBttn.Enabled = !adding;
            closeBttn.Enabled = !adding;
            actionsMenuItem.Enabled = !adding;
            thumbView.Enabled = !adding;

            if (adding) {
                picture.Cursor = Cursors.Cross;
            } else {
                picture.Cursor = Cursors.Default;
            }
        }

        /**
         * Prepare to add the hotspot that has just been dragged out.
         */
        private void finishedDraggingHotspot() {
            // Add mode ends whether the dialog is accepted or cancelled.
            addingHotspot = false;
            addHotspotBttn.Checked = false;

            using (EditHotspotForm form = new EditHotspotForm()) {
                if (form.add(this) == DialogResult.OK) {
                    var hotspot = new Hotspot();
                    // Taking min and max lets the user drag in any direction while the rectangle
                    // keeps a positive width and height.
                    var p1 = new Point(System.Math.Min(dragStartPoint.X, currentMousePosition.X), System.Math.Min(dragStartPoint.Y, currentMousePosition.Y));
                    var p2 = new Point(System.Math.Max(dragStartPoint.X, currentMousePosition.X), System.Math.Max(dragStartPoint.Y, currentMousePosition.Y));

                    // Drag points are divided by zoomFactor to get image pixels. At zoom 0.5, a
                    // drag from (100,40) to (60,90) becomes p1 (60,40) and p2 (100,90), giving
                    // rect (120,80,80,100).
                    int width = (int)((p2.X - p1.X) / zoomFactor);
                    int height = (int)((p2.Y - p1.Y) / zoomFactor);

                    // Scale the input points first so that they show up in the same 
                    // place as the user saw when he was making the hotspot.
                    var rect = new Rectangle((int)(p1.X / zoomFactor), (int)(p1.Y / zoomFactor), width, height);

                    hotspot.name = form.hotspotName;
                    hotspot.colour = form.hotspotColour;
                    hotspot.linkKind = form.hotspotLinkKind;
                    hotspot.recordId = form.hotspotLinkId;
                    hotspot.rect = rect;
                    hotspots.Add(hotspot);

                    // Passed by ref, so the save can replace the list. On failure the new hotspot
                    // stays in the in-memory list and is still drawn.
                    if (!DB.saveMapHotspots(currentlySelectedMapId, ref hotspots)) {
                        DialogHelpers.DBErrorDialogWithDetail(Conductor.Properties.Resources.err_CouldNotUpdateHotspots);
                    }
                }
            }

            setControlsForAddingHotspot(false);
            picture.Refresh();
        }

        /**
         * Load the hotspot into a hotspot editing dialog, save if user makes changes.
         */
        private void editHotspot(Hotspot selectedHotspot) {
            // Null when the click was on empty space.
            if (selectedHotspot != null) {
                using (EditHotspotForm form = new EditHotspotForm()) {
                    var result = form.edit(this, selectedHotspot);

                    if (result == DialogResult.OK) {
                        selectedHotspot.name = form.hotspotName;
                        selectedHotspot.colour = form.hotspotColour;
                        selectedHotspot.linkKind = form.hotspotLinkKind;
                        selectedHotspot.recordId = form.hotspotLinkId;                                                

                        // Only this hotspot is saved, not the whole list.
                        if (!DB.saveMapHotspot(selectedHotspot)) {
                            Dialogs.error(Conductor.Properties.Resources.err_CannotSaveHotspot);
                        }

                        picture.Refresh();
                    } else if (result == DialogResult.Abort) {
                        hotspots.Remove(selectedHotspot);
                        selectedHotspot = null;

                        picture.Refresh();
                    }
                }
            }
        }

        /**
         * Return the top-most hotspot at the point specified.
         */
        private Hotspot getHotspotAtLocation(Point location) {
            Hotspot showHotspot = null;
            var picPoint = location;

            if (hotspots != null) {
                foreach (Hotspot hotspot in hotspots) {
                    if (hotspotTypesShown == HotspotTypes.All || hotspotTypesShown == (HotspotTypes)hotspot.linkKind) {
                        // Edges are inclusive. The first hotspot in list order of a shown type
                        // wins. Null is returned when nothing is hit or no map is loaded.
                        Rectangle hotspotRect = hotspot.rect.scale(zoomFactor);

                        if (picPoint.X >= hotspotRect.X
                            && picPoint.X <= (hotspotRect.X + hotspotRect.Width)
                            && picPoint.Y >= hotspotRect.Y
                            && picPoint.Y <= (hotspotRect.Y + hotspotRect.Height)) {
                            showHotspot = hotspot;
                            break;
                        }
                    }
                }
            }

            return showHotspot;
        }

        /**
         * Create opacity hotspot slider and add it to the toolbar - easiest way to display it.
         */
        private void addOpacitySliderToToolbar() {
            // Hosting places the designer's hidden slider in the toolbar.
            opacitySliderControlHost = new ToolStripControlHost(opacitySlider);
            toolbar.SuspendLayout();
            toolbar.Items.Add(opacitySliderControlHost);
            toolbar.ResumeLayout();

            opacitySlider.Width = 100;
            opacitySlider.Height = 22;
            // Hidden until Define Hotspots is checked.
            opacitySliderControlHost.Visible = false;
        }

        /**
         * Set the hotspot types to currently show based on the menu item states.
         */
        private void updateHotspotDisplay() {
            // Both unchecked maps to None, which disables hover, hit-testing and drawing of
            // hotspots.
            if (showZoneHotspotsItem.Checked && showDeviceHotspotsItem.Checked) {
                hotspotTypesShown = HotspotTypes.All;
            } else if (!showZoneHotspotsItem.Checked && showDeviceHotspotsItem.Checked) {
                hotspotTypesShown = HotspotTypes.Devices;
            } else if (showZoneHotspotsItem.Checked && !showDeviceHotspotsItem.Checked) {
                hotspotTypesShown = HotspotTypes.Zones;
            } else {
                hotspotTypesShown = HotspotTypes.None;
            }
        }

        /**
         * Set the hotspot selection menu items according to the hotspot types shown.
         */
        private void updateHotspotTypeMenuItemStates() {
            showZoneHotspotsItem.Checked = (hotspotTypesShown == HotspotTypes.All || hotspotTypesShown == HotspotTypes.Zones);
            showDeviceHotspotsItem.Checked = (hotspotTypesShown == HotspotTypes.All || hotspotTypesShown == HotspotTypes.Devices);
        }

        private void showSelectedHotspotTooltip(MouseEventArgs e) {
            // e.Location is in picture coordinates. Subtracting the scroll values gives
            // scrollPanel client coordinates, offset 20 pixels from the pointer.
            Point tooltipLocation = new Point(e.Location.X + 20 - scrollPanel.HorizontalScroll.Value,
                                              e.Location.Y + 20 - scrollPanel.VerticalScroll.Value);

            toolTip.ToolTipTitle = highlightedHotspot.name;
            string toolTipText = highlightedHotspot.linkKind.ToString();

            toolTip.Show(toolTipText, scrollPanel, tooltipLocation);
        }

        private void createCallDevicesMenu() {
            // Reset so that numCallDevices == 1 means exactly one menu entry was built. With zero
            // entries the count is not 1, so callers still show the popup.
            numCallDevices = 0;

            using (var db = new conductorDataContext(DB.connectionString)) {
                List<AppOptions.SpeakingDevice> deviceList;

                if(specialisedView == SpecialisedView.Intercom) {
                    deviceList = AppOptions.intercomDevices;
                } else if(specialisedView == SpecialisedView.PA) {
                    deviceList = AppOptions.paDevices;

                    // Clearing also removes the designer's disabled "Select Call Microphone"
                    // heading. In intercom mode, devices are appended after that heading instead.
                    callDevicePopupMenu.Items.Clear();
                } else {
                    return;
                }                

                foreach(AppOptions.SpeakingDevice sd in deviceList) {
                    try {
                        // Single throws when no row or more than one row matches. The empty catch
                        // then skips that device, so numCallDevices counts only the items actually
                        // added.
                        var dev = db.devices.Single(d => d.id == sd.id);

                        if (dev != null) {
                            ToolStripItem menuItem = callDevicePopupMenu.Items.Add(dev.devicename);
                            menuItem.Click += new System.EventHandler(callDeviceMenuItem_Click);
                            menuItem.Tag = dev.id;

                            // Set tooltip value for this new menu item to details (if there are any interesting details)
                            string toolTipText = "Make intercom call using microphone " + dev.devicename;
                            if (dev.location != null && dev.location != "") {
                                toolTipText += "\nLocation: " + dev.location;
                            }

                            if (dev.description != null && dev.description != "") {
                                toolTipText += "\nDecription: " + dev.description;
                            }
                            menuItem.ToolTipText = toolTipText;

                            numCallDevices++;
                        }
                    } catch { }                                        
                }
            }
        }

        /// <summary>
        /// Iterates through all hotspots looking for any that share both the recordId and the LinkKind
        /// specified. Selects all those hotspots. This will most likely cause all hotspots for a device
        /// or for one zone (across all installed CallPoint devices) to be selected.
        /// </summary>
        /// <param name="linkKind"></param>
        /// <param name="recordId"></param>
        private void selectAllHotspotsWithRecordId(Hotspot.LinkKind linkKind, long recordId) {            
            // Precondition: hotspots is non-null. The only caller has just hit a hotspot, which
            // needs a loaded list.
            foreach (Hotspot hotspot in hotspots) {
                if (hotspot.linkKind == linkKind && hotspot.recordId == recordId) {
                    if (!selectedHotspots.Contains(hotspot)) {
                        selectedHotspots.Add(hotspot);
                    }
                }
            }
        }

        /// <summary>
        /// Iterates through all hotspots looking for any that share both the recordId and the LinkKind
        /// specified. remove all those hotspots from currently selected hotspots.This will most likely cause all hotspots for a device
        /// or for one zone (across all installed CallPoint devices) to be deselected.
        /// </summary>
        /// <param name="linkKind"></param>
        /// <param name="recordId"></param>
        private void deselectAllHotspotsWithRecordId(Hotspot.LinkKind linkKind, long recordId) {
            // Walking from the end means removing an element does not shift items still to be
            // visited.
            for (int i = selectedHotspots.Count-1; i >= 0; i--) {
                Hotspot hotspot = selectedHotspots[i];

                if (hotspot.linkKind == linkKind && hotspot.recordId == recordId) {
                    selectedHotspots.Remove(hotspot);
                }
            }
        }

        #endregion

        private void selectRelatedSeparatorItem_Click(object sender, System.EventArgs e) {

        }
    }
}
