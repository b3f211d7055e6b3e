/*
 * Shows every attribute row from the database in an owner-drawn list, sorted by name, and lets the
 * user add, edit or delete rows from the toolbar, the keyboard or a double-click. Each change is
 * collected in a modal EditAttributeForm and written through DB. loadData then rebuilds the list
 * from the database, keeping the selection by id. updateControlStates runs on load and on every
 * selection change, so edit and delete are only enabled while a row is selected.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Solmevo.Utility;



namespace Conductor
{
    public partial class EditAttributesForm : Form
    {
        public EditAttributesForm()
        {
            InitializeComponent();

            AppTheme.SetThemeFont(this);
        }


        private void EditAttributesForm_Load(object sender, EventArgs e)
        {
            // Controls are enabled from the loaded list, so loadData must run before
            // updateControlStates.
            loadData();
            updateControlStates();

            attrListBox.Focus();
        }


        private void EditAttributesForm_Shown(object sender, EventArgs e)
        {
            attrListBox.Focus();
        }



        #region Button handlers

        private void addBttn_Click(object sender, EventArgs e)
        {
            addAttribute();
        }


        private void editBttn_Click(object sender, EventArgs e)
        {
            editSelectedAttribute();
        }


        private void deleteBttn_Click(object sender, EventArgs e)
        {
            deleteSelectedAttribute();
        }

        #endregion



        #region ListBox event handlers

        private void attrListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateControlStates();
        }


        private void attrListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The helper receives the key code and three actions (add, edit, delete). Its return
            // value becomes Handled, which stops the list box's own processing of a key the helper
            // acted on.
            e.Handled = ListViewHelpers.handleEditingKeys(e.KeyCode,
                new ListViewHelpers.EditingFunctionDelegate(() => { addAttribute(); }),
                new ListViewHelpers.EditingFunctionDelegate(() => { editSelectedAttribute(); }),
                new ListViewHelpers.EditingFunctionDelegate(() => { deleteSelectedAttribute(); })
                );
        }


        private void attrListBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character key is marked handled, so the list box does not act on typed
            // characters, such as jumping to an item by its first letter.
            e.Handled = true;
        }


        private void attrListBox_DoubleClick(object sender, EventArgs e)
        {
            // Going through the button gives double-click the same path as the toolbar.
            // editSelectedAttribute still returns early when nothing is selected.
            editBttn.PerformClick();
        }


        private void attrListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            var lb = sender as ListBox;

            // The background is drawn before the index check, so a call with index -1 (an empty
            // list) still paints the row area.
            e.DrawBackground();

            if (e.Index < 0)
                return;


            // Every item is an AttributeInfo, because loadData adds only that type.
            var attr = lb.Items[e.Index] as AttributeInfo;


            Brush brush;

            // Draw the colour ball
            if ((attr.id > 0) && AppOptions.showAttributeColours)
            {
                // With ItemHeight 17 the diameter is 11. It sits 2 px below the row top and 4 px
                // from the right edge; for a 242 px wide row, x = 242 - 11 - 4 = 227.
                int diameter = e.Bounds.Height - 6;

                // The previous smoothing mode is restored afterwards so the text drawn next on the
                // same Graphics is unaffected.
                SmoothingMode oldSm = e.Graphics.SmoothingMode;
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                using (SolidBrush sb = new SolidBrush(attr.colour))
                    e.Graphics.FillEllipse(sb, e.Bounds.Left + e.Bounds.Width - diameter - 4, e.Bounds.Top + 2, diameter, diameter);

                e.Graphics.SmoothingMode = oldSm;
            }


            // On a selected row, DrawBackground paints the highlight colour, so the text switches
            // to the matching highlight text colour.
            if ((e.State & DrawItemState.Selected) != 0)
                brush = SystemBrushes.HighlightText;
            else
                brush = SystemBrushes.WindowText;


            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;

                e.Graphics.DrawString(attr.name, lb.Font, brush, e.Bounds, sf);
            }


            if ((e.State & DrawItemState.Focus) != 0)
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
        }

        #endregion



        #region Private methods

        /// <summary>
        /// Loads all the attribute data.
        /// </summary>
        private void loadData()
        {
            attrListBox.BeginUpdate();

            try
            {
                // The selection is saved as an id, because clearing the list drops it and every
                // item object is rebuilt. -1 stands for no selection.
                long selectedId = -1;

                if (attrListBox.SelectedItem != null)
                    selectedId = (attrListBox.SelectedItem as AttributeInfo).id;


                attrListBox.Items.Clear();


                // The query runs inside the foreach, so it must finish before the data context is
                // disposed at the end of this block.
                using (conductorDataContext conductor = new conductorDataContext(DB.connectionString))
                {
                    var query = from a in conductor.attrs
                                orderby a.attrname
                                select a;

                    foreach (var orgAttr in query)
                    {
                        int n = attrListBox.Items.Add(new AttributeInfo(orgAttr.id, orgAttr.attrname, orgAttr.colour));

                        // Reselects the row whose id matches the one saved before the reload.
                        if (orgAttr.id == selectedId)
                            attrListBox.SelectedIndex = n;
                    }
                }
            }
            finally
            {
                // EndUpdate sits in finally, so the list resumes drawing even if the query throws.
                attrListBox.EndUpdate();
            }
        }
  

        /// <summary>
        /// Updates the states of the controls.
        /// </summary>
        private void updateControlStates()
        {
            // Add is never disabled; only edit and delete need a selected row.
            editBttn.Enabled = attrListBox.SelectedIndex > -1;

            deleteBttn.Enabled = attrListBox.SelectedIndex > -1;
        }


        /// <summary>
        /// Adds a new attribute.
        /// </summary>
        private void addAttribute()
        {
            using (EditAttributeForm addAttrForm = new EditAttributeForm())
            {
                if (addAttrForm.add(this) == DialogResult.OK)
                {
                    long id;

                    // The new row is sent with id 0, and the id the database gave it comes back
                    // through the out parameter. The list is reloaded whether or not the add
                    // succeeded.
                    if (!DB.addAttribute(new AttributeInfo(0, addAttrForm.attrName, addAttrForm.attrColour.ToArgb()), out id))
                        MessageDetailForm.ShowError(Conductor.Properties.Resources.err_AttributeCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));

                    loadData();

                    // After the reload, the new row is found by that id and selected, which also
                    // refreshes the button states through SelectedIndexChanged.
                    foreach (var item in attrListBox.Items)
                        if ((item as AttributeInfo).id == id)
                        {
                            attrListBox.SelectedItem = item;
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Edits the selected attribute.
        /// </summary>
        private void editSelectedAttribute()
        {
            if (attrListBox.SelectedIndex < 0)
                return;


            var attr = attrListBox.SelectedItem as AttributeInfo;


            using (EditAttributeForm editAttrForm = new EditAttributeForm())
            {
                if (editAttrForm.edit(this, attr) == DialogResult.OK)
                {
                    // The list item is changed in place before the database write. loadData then
                    // rebuilds every item from the database, so the list shows what was actually
                    // stored, even if the update failed.
                    attr.name = editAttrForm.attrName;
                    attr.colour = editAttrForm.attrColour;

                    if (!DB.updateAttribute(attr))
                        DialogHelpers.DBErrorDialogWithDetail(Conductor.Properties.Resources.err_AttributeCouldNotBeUpdated);

                    loadData();
                }
            }
        }


        /// <summary>
        /// Deletes the selected attribute.
        /// </summary>
        private void deleteSelectedAttribute()
        {
            if (attrListBox.SelectedIndex < 0)
                return;


            var attr = attrListBox.SelectedItem as AttributeInfo;

            string errMsg;


            // The in-use check runs before the confirmation, so an attribute still in use is
            // refused without asking. errMsg becomes the detail text of the error.
            if (DB.isAttributeInUse(attr, out errMsg))
            {
                Dialogs.error(Conductor.Properties.Resources.err_AttributeInUse, errMsg);

                return;
            }


            if (Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmDeleteAttribute, attr.name))
            {
                if (!DB.deleteAttribute(attr))
                    MessageDetailForm.ShowError(Conductor.Properties.Resources.err_AttributeCouldNotBeDeleted, DB.lastException.Message, new ErrorInfo(DB.lastException));

                loadData();
            }
        }

        #endregion
    } // class EditAttributesForm
} // namespace Conductor
