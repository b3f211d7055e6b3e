/*
 * Shows a chosen map image with rectangular hotspots drawn over it and lets the user pick hotspots
 * by clicking, then hands the picked zone and device record ids to the caller through
 * getSelectedIds. A thumbnail list filled from the mapimages table drives loadImage, which loads
 * the picture and its hotspot list and re-applies the current sizing mode. Zoom, fit and
 * actual-size actions set zoomFactor whenever they resize the picture. Painting, hit-testing and
 * tooltips all scale each hotspot's rectangle by that shared factor, so it must change together
 * with the picture's displayed size. Menu checks for zone and device hotspots collapse into
 * hotspotTypesShown, which filters drawing and clicking alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Solmevo.Utility;

namespace Conductor
{
    public partial class ZSMapsView : BaseView, IZoneSelectorView
    {
        #region idto_enums

        /// <summary>
        /// Filter values for which hotspots are drawn and clickable. Paint and hit-testing compare
        /// a hotspot's linkKind by its numeric value against this enum, so Zones and Devices must
        /// keep the same numbers as the corresponding Hotspot.LinkKind values.
        /// </summary>
        public enum HotspotTypes
        {
            Zones,
            Devices,
            All,
            None
        }

        #endregion

        #region idto_data_members

        long currentlySelectedMapId; // id of map being shown

        /// <summary>
        /// Natural pixel size of the loaded map. zoomFactor and the caption's percentage are both
        /// measured against imgWidth.
        /// </summary>
        int imgWidth;
        int imgHeight;
        float imgAspect = 1f;

        /// <summary>
        /// True until the user zooms or picks actual size. loadImage and Resize read it to decide
        /// whether to refit.
        /// </summary>
        bool fitToWindow = true;
        /// <summary>
        /// Displayed width divided by natural width. Hotspot rectangles are kept in image pixels
        /// and are scaled by this before drawing and hit-testing; for example, a 2000-pixel-wide
        /// map shown 500 wide gives 0.25.
        /// </summary>
        double zoomFactor;

        string imgName;
        /// <summary>
        /// Null until the first map is loaded, which is why painting and hit-testing check it.
        /// </summary>
        HotspotList hotspots;

        /// <summary>
        /// Hotspot under the mouse, set on every mouse move. It is drawn in the strong style like a
        /// selected one, but without the check mark.
        /// </summary>
        Hotspot highlightedHotspot;
        /// <summary>
        /// Hotspots picked by the user, across both kinds. The list is cleared when another
        /// thumbnail is chosen but not when a kind is hidden, so hidden hotspots still count toward
        /// getSelectedIds.
        /// </summary>
        List<Hotspot> selectedHotspots;

        HotspotTypes hotspotTypesShown;

        int hotspotOpacity; // region 0 - 255 with 0 totally transparent and 255 opaque

        /// <summary>
        /// Wraps opacitySlider so it can sit in the toolbar; addOpacitySliderToToolbar creates it
        /// hidden.
        /// </summary>
        private ToolStripControlHost opacitySliderControlHost;

        #endregion

        #region idto_main_interface_methods

        public ZSMapsView()
        {
            // Must run first, because every control touched below is created here.
            InitializeComponent();

            AppTheme.SetThemeFont(this);
            toggleInfoViewBttn.Hide();
            showMapsBttn.Hide();

            headingLabel.Text = Conductor.Properties.Resources.cap_SelectFromMap;

            setupMouseWheelControl();

            selectedHotspots = new List<Hotspot>();
            scrollPanel.Size = mainPanel.Size;

            toolbar.Zoom(AppOptions.zoomLevel);

            hotspotTypesShown = HotspotTypes.All;
            hotspotOpacity = AppOptions.hotspotOpacity;
            // The starting value comes from AppOptions. TrackBar's Value setter throws if it falls
            // outside the 20–255 range set on the slider.
            opacitySlider.Value = hotspotOpacity;
            addOpacitySliderToToolbar();

            // hotspotTypesShown was just set to All, so both menu items start checked.
            updateHotspotTypeMenuItemStates();

            // The check mirrors a persisted option that defaults to true. picture_MouseUp rereads
            // the option on every click rather than reading this check.
            selectAllRelatedHotspotsMenuItem.Checked = SystemOptions.value(SysOptKeys.SelectAllRelatedHotspots, true);
        }

        #endregion

        #region IZoneSelectorView implementation

        /// <summary>
        /// An empty selection shows an error dialog and returns false; one or more selected
        /// hotspots return true.
        /// </summary>
        public bool hasValidSelection()
        {
            if (selectedHotspots.Count < 1)
            {
                Dialogs.error(Conductor.Properties.Resources.err_ZSNeedSelectAtLeastOneHotspot);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Device hotspots are reported as device destinations and every other link kind as a zone,
        /// each with its record id. Several hotspots may share one record when related hotspots
        /// were selected together.
        /// </summary>
        public void getSelectedIds(SelectionList list)
        {
            foreach (Hotspot selectedHotspot in selectedHotspots)
            {
                if (selectedHotspot.linkKind == Hotspot.LinkKind.Device)
                {
                    list.addUnique(ServerInterface.APIMessage.DestinationType.device, selectedHotspot.recordId);
                }
                else
                {
                    list.addUnique(ServerInterface.APIMessage.DestinationType.zone, selectedHotspot.recordId);
                }
            }
        }

        public void setSelectedIds(SelectionList list, bool addToSelection)
        {
        }

        #endregion

        #region private_methods_ImageListHandling

        /// <summary>
        /// The sidebar is filled on Load. No map is shown until a thumbnail is selected or
        /// showFirstImage is called.
        /// </summary>
        private void ZSMapsView_Load(object sender, EventArgs e)
        {
            loadSidebar();
        }

        /// <summary>
        /// Checked is flipped by hand because the item is not set to check on click. The new state
        /// is persisted so later clicks and later views use it.
        /// </summary>
        private void selectAllRelatedHotspotsMenuItem_Click(object sender, EventArgs e)
        {
            selectAllRelatedHotspotsMenuItem.Checked = !selectAllRelatedHotspotsMenuItem.Checked;
            SystemOptions.setValue(SysOptKeys.SelectAllRelatedHotspots, selectAllRelatedHotspotsMenuItem.Checked);
        }

        /// <summary>
        /// The list can raise this event with no item selected, for instance while the old item is
        /// being deselected, so only the case with exactly one selected item loads a map. Tag holds
        /// the map id as a boxed long. The hotspot selection is emptied because it belonged to the
        /// previous map.
        /// </summary>
        private void thumbView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (thumbView.SelectedItems.Count == 1)
            {
                loadImage((long)(thumbView.SelectedItems[0].Tag));
                selectedHotspots.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Draws each hotspot whose kind passes the filter as a rounded rectangle scaled by
        /// zoomFactor, in list order, so later hotspots cover earlier ones. Selected and
        /// highlighted hotspots get an opaque outline and a fill with alpha 175.
        /// </summary>
        void picture_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (hotspotTypesShown != HotspotTypes.None)
            {
                if (hotspots != null)
                {
                    foreach (Hotspot hotspot in hotspots)
                    {
                        if (hotspotTypesShown == HotspotTypes.All || hotspotTypesShown == (HotspotTypes)((int)(hotspot.linkKind)))
                        {
                            Pen pen;
                            Brush brush;

                            bool selected = selectedHotspots.Contains(hotspot);

                            if (selected)
                            {
                                pen = new Pen(Color.FromArgb(255, hotspot.colour));
                                brush = new SolidBrush(Color.FromArgb(175, hotspot.colour));
                            }
                            else if (hotspot == highlightedHotspot)
                            {
                                pen = new Pen(Color.FromArgb(255, hotspot.colour));
                                brush = new SolidBrush(Color.FromArgb(175, hotspot.colour));
                            }
                            else
                            {
                                // Unselected hotspots use hotspotOpacity for the outline and two
                                // thirds of it for the fill; for example, 150 gives a fill alpha
                                // of 100.
                                pen = new Pen(Color.FromArgb(hotspotOpacity, hotspot.colour));
                                brush = new SolidBrush(Color.FromArgb((int)(hotspotOpacity / 1.5), hotspot.colour));
                            }

                            Rectangle rect = RectangleAdditions.scale(hotspot.rect, zoomFactor);

                            e.Graphics.FillRoundRect(brush, rect, 2);
                            e.Graphics.DrawRoundRect(pen, rect, 2);

                            // A new pen and brush are made per hotspot because their alpha varies,
                            // and both are disposed right after use.
                            brush.Dispose();
                            pen.Dispose();

                            if (selected)
                            {
                                // Subtracting 9 from the centre point places the image's top-left
                                // corner there, so an 18-pixel-square image ends up centred on the
                                // hotspot.
                                Image img = Properties.Resources.GreenCheck18;
                                e.Graphics.DrawImageUnscaled(img, rect.Left + rect.Width / 2 - 9, rect.Top + rect.Height / 2 - 9);
                            }
                        }
                    }
                }
            }
        }

        void actualSizeBttn_Click(object sender, EventArgs e)
        {
            showImageActualSize();
        }

        void fitBttn_Click(object sender, EventArgs e)
        {
            fitImageToWindow();
        }

        void zoomInBttn_Click(object sender, EventArgs e)
        {
            zoomImageIn();
        }

        void zoomOutBttn_Click(object sender, EventArgs e)
        {
            zoomImageOut();
        }

        /// <summary>
        /// Each new value is persisted to AppOptions, which the constructor reads for the next
        /// view, and the picture is repainted.
        /// </summary>
        void opacitySlider_ValueChanged(object sender, EventArgs e)
        {
            hotspotOpacity = opacitySlider.Value;
            AppOptions.hotspotOpacity = hotspotOpacity;
            picture.Refresh();
        }

        /// <summary>
        /// Checked is flipped by hand, then both checks are folded into hotspotTypesShown before
        /// repainting. The device handler below works the same way.
        /// </summary>
        void showZoneHotspotsItem_Click(object sender, EventArgs e)
        {
            showZoneHotspotsItem.Checked = !showZoneHotspotsItem.Checked;
            updateHotspotDisplay();
            picture.Refresh();
        }

        void showDeviceHotspotsItem_Click(object sender, EventArgs e)
        {
            showDeviceHotspotsItem.Checked = !showDeviceHotspotsItem.Checked;
            updateHotspotDisplay();
            picture.Refresh();
        }

        void picture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// e.Location is relative to the picture, which moves inside the scrolled panel, so it
        /// matches the zoomFactor-scaled rectangles without any scroll correction. With the
        /// select-related option on (its default), a click toggles every hotspot on this map that
        /// shares the clicked one's link kind and record id; otherwise it toggles only the clicked
        /// hotspot. Nothing happens while all kinds are hidden or when the click misses every
        /// hotspot.
        /// </summary>
        void picture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // toggle selection state of hotspot at this location
            if (hotspotTypesShown != HotspotTypes.None)
            {
                Hotspot hotspot = getHotspotAtLocation(e.Location);
                if (hotspot != null)
                {
                    if (selectedHotspots.Contains(hotspot))
                    {
                        if (SystemOptions.value(SysOptKeys.SelectAllRelatedHotspots, true))
                        {
                            deselectAllHotspotsWithRecordId(hotspot.linkKind, hotspot.recordId);
                        }
                        else
                        {
                            selectedHotspots.Remove(hotspot);
                        }
                    }
                    else
                    {
                        if (SystemOptions.value(SysOptKeys.SelectAllRelatedHotspots, true))
                        {
                            selectAllHotspotsWithRecordId(hotspot.linkKind, hotspot.recordId);
                        }
                        else
                        {
                            selectedHotspots.Add(hotspot);
                        }
                    }

                    picture.Refresh();
                }
            }
        }

        void picture_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Repaints on every move, even when the hotspot under the cursor has not changed, so the
        /// highlight follows the pointer. The tooltip is hidden off hotspots and moves with the
        /// cursor over them.
        /// </summary>
        void picture_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // just refresh the screen to show the mouse-over highlighting

            if (hotspotTypesShown != HotspotTypes.None)
            {
                Hotspot hotspot = getHotspotAtLocation(e.Location);

                highlightedHotspot = hotspot;
                picture.Refresh();

                if (highlightedHotspot == null)
                {
                    toolTip.Hide(scrollPanel);
                }
                else
                {
                    showSelectedHotspotTooltip(e);                    
                }
            }
        }

        void picture_MouseEnter(object sender, EventArgs e)
        {
            mainPanel.Focus();
        }

        void scrollPanel_Enter(object sender, EventArgs e)
        {
            picture.Focus();
        }

        /// <summary>
        /// Only fit mode follows the view's size. After a manual zoom the picture keeps its size
        /// and the panel scrolls instead.
        /// </summary>
        void ZSMapsView_Resize(object sender, EventArgs e)
        {
            if (fitToWindow)
            {
                fitImageToWindow();
            }
        }

        /// <summary>
        /// Wired to the view and the scroll panel. AutoScrollPosition reads back negative offsets
        /// but is set with positive ones, hence the negation. If the view is scrolled 100 right, X
        /// reads −100: a positive delta sets 75, moving 25 back, and a negative delta sets 125.
        /// Shift alone scrolls horizontally; any other combination scrolls vertically.
        /// </summary>
        void picture_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // scroll in the scroll panel
            if (ModifierKeys == Keys.Shift)
            {
                if (e.Delta > 0)
                    scrollPanel.AutoScrollPosition = new Point(-(scrollPanel.AutoScrollPosition.X + 25), -(scrollPanel.AutoScrollPosition.Y));
                else
                    scrollPanel.AutoScrollPosition = new Point(-(scrollPanel.AutoScrollPosition.X - 25), -(scrollPanel.AutoScrollPosition.Y));
            }
            else
            {
                if (e.Delta > 0)
                    scrollPanel.AutoScrollPosition = new Point(-(scrollPanel.AutoScrollPosition.X), -(scrollPanel.AutoScrollPosition.Y + 25));
                else
                    scrollPanel.AutoScrollPosition = new Point(-(scrollPanel.AutoScrollPosition.X), -(scrollPanel.AutoScrollPosition.Y - 25));
            }
        }

        void ZSMapsView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus || (e.KeyCode == Keys.I && e.Control))
                zoomOutBttn.PerformClick();
            else if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus || (e.KeyCode == Keys.O && e.Control))
                zoomInBttn.PerformClick();
            else if (e.KeyCode == Keys.D0)
                actualSizeBttn.PerformClick();
            else if (e.KeyCode == Keys.F && e.Control)
                fitBttn.PerformClick();
        }

        void picture_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            getHotspotAtLocation(e.Location);
        }

        private void setupMouseWheelControl()
        {
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(picture_MouseWheel);
            scrollPanel.MouseWheel += new System.Windows.Forms.MouseEventHandler(picture_MouseWheel);
        }

        /// <summary>
        /// Adds one item per mapimages row, in ordering order, and appends each row's decoded
        /// thumbnail to the image list. ImageIndex is taken as the list's last index right after
        /// the add, so each item stays paired with its thumbnail. The id goes in Tag and must be a
        /// long, because readers unbox it with (long).
        /// </summary>
        private void loadSidebar()
        {
            thumbView.Items.Clear();

            using (conductorDataContext dc = new conductorDataContext(DB.connectionString))
            {
                var query =
                    from m2 in dc.mapimages
                    orderby m2.ordering
                    select
                    new
                    {
                        id = m2.id,
                        name = m2.name,
                        thumbnail = m2.thumbnail
                    };

                foreach (var map in query)
                {
                    ListViewItem item = thumbView.Items.Add(map.name);
                    Image image = ImageHelper.byteArrayToImage(map.thumbnail);
                    thumbImageList.Images.Add(image);

                    item.ImageIndex = thumbImageList.Images.Count - 1;
                    item.Tag = map.id;
                }
            }
        }

        /// <summary>
        /// Marking the item selected can also raise thumbView_SelectedIndexChanged, which clears
        /// the hotspot selection. The loadImage call here does not clear it by itself.
        /// </summary>
        public void showFirstImage()
        {
            if (thumbView.Items.Count > 0)
            {
                thumbView.Items[0].Selected = true;
                loadImage((long)(thumbView.Items[0].Tag));
            }
        }

        /// <summary>
        /// Scans all items without stopping, so it selects and loads every thumbnail whose Tag
        /// equals recordId. It does not clear the hotspot selection.
        /// </summary>
        private void showImageWithId(long recordId)
        {
            if (thumbView.Items.Count > 0)
            {
                foreach (ListViewItem item in thumbView.Items)
                {
                    if ((long)(item.Tag) == recordId)
                    {
                        item.Selected = true;
                        loadImage(recordId);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the image, name and hotspot list together from DB and records the natural size. It
        /// then re-applies the current mode through the toolbar buttons: fit recomputes the scale
        /// for the new image, while any manual zoom falls back to actual size at 100%.
        /// </summary>
        private void loadImage(long id)
        {
            currentlySelectedMapId = id;

            Image img = DB.loadMap(id, out imgName, out hotspots);
            imgWidth = img.Width;
            imgHeight = img.Height;
            imgAspect = (float)imgWidth / (float)imgHeight;
            picture.Image = img;

            if (fitToWindow)
                fitBttn.PerformClick();
            else
                actualSizeBttn.PerformClick();

            updateCaption();
        }

        /// <summary>
        /// AutoSize makes the picture take the image's own size, matching zoomFactor 1. Scrolling
        /// returns to the top-left corner and fit mode ends.
        /// </summary>
        private void showImageActualSize()
        {
            zoomFactor = 1;

            scrollPanel.AutoScrollPosition = new Point(0, 0);
            picture.Location = new Point(0, 0);
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            fitToWindow = false;

            updateCaption();
        }

        /// <summary>
        /// Shrinks but never enlarges, so a smaller image stays at 100%. Width is fitted first,
        /// then height if the image is still too tall. With a 500×400 panel, 2000×1000 becomes
        /// 500×250 with zoomFactor 0.25, and 1000×2000 becomes 500×1000 and then 200×400 with
        /// zoomFactor 0.2. StretchImage draws the image at whatever size the picture is given.
        /// </summary>
        private void fitImageToWindow()
        {
            scrollPanel.AutoScrollPosition = new Point(0, 0);
            picture.SizeMode = PictureBoxSizeMode.StretchImage;
            picture.Location = new Point(0, 0);

            Size newSize = new Size(imgWidth, imgHeight);

            if (imgWidth > scrollPanel.ClientSize.Width)
            {
                newSize.Width = scrollPanel.ClientSize.Width;
                newSize.Height = (int)(imgHeight * ((float)scrollPanel.ClientSize.Width / (float)imgWidth));
            }
            if (newSize.Height > scrollPanel.ClientSize.Height)
            {
                newSize.Width = (int)(newSize.Width * ((float)scrollPanel.ClientSize.Height / (float)(newSize.Height)));
                newSize.Height = scrollPanel.ClientSize.Height;
            }

            zoomFactor = (double)newSize.Width / (double)imgWidth;

            picture.ClientSize = newSize;
            fitToWindow = true;

            updateCaption();
        }

        /// <summary>
        /// The scroll offset is saved and zeroed while the picture is moved back to the origin and
        /// resized. It is then set back to the same pixel offset, negated because the getter
        /// returns negatives, so the view keeps its top-left offset rather than its centre. Fit
        /// mode ends even when the cap blocks the step.
        /// </summary>
        private void zoomImageIn()
        {
            fitToWindow = false;

            Size oldSize = picture.ClientSize;
            Point oldPosition = scrollPanel.AutoScrollPosition;

            scrollPanel.AutoScrollPosition = new Point(0, 0);
            picture.Location = new Point(0, 0);
            picture.SizeMode = PictureBoxSizeMode.StretchImage;

            double w = oldSize.Width * 1.5;
            double h = oldSize.Height * 1.5;

            // Each step is x1.5 of the current displayed size. For example, a 400-pixel-wide
            // picture of a 1000-pixel image gives 600 and zoomFactor 0.6.
            // Sizes of 15000 pixels or more are not applied, which caps the picture's growth.
            if (w < 15000 && h < 15000)
            {
                zoomFactor = (double)w / imgWidth;
                picture.ClientSize = new Size((int)(w), (int)(h));
            }

            scrollPanel.AutoScrollPosition = new Point(-oldPosition.X, -oldPosition.Y);

            updateCaption();
        }

        /// <summary>
        /// Divides by 1.5 and stops once either side is 10 pixels or less. For example, 600×400
        /// becomes 400×266, and zoomFactor is taken from the unrounded width of 400.
        /// </summary>
        private void zoomImageOut()
        {
            fitToWindow = false;

            Size oldSize = picture.ClientSize;

            if (oldSize.Width > 10 && oldSize.Height > 10)
            {
                Point oldPosition = scrollPanel.AutoScrollPosition;

                scrollPanel.AutoScrollPosition = new Point(0, 0);
                picture.Location = new Point(0, 0);
                picture.SizeMode = PictureBoxSizeMode.StretchImage;

                double w = oldSize.Width / 1.5;
                double h = oldSize.Height / 1.5;

                zoomFactor = (double)w / imgWidth;

                picture.ClientSize = new Size((int)(w), (int)(h));

                scrollPanel.AutoScrollPosition = new Point(-oldPosition.X, -oldPosition.Y);
            }

            updateCaption();
        }

        /// <summary>
        /// The percentage is the picture's current width over the natural width, truncated; a
        /// 500-pixel picture of a 2000-pixel map reads "25%". "(Fit to Window)" is added in fit
        /// mode.
        /// </summary>
        private void updateCaption()
        {
            this.Text = "View Map: " + imgName;
            int percentage = (int)(((float)picture.Width / (float)imgWidth) * 100);
            if (fitToWindow)
                this.Text += " " + percentage + "% (Fit to Window)";
            else
                this.Text += " " + percentage + "%";
        }

        /// <summary>
        /// Returns the first hotspot in list order, among the kinds being shown, whose scaled
        /// rectangle contains the point, edges included. Where hotspots overlap, that is the one
        /// drawn underneath. Returns null when no map is loaded or nothing matches.
        /// </summary>
        private Hotspot getHotspotAtLocation(Point location)
        {
            Hotspot hotspot = null;

            Point mousePos = location;

            if (hotspots == null)
                return hotspot;

            foreach (Hotspot h in hotspots)
            {
                if (hotspotTypesShown == HotspotTypes.All || hotspotTypesShown == (HotspotTypes)((int)(h.linkKind)))
                {
                    Rectangle r = RectangleAdditions.scale(h.rect, zoomFactor);
                    if (mousePos.X >= r.X && mousePos.X <= r.X + r.Width && mousePos.Y >= r.Y && mousePos.Y <= r.Y + r.Height)
                    {
                        hotspot = h;
                        break;
                    }
                }
            }

            return hotspot;
        }

        /// <summary>
        /// The slider's size is set after it is hosted, and the host starts hidden.
        /// </summary>
        private void addOpacitySliderToToolbar()
        {
            opacitySliderControlHost = new ToolStripControlHost(opacitySlider);

            toolbar.SuspendLayout();
            toolbar.Items.Add(opacitySliderControlHost);
            toolbar.ResumeLayout();

            opacitySlider.Width = 100;
            opacitySlider.Height = 22;

            opacitySliderControlHost.Visible = false;
        }

        /// <summary>
        /// Folds the two menu checks into one filter value. With both unchecked it becomes None,
        /// which turns off drawing, hovering and clicking on hotspots altogether.
        /// </summary>
        private void updateHotspotDisplay()
        {
            if (showZoneHotspotsItem.Checked && showDeviceHotspotsItem.Checked)
            {
                hotspotTypesShown = HotspotTypes.All;
            }
            else if (showZoneHotspotsItem.Checked == false && showDeviceHotspotsItem.Checked == true)
            {
                hotspotTypesShown = HotspotTypes.Devices;
            }
            else if (showZoneHotspotsItem.Checked == true && showDeviceHotspotsItem.Checked == false)
            {
                hotspotTypesShown = HotspotTypes.Zones;
            }
            else
            {
                hotspotTypesShown = HotspotTypes.None;
            }
        }

        /// <summary>
        /// Inverse of updateHotspotDisplay: All checks both items, Zones or Devices checks one, and
        /// None checks neither.
        /// </summary>
        private void updateHotspotTypeMenuItemStates()
        {
            showZoneHotspotsItem.Checked = (hotspotTypesShown == HotspotTypes.All || hotspotTypesShown == HotspotTypes.Zones);
            showDeviceHotspotsItem.Checked = (hotspotTypesShown == HotspotTypes.All || hotspotTypesShown == HotspotTypes.Devices);
        }

        /// <summary>
        /// e.Location is relative to the picture but the tooltip is shown on the scroll panel, so
        /// the scroll offsets are subtracted and 20 pixels are added to clear the cursor. At (300,
        /// 200) scrolled 100 across, the tooltip appears at (220, 220). The title is the hotspot's
        /// name and the body is its link kind's name.
        /// </summary>
        private void showSelectedHotspotTooltip(MouseEventArgs e)
        {
            Point position = new Point(e.Location.X + 20 - scrollPanel.HorizontalScroll.Value, e.Location.Y + 20 - scrollPanel.VerticalScroll.Value);
            toolTip.ToolTipTitle = highlightedHotspot.name;
            string text = highlightedHotspot.linkKind.ToString();
            toolTip.Show(text, scrollPanel, (Point)position);
        }

        /// <summary>
        /// Adds every hotspot of the current map that links to the same kind and record, skipping
        /// ones already selected so the list holds no duplicates. hotspots is non-null here because
        /// this is reached only after a hotspot was found on the map.
        /// </summary>
        private void selectAllHotspotsWithRecordId(Hotspot.LinkKind linkKind, long recordId)
        {
            foreach (Hotspot hotspot in hotspots)
            {
                if ((hotspot.linkKind == linkKind) && (hotspot.recordId == recordId))
                {
                    if (!selectedHotspots.Contains(hotspot))
                    {
                        selectedHotspots.Add(hotspot);
                    }
                }
            }
        }

        /// <summary>
        /// Walks backwards so that removing an entry does not shift the entries still to be
        /// visited.
        /// </summary>
        private void deselectAllHotspotsWithRecordId(Hotspot.LinkKind linkKind, long recordId)
        {
            for (int i = selectedHotspots.Count - 1; i >= 0; i--)
            {
                Hotspot hotspot = selectedHotspots[i];
                if ((hotspot.linkKind == linkKind) && (hotspot.recordId == recordId))
                {
                    selectedHotspots.Remove(hotspot);
                }
            }
        }
    }
}
