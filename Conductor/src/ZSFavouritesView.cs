/*
 * Shows the saved favourites from the database in a one-column sortable grid. The user can pick a
 * favourite as a destination, filter the list by name, or delete a favourite. On load the view
 * subscribes to database change notifications, wires up the filter toolbar and fills the grid.
 * Both loadList overloads end in setGridData, which remembers the selected favourite and the sort,
 * refills the bound list, sorts again and restores the selection. Callers exchange the selection
 * as FAVOURITE-typed SelectionItems that carry the favourite id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using Solmevo.Utility;
using ServerInterface;

namespace Conductor
{
	public class ZSFavouritesView : BaseView, IZoneSelectorView
	{
		/// <summary>
		/// Keeps the delegate added in Load so that Dispose removes that same delegate from the
		/// global notifier.
		/// </summary>
		private NotificationCentre.DatabaseChangedEventHandler dbNotifyMethod;

		/// <summary>
		/// Row model bound to the grid. col_Name is a property because DataPropertyName binding
		/// reads properties; id is a plain field, so the grid never shows it.
		/// </summary>
		internal class GridData
		{
			public string col_Name{ get; set; }
			public long id;

			public GridData()
			{
			}
		}

		private const string colName = "col_Name";
		CDataGridView.DataGridColumnWidths	columnWidths = new CDataGridView.DataGridColumnWidths{
			{colName, new CDataGridView.DataGridColumnSizeInfo {width=250, fill=true, fillProportion=100}}
		};

		FilterView	filterView;
		/// <summary>
		/// Grid rows are mapped to items throughout by indexing this list with the row index.
		/// </summary>
		SortableBindingList<GridData>	data = new SortableBindingList<GridData>();

		private IContainer components;
		private CDataGridView favsGrid;
		private CToolStrip toolbar;
		private ToolStripButton deleteBttn;
		private DataGridViewTextBoxColumn col_Name;
		private ToolStripSeparator toolStripSeparator1;

		public ZSFavouritesView ()
		{
			InitializeComponent ();
			AppTheme.SetThemeFont(this);
			toggleInfoViewBttn.Hide();
			showMapsBttn.Hide();

			headingLabel.Text = Conductor.Properties.Resources.cap_SelectFromFavourites;

			favsGrid.AutoGenerateColumns = false;
			favsGrid.setDefaultColumnWidths (columnWidths);
			favsGrid.DataSource = data;
			favsGrid.Zoom (AppOptions.zoomLevel);

			filterView = FilterView.addToToolbar(toolbar);
			toolbar.Zoom(AppOptions.zoomLevel);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}

			if (disposing) {
				NotificationCentre.global.OnDatabaseChange -= dbNotifyMethod;				
			}
			
			base.Dispose (disposing);
		}
		#region IZoneSelectorView implementation
		/// <summary>
		/// Passes when at least one selected favourite holds devices. For example, with two rows
		/// selected holding 0 and 3 devices, the check succeeds on the second row.
		/// </summary>
		public bool hasValidSelection ()
		{
			if (favsGrid.SelectedRows.Count < 1) {
				Dialogs.error(Conductor.Properties.Resources.err_ZSNeedSelectOneFavourite);
				return false;
			}

			foreach (DataGridViewRow r in favsGrid.SelectedRows) {
				if (DB.numDevicesInFavourite(data [r.Index].id) > 0) {
					return true;
				}
			}

			Dialogs.error(Conductor.Properties.Resources.err_ZSSelectedFavouriteHasNoDevices);
			return false;
		}

		/// <summary>
		/// Only the first selected row is added, even when several rows are selected.
		/// </summary>
		public void getSelectedIds (SelectionList	list)
		{
			if (favsGrid.SelectedRows.Count < 1) {
				return;
			}

			GridData	g = data [favsGrid.SelectedRows [0].Index];
			SelectionItem	i = new SelectionItem (APIMessage.DestinationType.FAVOURITE, g.id);
			list.Add (i);
		}

		/// <summary>
		/// Each item is compared against every row, and ids with no matching row are ignored.
		/// </summary>
		public void setSelectedIds (SelectionList	list, bool addToSelection)
		{
			if (!addToSelection) {
				favsGrid.ClearSelection ();
			}

			foreach (SelectionItem i in list) {
				foreach (DataGridViewRow r in favsGrid.Rows) {
					if (data [r.Index].id == i.id) {
						r.Selected = true;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Filters are wired before the first load, and control states are set after it so the
		/// delete button matches the initial selection.
		/// </summary>
		private void ZSFavouritesView_Load (object sender, EventArgs e)
		{
			dbNotifyMethod = global_OnDatabaseChange;
			NotificationCentre.global.OnDatabaseChange += dbNotifyMethod;

			setupFilters();
			loadList();
			updateControlStates();
			favsGrid.Focus();
		}

		private void global_OnDatabaseChange(object sender, NotificationCentre.DatabaseChangedEventArgs args)
		{
			// tablesChanged is a bitmask, and only a change to Favourites triggers a reload.
			if ((args.tablesChanged & NotificationCentre.DBTable.Favourites) != 0) {
				loadList();
			}
		}

		private void deleteBttn_Click (object sender, EventArgs e)
		{
			deleteSelectedFav();
		}

		private void filterView_OnFilterCancelled (object sender, FilterEventArgs e)
		{
			loadList ();
		}

		/// <summary>
		/// Index 0 is the Name column, the only criterion; any other index loads unfiltered. For
		/// the text "ho", Contains matches "Shop", while the prefix match finds "Home" but not
		/// "Shop".
		/// </summary>
		private void filterView_OnFilterActivated (object sender, FilterEventArgs e)
		{
			switch (e.criteriaIndex) {
			case 0:	// Name
				if (e.filterOperator == FilterEventArgs.FilterOperator.Contains) {
					loadList((x) => x.name.IndexOf(e.filterText, StringComparison.CurrentCultureIgnoreCase) > -1);
				} else {
					loadList((x) => x.name.StartsWith(e.filterText, StringComparison.CurrentCultureIgnoreCase));
				}
				break;
			default:
				loadList();
				break;
			}
		}

		private void favsGrid_SelectionChanged (object sender, EventArgs e)
		{
			updateControlStates();
		}

		private GridData makeGridDataItem(favourite z)
		{
			return new GridData{col_Name = z.name, id = z.id};
		}

		private void loadList()
		{
			using (var db = new conductorDataContext(DB.connectionString)) {
				var q = new List<GridData>();
				foreach (favourite z in db.favourites) {
					var item = makeGridDataItem(z);
					q.Add(item);
				}

				setGridData(q);
			}
		}

		/// <summary>
		/// Because the predicate is a Func, Where runs it in memory over the favourites enumerated
		/// from the context.
		/// </summary>
		private void loadList(Func<favourite, bool> predicate)
		{

			using (var db = new conductorDataContext(DB.connectionString)) {

				var x = db.favourites.Where(predicate);
				var q = new List<GridData>();
				foreach (favourite z in x) {
					var item = makeGridDataItem(z);
					q.Add(item);
				}

				setGridData(q);
			}
		}

		/// <summary>
		/// A negative id means nothing was selected before, so the first row is chosen instead; an
		/// empty list leaves no selection.
		/// </summary>
		private void selectGridItem (long id)
		{
			favsGrid.ClearSelection();

			if (id < 0) {
				if (data.Count > 0) {
					id = data[0].id;
				} else {
					return;
				}
			}

			for (int ii = 0; ii < data.Count; ii++) {
				if (data [ii].id == id) {
					favsGrid.Rows [ii].Selected = true;
					favsGrid.Rows [ii].Cells [0].Selected = true;
					break;
				}
			}
		}

		private void setGridData (IEnumerable<GridData> q)
		{
			// The selection and sort are read before data.Clear, because clearing the list empties
			// the grid rows. With no sorted column, the grid falls back to column 0 ascending.
			long	selectedFav = -1;
			if (favsGrid.SelectedRows.Count > 0) {
				selectedFav = data [favsGrid.SelectedRows [0].Index].id;
			}

			ListSortDirection direction;
			if (favsGrid.SortOrder == SortOrder.Descending) {
				direction = ListSortDirection.Descending;
			} else {
				direction = ListSortDirection.Ascending;
			}

			DataGridViewColumn sortColumn;
			if (favsGrid.SortedColumn == null) {
				sortColumn = favsGrid.Columns [0];
			} else {
				sortColumn = favsGrid.SortedColumn;
			}

			data.Clear ();
			foreach (var u in q) {
				data.Add (u);
			}

			// If the previously selected favourite no longer exists, the search finds no row and
			// the selection stays cleared.
			favsGrid.Sort (sortColumn, direction);
			selectGridItem (selectedFav);
		}

		/// <summary>
		/// Criteria names come from the column headers in order, so criteriaIndex equals the column
		/// position.
		/// </summary>
		private void setupFilters()
		{
			// Get the column headers
			var	names = new string[favsGrid.Columns.Count];
			int	ii = 0;
			foreach (DataGridViewColumn c in favsGrid.Columns) {
				names [ii++] = c.HeaderText;
			}
			filterView.setCriteriaItems (names);

			// Add filter callbacks
			filterView.OnFilterActivated += new FilterView.FilterActivateHandler (filterView_OnFilterActivated);
			filterView.OnFilterCancelled += new FilterView.CancelFilterHandler (filterView_OnFilterCancelled);
		}

		private void updateControlStates()
		{
			deleteBttn.Enabled =
				(favsGrid.SelectedRows.Count > 0);
		}

		/// <summary>
		/// The favourite is deleted by its name rather than its id. On failure the list is left
		/// unchanged, and after a success it reloads without any active filter.
		/// </summary>
		private void deleteSelectedFav ()
		{
			if (favsGrid.SelectedRows.Count < 1) {
				return;
			}

			var dname = data [favsGrid.SelectedRows [0].Index].col_Name;
			if (Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmDeleteFavourite)) {
				if (!DB.deleteZoneSelectorFavourite(dname)) {
					MessageDetailForm.ShowError (Conductor.Properties.Resources.err_FavouriteCouldNotBeDeleted, DB.lastException.Message, new ErrorInfo(DB.lastException));
					return;
				}
			
				loadList ();
			}
		}

		/// <summary>
		/// The last SetChildIndex call puts the grid at index 0, so the toolbar docks to the bottom
		/// first and the grid fills the remaining space.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.favsGrid = new Solmevo.Utility.CDataGridView(this.components);
			this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolbar = new CToolStrip(this.components);
			this.deleteBttn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.favsGrid)).BeginInit();
			this.toolbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// headingLabel
			// 
			this.headingLabel.Location = new System.Drawing.Point(51, 15);
			// 
			// iconBox
			// 
			this.iconBox.Image = Conductor.Properties.Resources.emblem_favorite;
			// 
			// favsGrid
			// 
			this.favsGrid.AllowUserToAddRows = false;
			this.favsGrid.AllowUserToDeleteRows = false;
			this.favsGrid.AllowUserToResizeRows = false;
			this.favsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.favsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.favsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.favsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.col_Name});
			this.favsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.favsGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.favsGrid.Location = new System.Drawing.Point(0, 53);
			this.favsGrid.Name = "favsGrid";
			this.favsGrid.ReadOnly = true;
			this.favsGrid.RowHeadersVisible = false;
			this.favsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.favsGrid.Size = new System.Drawing.Size(687, 451);
			this.favsGrid.StoresColumnWidths = false;
			this.favsGrid.TabIndex = 0;
			this.favsGrid.SelectionChanged += new System.EventHandler(this.favsGrid_SelectionChanged);
			// 
			// col_Name
			// 
			this.col_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.col_Name.DataPropertyName = colName;
			this.col_Name.HeaderText = "Name";
			this.col_Name.Name = colName;
			this.col_Name.ReadOnly = true;
			// 
			// toolbar
			// 
			this.toolbar.AutoSize = false;
			this.toolbar.BackColor = System.Drawing.SystemColors.Window;
			this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.deleteBttn,
			this.toolStripSeparator1});
			this.toolbar.Location = new System.Drawing.Point(0, 504);
			this.toolbar.Name = "toolbar";
			this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolbar.Size = new System.Drawing.Size(687, 29);
			this.toolbar.TabIndex = 10;
			// 
			// deleteBttn
			// 
			this.deleteBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteBttn.Image = Conductor.Properties.Resources.small_black_minus;
			this.deleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteBttn.Name = "deleteBttn";
			this.deleteBttn.Size = new System.Drawing.Size(23, 26);
			this.deleteBttn.Text = "Delete";
			this.deleteBttn.ToolTipText = "Delete the selected favourite";
			this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
			// 
			// ZSFavouritesView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.favsGrid);
			this.Controls.Add(this.toolbar);
			this.Name = "ZSFavouritesView";
			this.Load += new System.EventHandler(this.ZSFavouritesView_Load);
			this.Controls.SetChildIndex(this.toolbar, 0);
			this.Controls.SetChildIndex(this.favsGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.favsGrid)).EndInit();
			this.toolbar.ResumeLayout(false);
			this.toolbar.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
