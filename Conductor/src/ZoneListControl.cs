/*
 * A WinForms control that edits a list of zones, where the list box items themselves are the
 * state. The add drop-down is rebuilt from the database on load and after a zone is created, and
 * each entry is disabled while its zone is already in the list. Picking an entry fetches the zone
 * by id and appends it, and deleting the selected zone re-enables its entry. The create button
 * opens the zone editor, saves the new zone, appends it and notifies the app that the zones table
 * changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Solmevo.Utility;

using Conductor.Properties;

namespace Conductor
{
	public class ZoneListControl : UserControl
	{
		private IContainer components;
        private Panel zonesPanel;
        private ListBox zoneListBox;
        private ToolStrip zonesToolbar;
        private ToolStripDropDownButton addZoneBttn;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton deleteZoneBttn;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton createZoneBttn;

        /// <summary>
        /// The getter returns a new list on each read, filled with the same objects the list box
        /// holds. The setter appends clones without clearing existing items. Menu entries are only
        /// disabled in buildZoneMenu, so zones set before Load show as disabled in the menu.
        /// </summary>
        public ZoneInfoList zones
        {
            get
            {
                ZoneInfoList list = new ZoneInfoList();
                foreach (ZoneInfo z in zoneListBox.Items)
                {
                    list.Add(z);
                }
                return list;
            }
            set
            {
                foreach (ZoneInfo z in value)
                {
                    zoneListBox.Items.Add(z.Clone<ZoneInfo>());
                }
            }
        }


		public ZoneListControl()
		{
			this.InitializeComponent();

			AppTheme.SetThemeFont(this);
		}

        /// <summary>
        /// Marking every key press handled stops typed characters from moving the selection.
        /// </summary>
        private void zoneListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Delete runs the toolbar button's click handler, and Insert opens the add menu.
        /// </summary>
        private void zoneListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                deleteZoneBttn.PerformClick();
                return;
            }
            if (e.KeyCode == Keys.Insert)
            {
                addZoneBttn.ShowDropDown();
                return;
            }
        }

        private void deleteZoneBttn_Click(object sender, EventArgs e)
        {
            deleteSelectedZone();
        }

        private void zoneListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateZoneToolbarStates();
        }

        private void zoneListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when the box has no item to draw, for example while empty but focused.
            if (e.Index < 0) return;

            ListBox lb = sender as ListBox;
            e.DrawBackground();

            ZoneInfo z = (ZoneInfo)lb.Items[e.Index];

            // With ItemHeight 17, h is 11, so the colour swatch is 11x11, placed 4 px in from the
            // right edge and 2 px down.
            int h = e.Bounds.Height - 6;

            if (AppOptions.showZoneGroupColours)
            {
                // The smoothing mode is saved and restored so only the swatch is anti-aliased.
                SmoothingMode smode = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                using (SolidBrush b = new SolidBrush(z.groupColour))
                {
                    e.Graphics.FillRoundRect(b, e.Bounds.Left + e.Bounds.Width - h - 4, e.Bounds.Top + 2, h, h, 2);
                }

                e.Graphics.SmoothingMode = smode;
            }

            Brush tbrush;

            // The brush is picked to contrast with the selected or normal background painted by
            // DrawBackground.
            if ((e.State & DrawItemState.Selected) != 0)
                tbrush = SystemBrushes.HighlightText;
            else
                tbrush = SystemBrushes.WindowText;

            using (StringFormat sf = new StringFormat())
            {
                // Text is vertically centred and starts at the left edge of the item bounds.
                sf.LineAlignment = StringAlignment.Center;

                e.Graphics.DrawString(z.name, lb.Font, tbrush, e.Bounds, sf);
            }
            if ((e.State & DrawItemState.Focus) != 0)
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
        }

        /// <summary>
        /// Stored in each menu item's Tag so the Paint and Click handlers get the zone id and
        /// colour without a database call.
        /// </summary>
        private class MenuZoneInfo
        {
            public long zoneId;
            public Color zoneColour;
            public MenuZoneInfo(long zoneId, Color zoneColour)
            {
                this.zoneId = zoneId;
                this.zoneColour = zoneColour;
            }
        }

        private void ZoneListControl_Load(object sender, EventArgs e)
        {
            buildZoneMenu();
        }

        private void zoneMenuItem_Paint(object sender, PaintEventArgs e)
        {
            if (AppOptions.showZoneGroupColours)
            {
                // The cast expects every drop-down item to carry a MenuZoneInfo Tag, as
                // buildZoneMenu sets.
                Color col = ((MenuZoneInfo)(sender as ToolStripItem).Tag).zoneColour;
                if ((sender as ToolStripItem).Enabled == false)
                {
                    // Disabled entries, whose zones are already listed, get a lighter swatch.
                    col = ControlPaint.LightLight(col);
                }

                SmoothingMode smode = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // The swatch is a square sized from the clip height minus 4, inset 4 px left and 2
                // px down. For a clip height of 22 it is 18x18.
                Rectangle rect = new Rectangle(e.ClipRectangle.X + 4, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 4, e.ClipRectangle.Height - 4);
                using (SolidBrush b = new SolidBrush(col))
                {
                    e.Graphics.FillRoundRect(b, rect, 2);
                }

                e.Graphics.SmoothingMode = smode;
            }
        }

        private void createZoneBttn_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt so the new zone appears, disabled because createNewZone has just
            // appended it.
            createNewZone();
            buildZoneMenu();
        }

        private void zoneMenuItem_Click(object sender, EventArgs e)
        {
            MenuZoneInfo zone = (MenuZoneInfo)(sender as ToolStripItem).Tag;
            // The entry is disabled so the same zone cannot be added twice. deleteSelectedZone
            // enables it again.
            addZoneToDevice(zone.zoneId);
            (sender as ToolStripItem).Enabled = false;
        }

        private bool zoneAlreadyInList(long id)
        {
            foreach (ZoneInfo z in zoneListBox.Items)
            {
                if (z.id == id) return true;
            }
            return false;
        }

        private void updateZoneToolbarStates()
		{
            deleteZoneBttn.Enabled = (zoneListBox.SelectedItem != null);
        }

        private void addZoneToDevice(long zoneId)
        {
            // In the designer no database call is made.
            if (!DesignMode)
            {
                ZoneInfo zone = DB.getZone(zoneId);
                if (zone != null)
                {
                    zoneListBox.Items.Add(zone);
                }
            }
        }

        private void deleteSelectedZone()
        {
            if (zoneListBox.SelectedItem == null) return;
            ZoneInfo z = (ZoneInfo)zoneListBox.SelectedItem;
            // The menu entry is re-enabled before removal so the zone can be picked again.
            enableZoneMenuItem(z);
            zoneListBox.Items.Remove(zoneListBox.SelectedItem);
        }

        private void enableZoneMenuItem(ZoneInfo z)
        {
            foreach (ToolStripItem menuItem in addZoneBttn.DropDown.Items)
            {
                // Only the first entry with a matching id is enabled.
                if (((MenuZoneInfo)menuItem.Tag).zoneId ==  z.id)
                {
                    menuItem.Enabled = true;
                    return;
                }
            }
        }

        private void buildZoneMenu()
        {
            // The old entries are cleared first. In design mode the menu stays empty.
            addZoneBttn.DropDown.Items.Clear();
            if (!DesignMode)
            {
                foreach (ZoneInfo zi in DB.getZonesList())
                {
                    ToolStripItem item =addZoneBttn.DropDown.Items.Add(zi.name);
                    item.Tag = new MenuZoneInfo(zi.id, zi.groupColour);
                    item.Paint += new PaintEventHandler(zoneMenuItem_Paint);
                    item.Click += new EventHandler(zoneMenuItem_Click);
                    item.Enabled = !zoneAlreadyInList(zi.id);
                }
            }
        }

        private void createNewZone()
        {
            using (EditZoneForm f = new EditZoneForm())
            {
                f.showDeviceEditor = false;
                f.zoneName = "New Zone";

                if (f.add(this) == DialogResult.OK)
                {
                    long newZoneId;
                    string zName = f.zoneName;
                    // On failure the error from DB.lastException is shown and nothing is added to
                    // the list.
                    if (!DB.addZone(zName, f.zoneDescription, f.zoneGroupId, null, out newZoneId))
                    {
                        MessageDetailForm.ShowError(Resources.err_ZoneCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                        return;
                    }
                    // The new item's id comes from a lookup by name.
                    ZoneInfo z = new ZoneInfo(DB.findZoneID(zName), zName, f.zoneGroupColour);
                    zoneListBox.Items.Add(z);

                    // Tells listeners of the global notification centre that the Zones table
                    // changed.
                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Zones);
                }
            }
        }

		/// <summary>
		/// Disposes the designer components container along with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.zonesPanel = new System.Windows.Forms.Panel();
            this.zoneListBox = new System.Windows.Forms.ListBox();
            this.zonesToolbar = new System.Windows.Forms.ToolStrip();
            this.addZoneBttn = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteZoneBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.createZoneBttn = new System.Windows.Forms.ToolStripButton();
            this.zonesPanel.SuspendLayout();
            this.zonesToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // zonesPanel
            // 
            this.zonesPanel.Controls.Add(this.zoneListBox);
            this.zonesPanel.Controls.Add(this.zonesToolbar);
            this.zonesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zonesPanel.Location = new System.Drawing.Point(0, 0);
            this.zonesPanel.Name = "zonesPanel";
            this.zonesPanel.Size = new System.Drawing.Size(347, 203);
            this.zonesPanel.TabIndex = 5;
            // 
            // zoneListBox
            // 
            this.zoneListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zoneListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.zoneListBox.FormattingEnabled = true;
            this.zoneListBox.IntegralHeight = false;
            this.zoneListBox.ItemHeight = 17;
            this.zoneListBox.Location = new System.Drawing.Point(0, 0);
            this.zoneListBox.Name = "zoneListBox";
            this.zoneListBox.Size = new System.Drawing.Size(347, 178);
            this.zoneListBox.TabIndex = 4;
            this.zoneListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.zoneListBox_DrawItem);
            this.zoneListBox.SelectedIndexChanged += new System.EventHandler(this.zoneListBox_SelectedIndexChanged);
            this.zoneListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.zoneListBox_KeyDown);
            this.zoneListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.zoneListBox_KeyPress);
            // 
            // zonesToolbar
            // 
            this.zonesToolbar.BackColor = System.Drawing.SystemColors.Window;
            this.zonesToolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zonesToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zonesToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addZoneBttn,
            this.toolStripSeparator3,
            this.deleteZoneBttn,
            this.toolStripSeparator4,
            this.createZoneBttn});
            this.zonesToolbar.Location = new System.Drawing.Point(0, 178);
            this.zonesToolbar.Name = "zonesToolbar";
            this.zonesToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.zonesToolbar.Size = new System.Drawing.Size(347, 25);
            this.zonesToolbar.TabIndex = 0;
            this.zonesToolbar.Text = "toolStrip1";
            // 
            // addZoneBttn
            // 
            this.addZoneBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addZoneBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
            this.addZoneBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addZoneBttn.Name = "addZoneBttn";
            this.addZoneBttn.Size = new System.Drawing.Size(29, 22);
            this.addZoneBttn.Text = "Add zone";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // deleteZoneBttn
            // 
            this.deleteZoneBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteZoneBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
            this.deleteZoneBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteZoneBttn.Name = "deleteZoneBttn";
            this.deleteZoneBttn.Size = new System.Drawing.Size(23, 22);
            this.deleteZoneBttn.Text = "Delete zone";
            this.deleteZoneBttn.Click += new System.EventHandler(this.deleteZoneBttn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // createZoneBttn
            // 
            this.createZoneBttn.Image = global::Conductor.Properties.Resources.small_black_star;
            this.createZoneBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.createZoneBttn.Name = "createZoneBttn";
            this.createZoneBttn.Size = new System.Drawing.Size(91, 22);
            this.createZoneBttn.Text = "Create &Zone";
            this.createZoneBttn.ToolTipText = "Create a new Zone";
            this.createZoneBttn.Click += new System.EventHandler(this.createZoneBttn_Click);
            // 
            // ZoneListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zonesPanel);
            this.Name = "ZoneListControl";
            this.Size = new System.Drawing.Size(347, 203);
            this.Load += new System.EventHandler(this.ZoneListControl_Load);
            this.zonesPanel.ResumeLayout(false);
            this.zonesPanel.PerformLayout();
            this.zonesToolbar.ResumeLayout(false);
            this.zonesToolbar.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
