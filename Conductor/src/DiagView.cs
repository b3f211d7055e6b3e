/*
 * Shows the diagnostic log table in a grid, loading it from the database on a background worker
 * and filtering it in memory by message level and by a text criterion. refetchData rewrites the
 * table adapter's SELECT text from the read-messages toggle and the limit box. refreshDataGrid
 * then detaches the grid and navigator, clears the data set and starts backgroundLoader; its
 * completion handler restores the bindings. filterData only sets the binding source's filter from
 * the three level toggles and the currentFilter fields, so it never queries the database. Deleting
 * and marking as read run on their own background workers with the progress form shown modally,
 * and both end by reloading the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Solmevo.Utility;
using System.Data;
using System.Text;
using Devart.Data.PostgreSql;
using System.Globalization;

namespace Conductor {
    public partial class DiagView : BaseView {
        /// <summary>
        /// Delegate through which the loader's completion handler calls dataLoaded with Invoke.
        /// </summary>
        private delegate void dataLoadedInvoker();

        /// <summary>
        /// Column names that the designer assigns to the grid columns. They also key columnWidths,
        /// the saved layout and the row Cells lookups, so a renamed constant must still match all
        /// of these.
        /// </summary>
        private const String colType = "col_Type";
        private const String colSource = "col_Source";
        private const String colDateTime = "col_Date";
        private const String colThreadId = "col_Thread";
        private const String colMessage = "col_Message";
        private const string colId = "col_id";

        /// <summary>
        /// Per-column width, fill flag and fill weight, keyed by column name. After loadUserLayout
        /// this is the same instance that AppOptions holds, so widths changed here also reach those
        /// options.
        /// </summary>
        private CDataGridView.DataGridColumnWidths columnWidths;
        /// <summary>
        /// Created in DiagView_Load and hosted inside the bottom toolbar.
        /// </summary>
        private FilterView filterView;


        public DiagView() {
            // Built before InitializeComponent because the designer sets col_Source's width after
            // the grid's ColumnWidthChanged handler is attached, and that handler looks the column
            // up in this table. Only the message column fills, so it takes whatever width the
            // fixed columns leave.
            columnWidths = new CDataGridView.DataGridColumnWidths() {
                {colId, new CDataGridView.DataGridColumnSizeInfo(){ width=5, fill=false, fillProportion=1}},
                {colType, new CDataGridView.DataGridColumnSizeInfo(){ width=40, fill=false, fillProportion=100}},
                {colSource, new CDataGridView.DataGridColumnSizeInfo(){ width=100, fill=false, fillProportion=100}},
                {colThreadId, new CDataGridView.DataGridColumnSizeInfo(){ width=70, fill=false, fillProportion=100}},
                {colDateTime, new CDataGridView.DataGridColumnSizeInfo(){ width=120, fill=false, fillProportion=100}},
                {colMessage, new CDataGridView.DataGridColumnSizeInfo(){ width=240, fill=true, fillProportion=100}}
            };

            // Empty filter text makes filterData add no text criterion; currentFilterType keeps
            // its default 0, which means contains.
            currentFilterColumn = "";
            currentFilterText = "";

            // InitializeComponent only moves headingLabel and never creates it, so its text can be
            // set before that call.
            headingLabel.Text = Conductor.Properties.Resources.cap_Diagnostics;

            InitializeComponent();
            AppTheme.SetThemeFont(this);
            logsDataGridView.ShowCellToolTips = false;
            // Set after InitializeComponent, because that is where the table adapter is created.
            this.logsTableAdapter.Connection.ConnectionString = DB.connectionString;
        }

        /// <summary>
        /// Enables both delete commands from the current user's record; when no record is found
        /// they stay disabled.
        /// </summary>
        public void shown() {
            usergroup user;
            DB.getUserRecord(AppOptions.userName, out user);
            deleteMenuItem.Enabled = user != null ? user.candeletediagnostics : false;
            deleteAllMenuItem.Enabled = user != null ? user.candeletediagnostics : false;
        }


        /// <summary>
        /// The two menu checks copy the logger's current debug types, so the first click on either
        /// one flips the real state.
        /// </summary>
        private void DiagView_Load(object sender, EventArgs e) {
            debugMessagesEnabledItem.Checked = Logger.enabledDebugTypes.Contains(Logger.DebugType.Debug);
            discoveryMessagesEnabledItem.Checked = Logger.enabledDebugTypes.Contains(Logger.DebugType.Discovery);

            // The first load uses whatever SELECT text the adapter already carries; the limit box
            // and the read toggle only take effect through refetchData.
            refreshDataGrid();

            // add filterview
            filterView = new FilterView();
            // The filter control is wrapped in a ToolStripControlHost so it sits on the toolbar,
            // with layout suspended while the item is added.
            filterView.Width = 200;
            ToolStripControlHost cbHost = new ToolStripControlHost(filterView);
            toolBar.SuspendLayout();
            toolBar.Items.Add(cbHost);
            toolBar.ResumeLayout();

            // load user's column layout
            loadUserLayout();

            // setup filter control
            setupFilterView();
        }

        /// <summary>
        /// Runs whenever the grid finishes binding, including after every reload, and reapplies
        /// columnWidths to every column. When a column's name is not in the table, the lookup fails
        /// and the catch adds a non-fill entry of width 100 and weight 1, which the next binding
        /// pass then applies.
        /// </summary>
        private void grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            // setup grid column settings
            foreach (DataGridViewColumn col in logsDataGridView.Columns) {
                try {
                    if (columnWidths[col.Name].fill) {
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    } else {
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }

                    // Setting Width raises grid_ColumnWidthChanged, which writes the same value
                    // back into the table.
                    col.Width = columnWidths[col.Name].width;
                    col.FillWeight = columnWidths[col.Name].fillProportion;
                } catch {
                    CDataGridView.DataGridColumnSizeInfo newColSizeInfo = new CDataGridView.DataGridColumnSizeInfo();
                    newColSizeInfo.fill = false;
                    newColSizeInfo.fillProportion = 1;
                    newColSizeInfo.width = 100;
                    columnWidths.Add(col.Name, newColSizeInfo);
                }
            }

        }


        /// <summary>
        /// Stores a user-resized width so that it survives reloads and lives in the shared layout
        /// object; the column name must already be in the table.
        /// </summary>
        private void grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            this.columnWidths[e.Column.Name].width = e.Column.Width;
        }

        /// <summary>
        /// Goes through refetchData so that the current limit and read-messages setting are applied
        /// before reloading.
        /// </summary>
        private void refreshBttn_Click(object sender, EventArgs e) {
            refetchData();
        }

        /// <summary>
        /// The navigator and the grid are detached before the worker fills the table on another
        /// thread, so they do not follow rows while the fill is in progress. The navigator is
        /// disabled and the wait panel covers the grid until backgroundLoader_RunWorkerCompleted
        /// reverses all of this.
        /// </summary>
        private void refreshDataGrid() {
            logsBindingNavigator.Enabled = false;
            waitPanel.Visible = true;
            this.loggingDataSet.Clear();
            logsBindingNavigator.BindingSource = null;
            logsDataGridView.DataSource = null;
            backgroundLoader.RunWorkerAsync();
        }

        /// <summary>
        /// Centres the wait panel over the grid. For example, a 687×426 grid at top 78 with a
        /// 233×130 panel gives x = 343 - 116 = 227 and y = 78 + 213 - 65 = 226.
        /// </summary>
        private void logsDataGridView_Resize(object sender, EventArgs e) {
            Point waitPanelPoint = new Point(logsDataGridView.Width / 2 - waitPanel.Width / 2, logsDataGridView.Top + logsDataGridView.Height / 2 - waitPanel.Height / 2);
            waitPanel.Location = waitPanelPoint;
        }


        /// <summary>
        /// Cancels the adapter's running SELECT. Rows already read stay in the table, and an
        /// exception that escapes DoWork still reaches the completion handler, which rebinds the
        /// grid either way.
        /// </summary>
        private void stopLoadingBttn_Click(object sender, EventArgs e) {
            this.logsTableAdapter.Adapter.SelectCommand.Cancel();
        }


        private void logsDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            if (e.ColumnIndex == 0) {
                string logType = e.Value as string;
                switch (logType) {
                    case "E": e.Value = Conductor.Properties.Resources.error_on_ball; break;
                    case "I": e.Value = Conductor.Properties.Resources.info_on_ball; break;
                    case "D": e.Value = Conductor.Properties.Resources.debug_on_ball; break;
                }
            } else if (e.ColumnIndex == col_Date.Index) {
                // Expects the date cell to hold a DateTime and shows it in a fixed 24-hour
                // year-month-day form that does not depend on the culture.
                DateTime date = (DateTime)e.Value;
                e.Value = date.ToString("yyyy'-'MM'-'dd HH':'mm':'ss", DateTimeFormatInfo.InvariantInfo);
            }
        }


        /// <summary>
        /// Each delete item passes its LogDeleteType to deleteLogs, which asks for confirmation.
        /// </summary>
        private void deleteAllItem_Click(object sender, EventArgs e) {
            deleteLogs(LogDeleteType.All);
        }

        private void deleteErrorsItem_Click(object sender, EventArgs e) {
            deleteLogs(LogDeleteType.Errors);
        }

        private void deleteInfosItem_Click(object sender, EventArgs e) {
            deleteLogs(LogDeleteType.Informational);
        }

        private void deleteDebugsItem_Click(object sender, EventArgs e) {
            deleteLogs(LogDeleteType.Debug);
        }

        private void exportItem_Click(object sender, EventArgs e) {
            exportAllLogs();
        }

        private void exportSelectedMenuItem_Click(object sender, EventArgs e) {
            exportSelectedLogs();
        }



        /// <summary>
        /// This is wired to Click and CheckOnClick is not set, so the handler flips Checked itself
        /// before swapping the image and reapplying the filter.
        /// </summary>
        private void errorCheck_CheckedChanged(object sender, EventArgs e) {
            ((ToolStripButton)sender).Checked = !((ToolStripButton)sender).Checked;

            // The image shows the toggle state because the button is drawn as an image only.
            if (((ToolStripButton)sender).Checked) {
                ((ToolStripButton)sender).Image = Conductor.Properties.Resources.error_on_ball;
            } else {
                ((ToolStripButton)sender).Image = Conductor.Properties.Resources.error_off_ball;
            }

            filterData();
        }

        private void infoCheck_CheckedChanged(object sender, EventArgs e) {
            ((ToolStripButton)sender).Checked = !((ToolStripButton)sender).Checked;

            if (((ToolStripButton)sender).Checked) {
                ((ToolStripButton)sender).Image = Conductor.Properties.Resources.info_on_ball;
            } else {
                ((ToolStripButton)sender).Image = Conductor.Properties.Resources.info_off_ball;
            }

            filterData();
        }

        private void debugCheck_CheckedChanged(object sender, EventArgs e) {
            ((ToolStripButton)sender).Checked = !((ToolStripButton)sender).Checked;

            if (((ToolStripButton)sender).Checked) {
                ((ToolStripButton)sender).Image = Conductor.Properties.Resources.debug_on_ball;
            } else {
                ((ToolStripButton)sender).Image = Conductor.Properties.Resources.debug_off_ball;
            }

            filterData();
        }


        /// <summary>
        /// The info button is usable only when exactly one row is selected, the same condition that
        /// showSelectedLog checks.
        /// </summary>
        private void logsDataGridView_SelectionChanged(object sender, EventArgs e) {
            infoBttn.Enabled = logsDataGridView.SelectedRows.Count == 1;
        }

        private void logsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A RowIndex of -1 is the column header row, so double clicks there open nothing.
            if (e.RowIndex > -1)
                showSelectedLog();
        }
        private void logsDataGridView_KeyDown(object sender, KeyEventArgs e) {
            // Handled stops the grid from doing its own Return handling, which would move the
            // current row.
            if (e.KeyCode == Keys.Return) {
                showSelectedLog();
                e.Handled = true;
            }
        }

        private void infoBttn_Click(object sender, EventArgs e) {
            showSelectedLog();
        }


        /// <summary>
        /// The menu item toggles its own check, applies it to the logger straight away and saves it
        /// to the system options so that the setting persists.
        /// </summary>
        private void debugMessagesEnabledItem_Click(object sender, EventArgs e) {
            debugMessagesEnabledItem.Checked = !debugMessagesEnabledItem.Checked;

            // set debug enabled flag
            Logger.enableDebugType(Logger.DebugType.Debug, debugMessagesEnabledItem.Checked);

            // save in system options table
            SystemOptions.setValue(SysOptKeys.DebugLoggingEnabled, debugMessagesEnabledItem.Checked);
            SystemOptions.save();
        }

        private void discoveryMessagesEnabledItem_Click(object sender, EventArgs e) {
            // Works like the debug item, but for the discovery debug type and its own option key.
            discoveryMessagesEnabledItem.Checked = !discoveryMessagesEnabledItem.Checked;

            // set discovery enabled flag
            Logger.enableDebugType(Logger.DebugType.Discovery, discoveryMessagesEnabledItem.Checked);

            // save in system options table
            SystemOptions.setValue(SysOptKeys.DiscoveryLoggingEnabled, discoveryMessagesEnabledItem.Checked);
            SystemOptions.save();
        }

        private void markAsReadItem_Click(object sender, EventArgs e) {
            markSelectedAsRead();
        }

        private void showReadMessagesItem_Click(object sender, EventArgs e) {
            toggleShowReadMessages();
        }

        /// <summary>
        /// Return clicks Refresh, which re-reads the limit through refetchData. Any other key is
        /// suppressed unless it is a digit on the top row or keypad, or one of the listed editing
        /// and caret keys.
        /// </summary>
        private void limitEdit_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) {
                refreshBttn.PerformClick();
                e.SuppressKeyPress = true;
            } else if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) && e.KeyCode != Keys.Delete && e.KeyCode != Keys.Back && e.KeyCode != (Keys.Home) && e.KeyCode != Keys.End && e.KeyCode != Keys.Insert && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right) {
                e.SuppressKeyPress = true;
            }
        }



        /// <summary>
        /// If AppOptions already holds a layout under this control's Name, that object replaces the
        /// defaults; otherwise the defaults are stored under that name. This runs before the
        /// worker's completion can rebind the grid, so the DataBindingComplete pass after loading
        /// applies these widths.
        /// </summary>
        private void loadUserLayout() {
            // load the user's column layout
            try {
                CDataGridView.DataGridColumnWidths userDefs = (AppOptions.dataGridColumnWidths[this.Name] as CDataGridView.DataGridColumnWidths);
                this.columnWidths = userDefs;
            } catch {
                AppOptions.dataGridColumnWidths.Add(this.Name, this.columnWidths);
            }
        }

        private void setupFilterView() {
            // The order matters: criteria index 0 is Source and index 1 is Message, which
            // filterView_OnFilterActivated turns back into column names.
            string[] criteriaItems = new string[2] { logsDataGridView.Columns[colSource].HeaderText, logsDataGridView.Columns[colMessage].HeaderText };
            filterView.setCriteriaItems(criteriaItems);

            filterView.OnFilterActivated += filterView_OnFilterActivated;
            filterView.OnFilterCancelled += filterView_OnFilterCancelled;
        }


        /// <summary>
        /// Clears only the text criterion; the level toggles keep filtering.
        /// </summary>
        private void filterView_OnFilterCancelled(object sender, FilterEventArgs e) {
            this.currentFilterColumn = "";
            this.currentFilterText = "";
            this.currentFilterType = 0;

            filterData();
        }

        private void filterView_OnFilterActivated(object sender, FilterEventArgs e) {
            // Contains maps to 0, a *text* match. Every other operator maps to 1, a text* prefix
            // match.
            if (e.filterOperator == FilterEventArgs.FilterOperator.Contains)
                this.currentFilterType = 0;
            else
                this.currentFilterType = 1;

            this.currentFilterText = e.filterText;

            // Index 0 or 1 sets the Source or Message column; any other index leaves the column
            // empty.
            switch (e.criteriaIndex) {
                case 0:
                    this.currentFilterColumn = "Source";
                    break;

                case 1:
                    this.currentFilterColumn = "Message";
                    break;

                default:
                    this.currentFilterColumn = "";
                    break;
            }

            filterData();
        }


        /// <summary>
        /// Runs on the worker thread. ClearBeforeFill is true, so Fill replaces the table's rows.
        /// When memory runs out, the data set is emptied and a collection is forced, so the view
        /// ends up empty.
        /// </summary>
        private void backgroundLoader_DoWork(object sender, DoWorkEventArgs e) {
            try {
                logsTableAdapter.Fill(loggingDataSet.Logs);
            } catch (OutOfMemoryException) {
                loggingDataSet.Clear();
                GC.Collect();
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread.
        /// Rebinding fires DataBindingComplete, and the binding source keeps its Filter, so the
        /// current filters apply to the new rows.
        /// </summary>
        private void backgroundLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            logsDataGridView.DataSource = this.logsBindingSource;
            logsBindingNavigator.BindingSource = this.logsBindingSource;
            logsBindingNavigator.Enabled = true;
            waitPanel.Visible = false;
            // dataLoaded refreshes the list items without rebuilding the schema, then gives the
            // grid focus.
            this.Invoke(new dataLoadedInvoker(dataLoaded));
        }

        private void dataLoaded() {
            logsBindingSource.ResetBindings(false);
            logsDataGridView.Focus();
        }

        /// <summary>
        /// Builds a DataView filter string. For example, Error and Debug on, Info off, and a
        /// contains search for disk in Message gives (logType = 'E' OR logType = 'D') AND Message
        /// LIKE '*disk*'. With every level off and no text the string is empty, and an empty Filter
        /// shows every row.
        /// </summary>
        private void filterData() {
            try {
                List<string> levelsFilter = new List<string>();
                string levelsFilterString = "";

                if (errorCheck.Checked)
                    levelsFilter.Add("logType = 'E'");
                if (infoCheck.Checked)
                    levelsFilter.Add("logType = 'I'");
                if (debugCheck.Checked)
                    levelsFilter.Add("logType = 'D'");

                for (int i = 0; i < levelsFilter.Count; i++) {
                    levelsFilterString += levelsFilter[i];
                    if (i < (levelsFilter.Count - 1))
                        levelsFilterString += " OR ";
                }

                // The OR group is bracketed before AND is added, so the text criterion applies to
                // all levels together.
                if (currentFilterText.Length > 0) {
                    if (levelsFilterString.Length > 0)
                        levelsFilterString = "(" + levelsFilterString + ") AND ";

                    string filterText = escapeFilterValue(currentFilterText);
                    if (currentFilterType == 0)
                        levelsFilterString += currentFilterColumn + " LIKE " + "'*" + filterText + "*'";
                    else
                        levelsFilterString += currentFilterColumn + " LIKE " + "'" + filterText + "*'";
                }

                logsBindingSource.Filter = levelsFilterString;
            } catch (OutOfMemoryException) {
                loggingDataSet.Clear();
                GC.Collect();
            }
        }

        /// <summary>
        /// Makes text safe inside a quoted LIKE literal: the wildcards * and % and the brackets are
        /// each wrapped in brackets, and a single quote is doubled. For example, 50%[a] becomes
        /// 50[%][[]a[]].
        /// </summary>
        private static string escapeFilterValue(string value) {
            StringBuilder escaped = new StringBuilder();
            foreach (char ch in value) {
                switch (ch) {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        escaped.Append('[').Append(ch).Append(']');
                        break;
                    case '\'':
                        escaped.Append("''");
                        break;
                    default:
                        escaped.Append(ch);
                        break;
                }
            }
            return escaped.ToString();
        }




        /// <summary>
        /// After confirmation, runDeleteLogs runs on a new BackgroundWorker with deleteLogsComplete
        /// as its completion handler, while the shared progress form is shown modally over this
        /// view.
        /// </summary>
        private void deleteLogs(LogDeleteType kind) {
            if (Dialogs.confirm(Conductor.Properties.Resources.dlg_ConfirmDeleteLogs)) {
                BackgroundProcessData data = new BackgroundProcessData();
                data.value = kind;
                BackgroundWorkerAdditions.setupAndRun(new BackgroundWorker { }, runDeleteLogs, deleteLogsComplete, data);
                ProgressForm.instance.ShowDialog(this);
            }
        }

        private void runDeleteLogs(object sender, DoWorkEventArgs e) {
            BackgroundProcessData result = (BackgroundProcessData)e.Argument;
            // The same object is also the result, so the completion handler sees Success, or
            // Failure with the errors collected here.
            e.Result = result;
            result.result = BackgroundProcessData.ResultCode.Success;

            ProgressForm.instance.start(Conductor.Properties.Resources.prog_DeletingLogs);

            try {
                PgSqlCommand deleteCmd = logsTableAdapter.Connection.CreateCommand();
                switch ((LogDeleteType)result.value) {
                    // Deletes on the server by level, or deletes everything; rows held in memory
                    // are only replaced by the reload in deleteLogsComplete.
                    case LogDeleteType.All: deleteCmd.CommandText = "DELETE FROM logs"; break;
                    case LogDeleteType.Errors: deleteCmd.CommandText = "DELETE FROM logs WHERE LogType = 'E'"; break;
                    case LogDeleteType.Informational: deleteCmd.CommandText = "DELETE FROM logs WHERE LogType = 'I'"; break;
                    case LogDeleteType.Debug: deleteCmd.CommandText = "DELETE FROM logs WHERE LogType = 'D'"; break;
                }


                // Opens the adapter's connection only when it is not already open.
                if (logsTableAdapter.Connection.State != ConnectionState.Open)
                    logsTableAdapter.Connection.Open();
                deleteCmd.ExecuteNonQuery();
            } catch (Exception ex) {
                result.errors.add(ex);
                result.result = BackgroundProcessData.ResultCode.Failure;
            } finally {
                ProgressForm.instance.end();
            }
        }

        /// <summary>
        /// Reports a failure, then reloads in every case so the grid matches the table.
        /// </summary>
        private void deleteLogsComplete(object sender, RunWorkerCompletedEventArgs e) {
            BackgroundProcessData result = (BackgroundProcessData)e.Result;

            if (result.result != BackgroundProcessData.ResultCode.Success) {
                Dialogs.error(Conductor.Properties.Resources.err_ErrorDeletingLogs, result.errors);
            }

            refreshDataGrid();
        }


        /// <summary>
        /// Writes every row of the logs table to the chosen file through its own connection,
        /// whatever the grid's limit, filters or read state, one comma-joined line per row. The
        /// stop button is hidden because it cancels only the adapter's SELECT, not this reader.
        /// DoEvents every 100 rows keeps the window repainting during long exports.
        /// </summary>
        private void exportAllLogs() {
            if (saveLogsDialog.ShowDialog(this) == DialogResult.OK) {
                int recordcount = 0;
                try {
                    waitPanel.Visible = true;
                    waitPanelLabel.Text = Conductor.Properties.Resources.dlg_ExportingMessages;
                    stopLoadingBttn.Visible = false;
                    Application.DoEvents();

                    try {
                        TextWriter textWriter = File.CreateText(saveLogsDialog.FileName);
                        PgSqlConnection connection = new PgSqlConnection(DB.connectionString);
                        connection.Open();
                        Application.DoEvents();

                        PgSqlCommand command = connection.CreateCommand();
                        command.CommandText = "select * from logs";
                        Application.DoEvents();

                        using (PgSqlDataReader reader = command.ExecuteReader()) {
                            Application.DoEvents();
                            int fieldcount = reader.FieldCount;
                            while (reader.Read()) {
                                for (int i = 0; i < fieldcount; i++) {
                                    textWriter.Write(reader.GetValue(i).ToString());
                                    if (i < (fieldcount - 1))
                                        textWriter.Write(",");
                                }
                                textWriter.Write(Environment.NewLine);
                                recordcount++;

                                // allow gui some time
                                if (recordcount % 100 == 0) {
                                    Application.DoEvents();
                                }
                            }
                            reader.Close();
                        }
                        connection.Close();

                        textWriter.Flush();
                        textWriter.Dispose();


                        Dialogs.info(Conductor.Properties.Resources.dlg_LogsWrittenToFile, recordcount.ToString());
                    } catch (Exception ex) {
                        Dialogs.error(Conductor.Properties.Resources.err_ErrorWritingLogsToFile, ex);
                    }
                } finally {
                    // Puts back the wait panel's loading text and stop button, which
                    // refreshDataGrid relies on.
                    waitPanelLabel.Text = Conductor.Properties.Resources.dlg_LoadingMessages;
                    stopLoadingBttn.Visible = true;
                    waitPanel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Exports the selected grid rows from memory rather than from the database. Each line
        /// holds every field of the underlying DataRow, including fields without a visible column,
        /// in the order of the SelectedRows collection.
        /// </summary>
        private void exportSelectedLogs() {
            if (saveLogsDialog.ShowDialog(this) == DialogResult.OK) {
                int recordcount = 0;
                try {
                    TextWriter textWriter = File.CreateText(saveLogsDialog.FileName);

                    foreach (DataGridViewRow row in logsDataGridView.SelectedRows) {
                        // Rows not backed by a DataRowView are skipped and not counted.
                        if (row.DataBoundItem is DataRowView) {
                            DataGridViewRow dataRow = row;
                            var dataRow1 = (DataRowView)dataRow.DataBoundItem;

                            if (dataRow1 != null) {
                                for (int i = 0; i < dataRow1.Row.ItemArray.Length; i++) {
                                    textWriter.Write(dataRow1.Row.ItemArray[i].ToString());
                                    if (i < (dataRow1.Row.ItemArray.Length - 1))
                                        textWriter.Write(",");
                                }
                                textWriter.WriteLine();

                                recordcount++;
                            }
                        }
                    }

                    textWriter.Flush();
                    textWriter.Dispose();

                    Dialogs.info(Conductor.Properties.Resources.dlg_LogsWrittenToFile, recordcount.ToString());
                } catch (Exception ex) {
                    Dialogs.error(Conductor.Properties.Resources.err_ErrorWritingLogsToFile, ex);
                }
            }
        }




        /// <summary>
        /// Does nothing unless exactly one row is selected. The details come from the cells by
        /// column name, and the type cell still holds its code because CellFormatting changes only
        /// the displayed value.
        /// </summary>
        private void showSelectedLog() {
            if (logsDataGridView.SelectedRows.Count != 1)
                return;

            using (LogEntryViewerForm form = new LogEntryViewerForm()) {
                switch (logsDataGridView.SelectedRows[0].Cells[colType].Value as string) {
                    case "E":
                        form.icon.Image = Conductor.Properties.Resources.error_on_ball;
                        form.iconLabel.Text = Conductor.Properties.Resources.cap_Error;
                        break;

                    case "I":
                        form.icon.Image = Conductor.Properties.Resources.info_on_ball;
                        form.iconLabel.Text = Conductor.Properties.Resources.cap_Info;
                        break;

                    case "D":
                        form.icon.Image = Conductor.Properties.Resources.debug_on_ball;
                        form.iconLabel.Text = Conductor.Properties.Resources.cap_Debug;
                        break;
                }

                // The date text here uses the default culture format, unlike the fixed format
                // shown in the grid.
                form.dateLabel.Text = logsDataGridView.SelectedRows[0].Cells[colDateTime].Value.ToString();
                form.sourceLabel.Text = logsDataGridView.SelectedRows[0].Cells[colSource].Value as string;
                form.threadLabel.Text = logsDataGridView.SelectedRows[0].Cells[colThreadId].Value as string;
                form.richTextBox.Text = logsDataGridView.SelectedRows[0].Cells[colMessage].Value as string;

                form.ShowDialog(this);
            }
        }




        /// <summary>
        /// Passes the selected row count minus one to the worker, which uses it as the progress
        /// range.
        /// </summary>
        private void markSelectedAsRead() {
            BackgroundProcessData data = new BackgroundProcessData();
            data.value = logsDataGridView.SelectedRows.Count - 1;
            BackgroundWorkerAdditions.setupAndRun(new BackgroundWorker { }, runMarkLogsAsRead, markLogsAsReadComplete, data);
            ProgressForm.instance.ShowDialog(this);
        }

        /// <summary>
        /// Issues one UPDATE per selected row whose id cell holds an Int64; other rows are skipped
        /// but still advance the progress. The first exception ends the loop, and rows already
        /// updated stay updated.
        /// </summary>
        private void runMarkLogsAsRead(object sender, DoWorkEventArgs e) {
            BackgroundProcessData result = (BackgroundProcessData)e.Argument;
            e.Result = result;
            result.result = BackgroundProcessData.ResultCode.Success;

            int rowCount = (int)result.value;

            ProgressForm.instance.start(Conductor.Properties.Resources.prog_MarkingLogs, rowCount, 1);

            try {
                foreach (DataGridViewRow row in logsDataGridView.SelectedRows) {
                    if (row.Cells[colId].Value is Int64) {
                        long id = (Int64)row.Cells[colId].Value;

                        PgSqlCommand updateCmd = (PgSqlCommand)logsTableAdapter.Connection.CreateCommand();
                        updateCmd.CommandText = "UPDATE logs SET read=true WHERE id=" + id;

                        if (logsTableAdapter.Connection.State != ConnectionState.Open)
                            logsTableAdapter.Connection.Open();
                        updateCmd.ExecuteNonQuery();
                    }

                    ProgressForm.instance.step();
                }
            } catch (Exception ex) {
                result.errors.add(ex);
                result.result = BackgroundProcessData.ResultCode.Failure;
            } finally {
                ProgressForm.instance.end();
            }
        }

        /// <summary>
        /// Reloads after marking, so newly read rows drop out when read messages are hidden.
        /// </summary>
        private void markLogsAsReadComplete(object sender, RunWorkerCompletedEventArgs e) {
            BackgroundProcessData result = (BackgroundProcessData)e.Result;

            if (result.result != BackgroundProcessData.ResultCode.Success) {
                Dialogs.error(Conductor.Properties.Resources.err_LogsCouldNotBeMarkedAsRead, result.errors);
            }

            refreshDataGrid();
        }



        /// <summary>
        /// The check state decides which SELECT refetchData writes, so it is flipped first.
        /// </summary>
        private void toggleShowReadMessages() {
            showReadMessagesItem.Checked = !showReadMessagesItem.Checked;
            refetchData();
        }


        /// <summary>
        /// Builds the SELECT from the limit box, with 500 as ToIntDef's default argument. Rows are
        /// ordered newest first, so the limit keeps the most recent messages.
        /// </summary>
        private void refetchData() {
            int limit = limitEdit.Text.ToIntDef(500);

            // Caps the limit: entering 250000, for example, resets the box to 100000 and tells the
            // user.
            if (limit > 100000) {
                limit = 100000;
                limitEdit.Text = limit.ToString();
                Dialogs.info(Conductor.Properties.Resources.dlg_LogsAreLimited);
            }

            if (showReadMessagesItem.Checked) {
                logsTableAdapter.Adapter.SelectCommand.CommandText = "SELECT id,logtype, date, source, threadid, message, read FROM logs ORDER BY date DESC LIMIT " + limit;
            } else {
                logsTableAdapter.Adapter.SelectCommand.CommandText = "SELECT id,logtype, date, source, threadid, message, read FROM logs WHERE read <> true ORDER BY date DESC LIMIT " + limit;
            }

            refreshDataGrid();
        }
    }

}
