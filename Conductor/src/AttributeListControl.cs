using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor 
{
    public partial class AttributeListControl : UserControl
    {
        // This is a UserControl class that displays a container that will contain a list of strings, 
        // and it can also provide a set of toolbar buttons for the user to work with the list.
        // 
        // All we do is update the controls in this AttributeListControl container - it is up to the form
        // that hosts this UserControl to commit the changes to the database.


        /// Returns a list of the attributes in this container as a list of AttributeInfo objects
        public AttributeInfoList attributes {
            get {
                // A new list is built on each call, so adding to or removing from it does not
                // change the ListBox. The entries are the same objects the ListBox holds.
                AttributeInfoList list = new AttributeInfoList();
                foreach(AttributeInfo attr in attrListBox.Items) {
                    list.Add(attr);
                }
                return list;
            }
            set {
                // load from an AttributeInfoList object
                foreach(AttributeInfo attr in value) {
                    // Items are appended and existing entries are kept.
                    attrListBox.Items.Add(attr.Clone());
                }
                // Disable the menu items of attributes that are now in the list.
                foreach(ToolStripItem item in addAttrBttn.DropDown.Items)
                    item.Enabled = !attrAlreadyInList((long)item.Tag);
            }
        }

        /// <summary>
        /// Shows or hides the 'Manage Attributes' button
        /// </summary>
        public bool ShowManageButton {
            get { return manageAttrsBttn.Visible; }
            set { manageAttrsBttn.Visible = value; }
        }

        /// <summary>
        /// This method is called to zoom the container to the specified zoom level.
        /// </summary>
        public void Zoom(int zoomLevel) {
            // Zoom in/out the listbox and toolstrip
            attrListBox.Zoom(zoomLevel);
            attrToolbar.Zoom(zoomLevel);
        }

        /// <summary>
        /// This method adds a toolbar button to the attributes toolstrip so the user has an extra option
        /// to choose from when they are working with the attributes in the list.
        /// </summary>
        public ToolStripButton addToolbarButton(string caption, System.Drawing.Image icon, EventHandler func, bool requiresSelection) {
            ToolStripButton button = new ToolStripButton(caption);
            button.Image = icon;
            button.Click += func;

            // An empty or null caption shows the image only, and a null icon shows the text only.
            if(caption == null || caption == "")
                button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else if(icon == null)
                button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else
                button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            // The tag indicates whether a selection is required
            if(requiresSelection)
                button.Tag = 100;
            else
                button.Tag = 0;

            // insert the toolbar button
            attrToolbar.Items.Add(button);

            // Update the toolbar states
            updateAttrToolbarStates();
            return button;
        }

        /// default constructor that simply initializes the UserControl
        public AttributeListControl() {
            InitializeComponent();
            // This comes after InitializeComponent so the theme font replaces the designer font.
            AppTheme.SetThemeFont(this);
        }

        /// handler for the ControlLoad event
        private void AttributeListControl_Load(object sender, EventArgs e) {
            // The menu is built here rather than in the constructor, because DesignMode only
            // reports true once the control is sited.
            buildAttrMenu();
            updateAttrToolbarStates();
        }

        /// Event handler to draw the list items
        private void attrListBox_DrawItem(object sender, DrawItemEventArgs e) {
            ListBox listBox = sender as ListBox;

            e.DrawBackground();

            // The Index is -1 when there is no item, for example in an empty list. The background
            // is still painted first.
            if(e.Index < 0) return;     // there is no item to draw

            AttributeInfo attr = (AttributeInfo)listBox.Items[e.Index];

            // The size of the colour swatch is based on the item height
            if(attr.id > 0 && AppOptions.showAttributeColours) {
                // With ItemHeight 17 the swatch is 11px, placed 2px from the top and 4px from the
                // right edge. At width 260 it starts 245px from the left.
                int size = e.Bounds.Height - 6;

                // Draw colour swatch with antialiasing to prevent jaggy edges
                System.Drawing.Drawing2D.SmoothingMode old = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using(System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(attr.colour)) {
                    e.Graphics.FillEllipse(brush, e.Bounds.Left + e.Bounds.Width - size - 4, e.Bounds.Top + 2, size, size);
                }
                // The old mode is restored so the text and focus rectangle drawn next use it.
                e.Graphics.SmoothingMode = old;
            }

            System.Drawing.Brush brush2;
            if((e.State & DrawItemState.Selected) != 0)
                brush2 = System.Drawing.SystemBrushes.HighlightText;
            else
                brush2 = System.Drawing.SystemBrushes.WindowText;

            using(StringFormat strFormat = new StringFormat()) {
                strFormat.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(attr.name, listBox.Font, brush2, e.Bounds, strFormat);
            }

            if((e.State & DrawItemState.Focus) != 0)
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
        }

        /// Event handler to react to the user pressing the delete or insert keys while focus is on the container
        private void attrListBox_KeyDown(object sender, KeyEventArgs e) {
            // PerformClick does nothing while the button is disabled, so Delete with no selection
            // has no effect.
            if(e.KeyCode == Keys.Delete)
                deleteAttrBttn.PerformClick();
            else if(e.KeyCode == Keys.Insert)
                addAttrBttn.ShowDropDown();
        }

        /// event handler that marks all key presses in the list as handled
        private void attrListBox_KeyPress(object sender, KeyPressEventArgs e) {
            // Swallowing every character stops the ListBox's built-in jump-to-item-by-letter
            // selection.
            e.Handled = true;
        }

        /// Event handler to react to the user changing their selection - so we update the editability
        /// of the toolbar items.
        private void attrListBox_SelectedIndexChanged(object sender, EventArgs e) {
            updateAttrToolbarStates();
        }

        /// Event handler that acts on the user's click of the 'delete attribute' button
        private void deleteAttrBttn_Click(object sender, EventArgs e) {
            deleteSelectedAttribute();
        }

        /// Event handler that acts on the user's click of the 'manage attributes' button
        private void manageAttrsBttn_Click(object sender, EventArgs e) {
            // User wants to manage attributes - show the management dialog
            using(EditAttributesForm dialog = new EditAttributesForm()) {
                dialog.ShowDialog(this);

                // validate our list of attributes and the contents of the list box
                validateDevicesAttributes();

                // This runs after validation, so attributes removed from the database have already
                // left the list before the enabled states are recomputed from it.
                buildAttrMenu();            // update the menu in case changes were made
                updateAttrToolbarStates();  // the toolbar state is dependent on this menu
            }
        }

        /// Event handler that paints the attribute's colour swatch into an item of the drop-down menu
        private void attributeMenuItem_Paint(object sender, PaintEventArgs e) {
            // Draw the attribute's colour into the drop-down menu
            if(AppOptions.showAttributeColours) {
                Color color = (sender as ToolStripItem).BackColor;
                // Disabled items, those already in the list, get a paler swatch.
                if((sender as ToolStripItem).Enabled == false)
                    color = ControlPaint.LightLight(color);

                SmoothingMode old = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The swatch is square and sized from the clip height. A height of 22 gives an
                // 18px circle at (X+4, Y+2).
                Rectangle bounds = new Rectangle(e.ClipRectangle.X + 4, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 4, e.ClipRectangle.Height - 4);
                using(System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color))
                    e.Graphics.FillEllipse(brush, bounds);
                e.Graphics.SmoothingMode = old;
            }
        }

        /// Event handler that acts on the user's mouse-click of an item in the toolbar drop-down menu
        private void addAttributeMenuItem_Click(object sender, EventArgs e) {
            // Add the attribute to the list
            addAttributeToDevice((Int64)(sender as ToolStripItem).Tag);

            // Disable this menu item now
            (sender as ToolStripItem).Enabled = false;
        }

        /// populate the toolbar menu with the available attributes
        private void buildAttrMenu() {
            addAttrBttn.DropDown.Items.Clear();

            if(!DesignMode) {
                foreach(AttributeInfo attr in DB.getAttributesList()) {
                    // add attributes to the 'Add' menu in the toolstrip, not the attributes ListBox
                    ToolStripItem item = addAttrBttn.DropDown.Items.Add(attr.name);
                    // The Tag is a boxed Int64. addAttributeMenuItem_Click and
                    // enableAttributeMenuItem unbox it as long, so storing any other numeric type
                    // here would make those casts throw.
                    item.Tag = attr.id;
                    item.BackColor = attr.colour;
                    item.Paint += new PaintEventHandler(attributeMenuItem_Paint);
                    item.Click += new EventHandler(addAttributeMenuItem_Click);
                    // An attribute already in the list gets a disabled menu item, so the same
                    // attribute can't be added twice.
                    item.Enabled = !attrAlreadyInList(attr.id);
                }
            }
        }

        /// Returns true if an attribute is already in the ListBox, false if not
        private bool attrAlreadyInList(Int64 id) {
            foreach(AttributeInfo attr in attrListBox.Items) {
                if(attr.id == id)
                    return true;
            }

            return false;
        }

        // update the enabled states of the toolbar buttons 
        private void updateAttrToolbarStates() {
            // buttons that act on a selection are only active if an attribute is selected
            deleteAttrBttn.Enabled = (attrListBox.SelectedItem != null);
            // The add button is disabled only when the database returns no attributes. It stays
            // enabled when all of its items are disabled.
            addAttrBttn.Enabled = (addAttrBttn.DropDown.Items.Count > 0);
            foreach(ToolStripItem item in attrToolbar.Items) {
                // Only buttons added through addToolbarButton carry a Tag here, and it is always a
                // boxed int, so the (int) unboxing holds. The designer's own items have a null Tag
                // and are skipped. Any other tag type on a ToolStripButton would throw.
                if(item is ToolStripButton && item.Tag != null && (int)item.Tag == 100) {
                    item.Enabled = (attrListBox.SelectedItem != null);
                }
            }
        }

        /// add the attribute with id 'attrId' to the list
        private void addAttributeToDevice(Int64 attrId) {
            // This routine is called when the user selects an item from the toolbar menu
            if(!DesignMode) {
                AttributeInfo attr = DB.getAttribute(attrId);
                if(attr != null) {
                    // Update the attributes list
                    attrListBox.Items.Add(attr);
                }
            }
        }

        /// delete the selected attribute from the list
        private void deleteSelectedAttribute() {
            // This routine is called when the user clicks the 'delete' button just below the attributes listbox
            if(attrListBox.SelectedItem == null)
                return;

            // Its menu item is re-enabled before the entry is removed, so the attribute can be
            // added again.
            AttributeInfo attr = (AttributeInfo)attrListBox.SelectedItem;

            // Enable its menu item in the menu button's drop-down
            enableAttributeMenuItem(attr);

            // Delete the attribute from the ListBox
            attrListBox.Items.Remove(attrListBox.SelectedItem);

            // update the states of the toolbar buttons, etc.
            updateAttrToolbarStates();
        }

        /// Enable the corresponding menu item in the menu button's dropdown
        private void enableAttributeMenuItem(AttributeInfo attr) {
            foreach(ToolStripItem item in addAttrBttn.DropDown.Items) {
                // Every item in this drop-down comes from buildAttrMenu with a long Tag, so this
                // unboxing holds.
                if((long)item.Tag == attr.id) {
                    item.Enabled = true;
                    break;
                }
            }
        }

        /// validate the attributes in the list (look each up in the database and check that they still exist)
        private void validateDevicesAttributes() {
            // When the user edits an attribute in the manage attributes dialog, the name and colour could change
            // and we need to update our attributes list to reflect the changes.
            List<Object> deleteList = new List<Object>();          // we can't modify the collection while enumerating it.

            foreach(Object attrObj in attrListBox.Items) {
                AttributeInfo attr = (AttributeInfo)attrObj;
                // There is one database lookup per listed attribute.
                AttributeInfo attr2 = DB.getAttribute(attr.id);
                if(attr2 == null) {
                    // The attribute is no longer there! 
                    deleteList.Add(attrObj);
                }
                else {
                    // Update the attribute name and colour, in case they changed.
                    attr.name = attr2.name;
                    attr.colour = attr2.colour;
                }
            }

            // Remove non-existent attributes
            foreach(Object attrObj in deleteList) 
                attrListBox.Items.Remove(attrObj);
        }

    }
}
