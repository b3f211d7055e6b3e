/*
 * Lists every user group from the database in a read-only, single-row grid and lets the user add,
 * edit or delete groups through toolbar buttons, a double-click or the grid's insert, edit and
 * delete keys. Each route ends in addUserGroup, editSelectedUserGroup or deleteSelectedUserGroup,
 * which open a dialog, write through DB and then call loadList to rebuild the shared data list the
 * grid is bound to. Grid row indexes are used directly as indexes into data. setGridData keeps the
 * sort and the selected group across reloads, and the group named "Administrators" cannot be
 * deleted or renamed.
 */
using Solmevo.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Conductor
{
	public partial class EditUserGroupsForm : Form
	{
		public EditUserGroupsForm ()
		{
			InitializeComponent ();

			AppTheme.SetThemeFont (this);
			Size = AppOptions.windowSize (Name,Size);

			// Only the two designer columns are shown; their DataPropertyName values must match
			// the GridData property names.
			grid.AutoGenerateColumns = false;
			grid.setDefaultColumnWidths (columnWidths);
			grid.DataSource = data;
		}

		//
		//	Constants
		//
		private const string colName =					"col_Name" ;
		private const string colDescription =			"col_Description" ;

		//
		//	item layout information
		//
		Solmevo.Utility.CDataGridView.DataGridColumnWidths columnWidths = new Solmevo.Utility.CDataGridView.DataGridColumnWidths {
			{ colName,						new CDataGridView.DataGridColumnSizeInfo { width = 120, fill = false, fillProportion = 100, } },
			{ colDescription,					new CDataGridView.DataGridColumnSizeInfo { width = 55, fill = true, fillProportion = 100, } },
		};
		
		//
		//	the list items for the grid
		//
		internal class GridData {
			/// <summary>
			/// A field rather than a property, so it is not bound to a column and is used only to
			/// find rows and records.
			/// </summary>
			public long		id;
			public string col_Name { get; set;}
			public string col_Description { get; set;}
		};

		//
		//	List of user groups
		//
		SortableBindingList <GridData> data = new SortableBindingList <GridData> ();

		private void EditUserGroupsForm_Load (object sender,EventArgs e)
		{
			loadList ();
			updateControlStates ();
			grid.Focus ();

		}

		private void EditUserGroupsForm_FormClosing (object sender,FormClosingEventArgs e)
		{
			// Saving only in the normal state keeps a maximized or minimized size from becoming
			// the stored size.
			if (WindowState == FormWindowState.Normal) {
				AppOptions.saveWindowSize (Name,Size);
			}
		}

		private void addBttn_Click (object sender,EventArgs e)
		{
			addUserGroup ();
		}

		private void editBttn_Click (object sender,EventArgs e)
		{
			editSelectedUserGroup ();
		}

		private void deleteBttn_Click (object sender,EventArgs e)
		{
			deleteSelectedUserGroup ();
		}

		private void grid_CellDoubleClick (object sender,DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for the column header, so double-clicking a header does not open the
			// editor.
			if (e.RowIndex > -1) {
				editSelectedUserGroup ();
			}
		}

		private void grid_SelectionChanged (object sender,EventArgs e)
		{
			updateControlStates ();
		}

		private void grid_EditKeyDown (object sender,EventArgs e)
		{
			editSelectedUserGroup ();
		}

		private void grid_DeleteKeyDown (object sender,EventArgs e)
		{
			deleteSelectedUserGroup ();
		}

		private void grid_InsertKeyDown (object sender,EventArgs e)
		{
			addUserGroup ();
		}

		private GridData makeGridDataItem (usergroup t)
		{
			return new GridData {
				col_Name = t.name,
				col_Description = t.description,
				id = t.id,
			};
		}

		private void loadList ()
		{
			using (conductorDataContext db = new conductorDataContext(DB.connectionString)) {
				List<GridData> list = new List<GridData> ();
				foreach (usergroup t in db.usergroups) {
					GridData group = makeGridDataItem(t);
					list.Add (group);
				}

				setGridData (list);
			}
		}

		private void setGridData (IEnumerable <GridData> q)
		{
			// -1 means nothing was selected, which makes selectGridItem fall back to the first
			// row.
			long currentId = -1;
			if (grid.SelectedRows.Count >0) {
				// Read before data.Clear, because the old rows are gone afterwards.
				currentId = data [grid.SelectedRows[0].Index].id;
			}

			//
			//	save sort information
			//
			ListSortDirection direction;
			if (grid.SortOrder == SortOrder.Descending) {
				direction = ListSortDirection.Descending;
			} else {
				direction = ListSortDirection.Ascending;
			}

			DataGridViewColumn column;
			// With no sort yet, the first column is applied in ascending order, so the first load
			// is sorted by name.
			if (grid.SortedColumn == null) {
				column = grid.Columns [0];
			} else {
				column = grid.SortedColumn;
			}

			data.Clear ();
			foreach (GridData t in q) {
				data.Add (t);
			}

			//
			//	restore sort information
			//
			grid.Sort (column,direction);

			// The selection is found again by id, not by row, because the re-sort can move the
			// group to another row.
			selectGridItem (currentId);
		}

		private void updateControlStates ()
		{
			int numSelected = grid.SelectedRows.Count;
			editBttn.Enabled = numSelected == 1;
			// The Administrators group is recognised only by an exact match on its displayed name.
			deleteBttn.Enabled = numSelected == 1 && !adminGroupSelected ();
		}

		private bool adminGroupSelected ()
		{
			if (grid.SelectedRows.Count >0) {
				int index = grid.SelectedRows [0].Index;
				return data[index].col_Name == "Administrators";
			}

			return false;
		}

		private void selectGridItem (long id)
		{
			grid.ClearSelection ();
			// A negative id selects the first row; on an empty list nothing is selected.
			if (id < 0) {
				if (data.Count > 0) {
					id = data [0].id;
				} else {
					return;
				}
			}

			// If no row has the id, the selection stays cleared.
			for (int i= 0; i < data.Count; i++) {
				if (data [i].id == id) {
					grid.Rows [i].Selected = true;
					grid.Rows [i].Cells [0].Selected = true;
					return;
				}
			}
		}

		private void addUserGroup ()
		{
			using (EditUserGroupForm form = new EditUserGroupForm ()) {
				if (form.add (this) == DialogResult.OK) {
					string name = form.userGroupName;
					string description = form.userGroupDescription;
					HashSet<DB.UserGroupPermissions> userGroupPermissions = form.permissions;

					long id;
					if (!DB.addUserGroup (name,description,userGroupPermissions,form.users,out id)) {
						DialogHelpers.DBErrorDialogWithDetail (Properties.Resources.err_CouldNotAddUserGroup);
					}

					// The list is reloaded whether or not the add succeeded.
					loadList ();
					selectGridItem (id);
				}
			}
		}

		private void editSelectedUserGroup ()
		{
			// Keyboard and double-click paths reach this method whatever the button state, so the
			// selection is checked again here.
			if (grid.SelectedRows.Count != 1) {
				return;
			}

			int index = grid.SelectedRows [0].Index;
			GridData group = data [index];
			using (EditUserGroupForm form = new EditUserGroupForm ()) {
				// The Administrators group can still be edited, but its name cannot be changed.
				form.nameEditable = !adminGroupSelected ();
				if (form.edit (this,group.id) == DialogResult.OK) {
					string name = form.userGroupName;
					string description = form.userGroupDescription;

					if (!DB.updateUserGroup (group.id,name,description,form.permissions,form.users)) {
						DialogHelpers.DBErrorDialogWithDetail (Properties.Resources.err_CouldNotUpdateUserGroup);
					}

					loadList ();
					selectGridItem (group.id);
				}
			}
		}

		private void deleteSelectedUserGroup ()
		{
			// This repeats the delete button's enable rule, because the delete key handler runs
			// regardless of that button.
			if (grid.SelectedRows.Count != 1 || adminGroupSelected ()) {
				return;
			}

			int index = grid.SelectedRows [0].Index;
			GridData group = data [index];
			if (Dialogs.confirm (Properties.Resources.dlg_ConfirmDeleteUserGroup,group.col_Name)) {
				if (!DB.deleteUserGroup (group.id)) {
					DialogHelpers.DBErrorDialogWithDetail (Properties.Resources.err_CouldNotDeleteUserGroup);
				}
			}

			// This runs even when the user cancels; setGridData then restores the current
			// selection.
			loadList ();
		}
	}
}
