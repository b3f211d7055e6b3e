/*
 * Shows every stored trigger in a read-only, sortable grid and lets the user add, duplicate, edit
 * or delete one, or open the actions editor. Toolbar buttons, row double-clicks and the grid's
 * insert, edit and delete key events all lead into addTrigger, editSelectedTrigger,
 * duplicateSelectedTrigger and deleteSelectedTrigger. Each of these writes through DB and then
 * calls loadList, which rebuilds the shared data list from a new data context. setGridData keeps
 * the sort order and the selected trigger id across that rebuild, and updateControlStates enables
 * the per-row buttons only while one row is selected.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Solmevo.Utility;

namespace Conductor
{
  public class EditTriggersForm : Form
  {
    /// <summary>
    /// Row model bound to the grid; the col_ property names must equal the columns'
    /// DataPropertyName values, while id is a plain field carrying the trigger's database key for
    /// lookups.
    /// </summary>
    class GridData
    {
      public long id;
      public string col_Name { get; set; }
      public bool col_Enabled { get; set; }
      public string col_Description { get; set; }
    }
    
    /// <summary>
    /// These names serve as column Name, as DataPropertyName and as keys into columnWidths, so
    /// renaming a GridData property means changing the matching constant.
    /// </summary>
    const string colName = "col_Name";
    const string colEnabled = "col_Enabled";
    const string colDescription = "col_Description";
    
    /// <summary>
    /// Default widths handed to the grid; only the description column takes up leftover space.
    /// </summary>
    CDataGridView.DataGridColumnWidths columnWidths = new CDataGridView.DataGridColumnWidths
    {
      { colName, new CDataGridView.DataGridColumnSizeInfo { width = 120, fill = false, fillProportion = 100 } },
      { colEnabled, new CDataGridView.DataGridColumnSizeInfo { width = 50, fill = false, fillProportion = 100 } },
      { colDescription, new CDataGridView.DataGridColumnSizeInfo { width = 55, fill = true, fillProportion = 100 } }
    };

    /// <summary>
    /// The handlers read data[rowIndex], treating a grid row index as an index into this list.
    /// </summary>
    SortableBindingList<GridData> data = new SortableBindingList<GridData>();

    IContainer components;
    Panel backPanel;
    Button closeBttn;
    PictureBox pictureBox;
    CDataGridView grid;
    ToolStrip toolBar;
    ToolStripButton duplicateBttn;
    ToolStripButton editBttn;
    ToolStripSeparator toolStripSeparator1;
    ToolStripButton deleteBttn;
    ToolStripButton addBttn;
    DataGridViewTextBoxColumn col_Name;
    DataGridViewCheckBoxColumn col_Enabled;
    DataGridViewTextBoxColumn col_Description;
    ToolStripSeparator toolStripSeparator2;
    ToolStripButton editActionsBttn;


    /// <summary>
    /// Auto-generation is turned off before DataSource is set, so only the three designer columns
    /// appear; a saved size stored under this form's Name replaces the designer size.
    /// </summary>
    public EditTriggersForm()
    {
      InitializeComponent();
      
      AppTheme.SetThemeFont(this);
      Size = AppOptions.windowSize(Name, Size);
      
      grid.AutoGenerateColumns = false;
      grid.setDefaultColumnWidths(columnWidths);
      grid.DataSource = data;
    }
    
    /// <summary>
    /// The list is loaded before the buttons are updated so their states match the selection that
    /// loadList makes.
    /// </summary>
    void EditTriggersForm_Load(object sender, EventArgs e)
    {
      loadList();
      updateControlStates();
      grid.Focus();
    }
    
    /// <summary>
    /// Only a Normal window's size is written back, so a maximized size never becomes the stored
    /// size.
    /// </summary>
    void EditTriggersForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (WindowState == FormWindowState.Normal)
        AppOptions.saveWindowSize(Name, Size);
    }

    void addBttn_Click(object sender, EventArgs e)
    {
      addTrigger();
    }
    
    void editBttn_Click(object sender, EventArgs e)
    {
      editSelectedTrigger();
    }

    void deleteBttn_Click(object sender, EventArgs e)
    {
      deleteSelectedTrigger();
    }
    
    void grid_SelectionChanged(object sender, EventArgs e)
    {
      updateControlStates();
    }
    
    /// <summary>
    /// RowIndex is -1 for the header row, so double-clicking a header does not open the editor.
    /// </summary>
    void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex > -1)
        editSelectedTrigger();
    }
    
    void duplicateBttn_Click(object sender, EventArgs e)
    {
      duplicateSelectedTrigger();
    }

    void grid_DeleteKeyDown(object sender, EventArgs e)
    {
      deleteSelectedTrigger();
    }

    void grid_EditKeyDown(object sender, EventArgs e)
    {
      editSelectedTrigger();
    }

    void grid_InsertKeyDown(object sender, EventArgs e)
    {
      addTrigger();
    }

    /// <summary>
    /// The actions dialog is modal, and the trigger list is not reloaded after it closes.
    /// </summary>
    void editActionsBttn_Click(object sender, EventArgs e)
    {
      using (var editActionsForm = new EditActionsForm())
        editActionsForm.ShowDialog(this);
    }

    /// <summary>
    /// Cells in the Enabled column are drawn by GridHelper from the bound value; setting Handled
    /// stops the default checkbox drawing. Header cells (RowIndex -1) keep the default look.
    /// </summary>
    void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      if (grid.Columns[colEnabled].Index == e.ColumnIndex  &&  e.RowIndex >= 0)
      {
        var item = data[e.RowIndex];
        GridHelper.paintGridCellTick(e, item.col_Enabled);
        e.Handled = true;
      }
    }

    GridData makeGridDataItem(trigger t)
    {
      return new GridData
      {
        col_Name = t.name,
        col_Description = t.description,
        col_Enabled = t.enabled,
        id = t.id
      };
    }

    /// <summary>
    /// Copies every trigger row into a list before handing it to setGridData, and the context is
    /// disposed once that is done.
    /// </summary>
    void loadList()
    {
      using (var dbContext = new conductorDataContext(DB.connectionString))
      {
        var gridData = new List<GridData>();
        foreach (var t in dbContext.triggers)
          gridData.Add(makeGridDataItem(t));
        setGridData(gridData);
      }
    }
    
    /// <summary>
    /// Keeps the view steady across a reload by remembering the selected row's id and the sort
    /// column and direction, refilling the list, re-sorting, then reselecting by id. With no sorted
    /// column, column 0 (Name) ascending is used. Example: if id 7 was selected and lands in row 3
    /// after the reload, row 3 is selected.
    /// </summary>
    void setGridData(IEnumerable<GridData> q)
    {
      var selectItemId = (long)-1;
      if (grid.SelectedRows.Count > 0)
        selectItemId = data[grid.SelectedRows[0].Index].id;
        
      var sortDir = ListSortDirection.Ascending;
      if (grid.SortOrder == SortOrder.Descending)
        sortDir = ListSortDirection.Descending;

      DataGridViewColumn sortColumn;
      if (grid.SortedColumn == null)
        sortColumn = grid.Columns[0];
      else
        sortColumn = grid.SortedColumn;

      data.Clear();
      foreach (var item in q)
        data.Add(item);

      grid.Sort(sortColumn, sortDir);

      selectGridItem(selectItemId);
    }
    
    /// <summary>
    /// MultiSelect is off, so count is 0 or 1 and the three buttons are enabled together.
    /// </summary>
    void updateControlStates()
    {
      var count = grid.SelectedRows.Count;
      
      editBttn.Enabled = (count == 1);
      deleteBttn.Enabled = (count == 1);
      duplicateBttn.Enabled = (count == 1);
    }

    /// <summary>
    /// A negative id selects the first row, or nothing if the list is empty. An id that is not in
    /// the list leaves no row selected.
    /// </summary>
    void selectGridItem(long id)
    {
      grid.ClearSelection();

      if (id < 0)
      {
        if (data.Count > 0)
          id = data[0].id;
        else
          return;
      }

      for (var i = 0; i < data.Count; i++)
      {
        if (data[i].id == id)
        {
          grid.Rows[i].Selected = true;
          grid.Rows[i].Cells[0].Selected = true;
          break;
        }
      }
    }
    
    /// <summary>
    /// The list is reloaded even when the add fails; a negative triggerId then makes selectGridItem
    /// pick the first row.
    /// </summary>
    void addTrigger()
    {
      using (var form = new EditTriggerForm())
      {
        if (form.add(this) == DialogResult.OK)
        {
          var name = form.triggerName;
          var description = form.triggerDescription;
          var actions = form.actions;
          var enabled = form.triggerEnabled;

          var triggerId = (long)-1;
          if (!DB.addTrigger(name, description, enabled, actions, out triggerId))
            MessageDetailForm.ShowError(Properties.Resources.err_TriggerCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));

          loadList();
          selectGridItem(triggerId);
        }
      }
    }
    
    /// <summary>
    /// The trigger is fetched again by id so the dialog sees stored values, not the grid copy.
    /// Single throws when no row has that id, and the empty catch then ends the method without a
    /// reload, as it does for anything thrown by the dialog or update.
    /// </summary>
    void editSelectedTrigger()
    {
      if (grid.SelectedRows.Count != 1)
        return;
      
      var index = grid.SelectedRows[0].Index;
      var gd = data[index];

      using (var dbContext = new conductorDataContext(DB.connectionString))
      {
        try
        {
          var t = dbContext.triggers.Single(x => x.id == gd.id);
          if (t != null)
          {
            using (var form = new EditTriggerForm())
            {
              if (form.edit(this, t) == DialogResult.OK)
              {
                var name = form.triggerName;
                var description = form.triggerDescription;
                var actions = form.actions;
                var enabled = form.triggerEnabled;
                
                if (!DB.updateTrigger(gd.id, name, description, enabled, actions))
                  MessageDetailForm.ShowError(Properties.Resources.err_TriggerCouldNotBeUpdated, DB.lastException.Message, new ErrorInfo(DB.lastException));

                loadList();
                selectGridItem(gd.id);
              }
            }
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// Same lookup as editing, but the dialog opens in duplicate mode and its result is stored as a
    /// new trigger, whose new id is then selected.
    /// </summary>
    void duplicateSelectedTrigger()
    {
      if (grid.SelectedRows.Count != 1)
        return;
      
      var index = grid.SelectedRows[0].Index;
      var gd = data[index];

      using (var dbContext = new conductorDataContext(DB.connectionString))
      {
        try
        {
          var t = dbContext.triggers.Single(x => x.id == gd.id);
          if (t != null)
          {
            using (var form = new EditTriggerForm())
            {
              if (form.duplicate(this, t) == DialogResult.OK)
              {
                var name = form.triggerName;
                var description = form.triggerDescription;
                var actions = form.actions;
                var enabled = form.triggerEnabled;

                var triggerId = (long)-1;
                if (!DB.addTrigger(name, description, enabled, actions, out triggerId))
                  MessageDetailForm.ShowError(Properties.Resources.err_TriggerCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));

                loadList();
                selectGridItem(triggerId);
              }
            }
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// A trigger in use is not deleted, and the error shows the plugins that use it. The list is
    /// reloaded whether or not the user confirms. After a successful delete, setGridData still
    /// reads the deleted id from the selected row, finds no match and leaves nothing selected.
    /// </summary>
    void deleteSelectedTrigger()
    {
      if (grid.SelectedRows.Count != 1)
        return;
      
      var index = grid.SelectedRows[0].Index;
      var gd = data[index];

      string usingPluginsString;
      if (DB.triggerInUse(gd.id, out usingPluginsString))
      {
        Dialogs.error(Properties.Resources.err_TriggerInUse, usingPluginsString);
        return;
      }

      if (Dialogs.confirm(Properties.Resources.dlg_ConfirmDeleteTrigger, gd.col_Name))
      {
        if (!DB.deleteTrigger(gd.id))
          MessageDetailForm.ShowError(Properties.Resources.err_TriggerCouldNotBeDeleted, DB.lastException.Message, new ErrorInfo(DB.lastException));
      }

      loadList();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires the grid, toolbar and form events to the handlers above;
    /// closeBttn is both Accept and Cancel button, so Enter and Escape close the form.
    /// </summary>
    void InitializeComponent()
    {
      components = new Container();
      backPanel = new Panel();
      grid = new CDataGridView(components);
      col_Name = new DataGridViewTextBoxColumn();
      col_Enabled = new DataGridViewCheckBoxColumn();
      col_Description = new DataGridViewTextBoxColumn();
      toolBar = new ToolStrip();
      addBttn = new ToolStripButton();
      duplicateBttn = new ToolStripButton();
      editBttn = new ToolStripButton();
      toolStripSeparator1 = new ToolStripSeparator();
      deleteBttn = new ToolStripButton();
      toolStripSeparator2 = new ToolStripSeparator();
      editActionsBttn = new ToolStripButton();
      closeBttn = new Button();
      pictureBox = new PictureBox();
      backPanel.SuspendLayout();
      ((ISupportInitialize)grid).BeginInit();
      toolBar.SuspendLayout();
      ((ISupportInitialize)pictureBox).BeginInit();
      SuspendLayout();

      // backPanel
      backPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      backPanel.Controls.Add(grid);
      backPanel.Controls.Add(toolBar);
      backPanel.Location = new Point(66, 12);
      backPanel.Name = "backPanel";
      backPanel.Size = new Size(550, 327);
      backPanel.TabIndex = 0;

      // grid
      grid.AllowUserToAddRows = false;
      grid.AllowUserToDeleteRows = false;
      grid.AllowUserToResizeRows = false;
      grid.BackgroundColor = SystemColors.Window;
      grid.BorderStyle = BorderStyle.Fixed3D;
      grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      grid.Columns.AddRange(new DataGridViewColumn[] { col_Name, col_Enabled, col_Description });
      grid.Dock = DockStyle.Fill;
      grid.Font = new Font("Segoe UI", 9F);
      grid.Location = new Point(0, 0);
      grid.MultiSelect = false;
      grid.Name = "grid";
      grid.ReadOnly = true;
      grid.RowHeadersVisible = false;
      grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      grid.Size = new Size(550, 302);
      grid.StoresColumnWidths = true;
      grid.TabIndex = 1;
      grid.EditKeyDown += new CDataGridView.SpecialKeyHandler(grid_EditKeyDown);
      grid.DeleteKeyDown += new CDataGridView.SpecialKeyHandler(grid_DeleteKeyDown);
      grid.InsertKeyDown += new CDataGridView.SpecialKeyHandler(grid_InsertKeyDown);
      grid.CellDoubleClick += new DataGridViewCellEventHandler(grid_CellDoubleClick);
      grid.CellPainting += new DataGridViewCellPaintingEventHandler(grid_CellPainting);
      grid.SelectionChanged += new EventHandler(grid_SelectionChanged);

      // col_Name
      col_Name.DataPropertyName = colName;
      col_Name.HeaderText = "Name";
      col_Name.Name = colName;
      col_Name.ReadOnly = true;
      col_Name.Width = 150;

      // col_Enabled
      col_Enabled.DataPropertyName = colEnabled;
      col_Enabled.HeaderText = "Enabled";
      col_Enabled.Name = colEnabled;
      col_Enabled.ReadOnly = true;
      col_Enabled.Width = 50;

      // col_Description
      col_Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      col_Description.DataPropertyName = colDescription;
      col_Description.HeaderText = "Description";
      col_Description.Name = colDescription;
      col_Description.ReadOnly = true;

      // toolBar
      toolBar.BackColor = SystemColors.Window;
      toolBar.Dock = DockStyle.Bottom;
      toolBar.GripStyle = ToolStripGripStyle.Hidden;
      toolBar.Items.AddRange(new ToolStripItem[] { addBttn, duplicateBttn, editBttn, toolStripSeparator1, deleteBttn, toolStripSeparator2, editActionsBttn });
      toolBar.Location = new Point(0, 302);
      toolBar.Name = "toolBar";
      toolBar.RenderMode = ToolStripRenderMode.System;
      toolBar.Size = new Size(550, 25);
      toolBar.TabIndex = 0;
      toolBar.Text = "toolStrip1";

      // addBttn
      addBttn.DisplayStyle = ToolStripItemDisplayStyle.Image;
      addBttn.Image = Properties.Resources.small_black_plus;
      addBttn.ImageTransparentColor = Color.Magenta;
      addBttn.Name = "addBttn";
      addBttn.Size = new Size(23, 22);
      addBttn.Text = "Add Trigger Script";
      addBttn.Click += new EventHandler(addBttn_Click);

      // duplicateBttn
      duplicateBttn.DisplayStyle = ToolStripItemDisplayStyle.Image;
      duplicateBttn.Image = Properties.Resources.small_black_copy;
      duplicateBttn.ImageTransparentColor = Color.Magenta;
      duplicateBttn.Name = "duplicateBttn";
      duplicateBttn.Size = new Size(23, 22);
      duplicateBttn.Text = "Duplicate selected";
      duplicateBttn.Click += new EventHandler(duplicateBttn_Click);

      // editBttn
      editBttn.DisplayStyle = ToolStripItemDisplayStyle.Image;
      editBttn.Image = Properties.Resources.small_black_pencil;
      editBttn.ImageTransparentColor = Color.Magenta;
      editBttn.Name = "editBttn";
      editBttn.Size = new Size(23, 22);
      editBttn.Text = "Edit selected";
      editBttn.Click += new EventHandler(editBttn_Click);

      // toolStripSeparator1
      toolStripSeparator1.Name = "toolStripSeparator1";
      toolStripSeparator1.Size = new Size(6, 25);

      // deleteBttn
      deleteBttn.DisplayStyle = ToolStripItemDisplayStyle.Image;
      deleteBttn.Image = Properties.Resources.small_black_minus;
      deleteBttn.ImageTransparentColor = Color.Magenta;
      deleteBttn.Name = "deleteBttn";
      deleteBttn.Size = new Size(23, 22);
      deleteBttn.Text = "Delete selected";
      deleteBttn.Click += new EventHandler(deleteBttn_Click);

      // toolStripSeparator2
      toolStripSeparator2.Name = "toolStripSeparator2";
      toolStripSeparator2.Size = new Size(6, 25);

      // editActionsBttn
      editActionsBttn.Image = Properties.Resources.edit_actions_16;
      editActionsBttn.ImageTransparentColor = Color.Magenta;
      editActionsBttn.Name = "editActionsBttn";
      editActionsBttn.Size = new Size(76, 22);
      editActionsBttn.Text = "Actions...";
      editActionsBttn.ToolTipText = "Add and Edit Actions..";
      editActionsBttn.Click += new EventHandler(editActionsBttn_Click);

      // closeBttn
      closeBttn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      closeBttn.DialogResult = DialogResult.Cancel;
      closeBttn.Location = new Point(541, 348);
      closeBttn.Name = "closeBttn";
      closeBttn.Size = new Size(75, 23);
      closeBttn.TabIndex = 8;
      closeBttn.Text = "Close";
      closeBttn.UseVisualStyleBackColor = true;

      // pictureBox
      pictureBox.Image = Properties.Resources.edit_triggers;
      pictureBox.Location = new Point(12, 12);
      pictureBox.Name = "pictureBox";
      pictureBox.Size = new Size(48, 48);
      pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
      pictureBox.TabIndex = 10;
      pictureBox.TabStop = false;

      // EditTriggersForm
      AcceptButton = closeBttn;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = SystemColors.Window;
      CancelButton = closeBttn;
      ClientSize = new Size(628, 383);
      Controls.Add(pictureBox);
      Controls.Add(closeBttn);
      Controls.Add(backPanel);
      MaximizeBox = false;
      MinimizeBox = false;
      MinimumSize = new Size(400, 300);
      Name = "EditTriggersForm";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Manage Trigger  Scripts";
      FormClosing += new FormClosingEventHandler(EditTriggersForm_FormClosing);
      Load += new EventHandler(EditTriggersForm_Load);
      backPanel.ResumeLayout(false);
      backPanel.PerformLayout();
      ((ISupportInitialize)grid).EndInit();
      toolBar.ResumeLayout(false);
      toolBar.PerformLayout();
      ((ISupportInitialize)pictureBox).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
