/*
 * A dialog lists the info topics stored in the database, in their stored order, and lets the user
 * add, edit, delete and reorder them. Every change goes through a DB helper call; then loadData
 * rebuilds the whole list from the database, and selectItem restores the selection by id. The
 * nextOrder field is set by loadData and read by addTopic, so a list load must come before any
 * add. Clicking the Close button raises a change notification for the InfoTopics table. TopicInfo
 * holds one row's values, and its ToString supplies the text the list shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Conductor
{
    public class ManageInfoForm : Form
    {
        public ManageInfoForm()
        {
            InitializeComponent();
            // The theme font is applied after InitializeComponent, because the child controls must
            // exist before their fonts can be set.
            Solmevo.Utility.AppTheme.SetThemeFont(this);
        }

        ///<summary>Performs initialisation when the form loads</summary>
        private void ManageInfoForm_Load( object sender, EventArgs e )
        {
            // The list is loaded before the control states are computed, so the toolbar buttons
            // reflect the loaded items and selection.
            loadData();
            updateControlStates();

            // For some reason, the Close button gets focus by default
            // I've forcibly changed the default focus to the info topic list, but the focus is not evident until you click on the list or press TAB
            topicListBox.Focus();
        }

        ///<summary>Performs an operation when the user clicks a control</summary>
        private void addBttn_Click( object sender, EventArgs e )
        {
            addTopic();
        }

        ///<summary>Performs an operation when the user clicks a control</summary>
        private void editBttn_Click( object sender, EventArgs e )
        {
            editSelectedTopic();
        }

        ///<summary>Performs an operation when the user clicks a control</summary>
        private void deleteBttn_Click( object sender, EventArgs e )
        {
            deleteSelectedTopic();
        }

        ///<summary>Performs an operation when the user clicks a control</summary>
        private void upBttn_Click( object sender, EventArgs e )
        {
            moveSelectedTopicUp();
        }

        ///<summary>Performs an operation when the user clicks a control</summary>
        private void downBttn_Click( object sender, EventArgs e )
        {
            moveSelectedTopicDown();
        }
        
        ///<summary>Performs an operation when the user presses a key on the keyboard</summary>
        private void topicListBox_KeyDown( object sender, KeyEventArgs e )
        {
            // The helper's boolean result decides Handled, so only keys it reports as handled are
            // kept from the list box.
            e.Handled = Solmevo.Utility.ListViewHelpers.handleEditingKeys( e.KeyCode, () => addTopic(), () => editSelectedTopic(), () => deleteSelectedTopic() );
        }

        ///<summary>Performs an operation when the user presses a key on the keyboard</summary>
        private void topicListBox_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Every typed character is marked handled, which stops the list box's own
            // character-based handling.
            e.Handled = true;
        }

        ///<summary>Performs an operation when the user selects an item</summary>
        private void topicListBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            updateControlStates();
        }

        ///<summary>Performs an operation when the user double-clicks on an item</summary>
        private void topicListBox_DoubleClick( object sender, EventArgs e )
        {
            // A double-click takes the same path as the toolbar edit button; editSelectedTopic
            // returns early when nothing is selected.
            editBttn.PerformClick();
        }

        ///<summary>Performs an operation when the user clicks a control</summary>
        private void okBttn_Click( object sender, EventArgs e )
        {
            // The notification is sent on every click, whether or not anything was changed while
            // the dialog was open.
            NotificationCentre.global.databaseChanged( NotificationCentre.DBTable.InfoTopics );
        }

        ///<summary>Updates the contents of this form with data from the database</summary>
        private void loadData()
        {
            // The matching EndUpdate sits in the finally block, so redrawing resumes even if the
            // database query throws.
            topicListBox.BeginUpdate();
            try
            {
                // Store the currently selected item
                long selectedID = -1;
                if(topicListBox.SelectedItem != null)
                {
                    selectedID = (topicListBox.SelectedItem as TopicInfo).id;
                }

                // Load up the info topics from the database into the list
                topicListBox.Items.Clear();
                using(conductorDataContext context = new conductorDataContext( DB.connectionString ))
                {
                    // Sorting by ordering makes each item's list index follow the stored order,
                    // and the move methods rely on that.
                    foreach(infotopic currTopic in context.infotopics.OrderBy( z => z.ordering ))
                    {
                        int idx = topicListBox.Items.Add( new TopicInfo( currTopic.id, currTopic.name, currTopic.topictext, currTopic.ordering ) );
                        // Rows arrive sorted by ordering, so this ends one past the last row's ordering;
                        // with no rows it keeps its previous value.
                        nextOrder = currTopic.ordering + 1;
                        
                        // Re-select the selected item - must re-select it every time the list is loaded
                        if(currTopic.id == selectedID)
                        {
                            topicListBox.SelectedIndex = idx;
                        }
                    }
                }
            }
            finally
            {
                topicListBox.EndUpdate();
            }
        }

        ///<summary>Enables/disables controls that are only appropriate given the current selection</summary>
        private void updateControlStates()
        {
            // Example with three items: at index 0, Edit, Delete and Down are enabled but Up is
            // not; at index 2, Down is disabled because 2 < 2 is false; at index -1, all four are
            // disabled.
            editBttn.Enabled = topicListBox.SelectedIndex > -1;
            deleteBttn.Enabled = topicListBox.SelectedIndex > -1;
            upBttn.Enabled = topicListBox.SelectedIndex > 0;
            downBttn.Enabled = ( topicListBox.SelectedIndex < topicListBox.Items.Count - 1 && topicListBox.SelectedIndex > -1 );
        }

        ///<summary>Lets the user add a new topic</summary>
        private void addTopic()
        {
            using(EditTopicForm currForm = new EditTopicForm())
            {
                // Nothing is written unless the editor dialog returns OK.
                if(currForm.add( this ) == DialogResult.OK)
                {
                    long newTopicID;
                    // The new topic gets nextOrder, one past the highest loaded ordering, so it is
                    // placed after every existing topic.
                    if(!DB.addTopic( currForm.name, currForm.text, currForm.plainText, nextOrder, out newTopicID ))
                    {
                        Solmevo.Utility.MessageDetailForm.ShowError( Properties.Resources.err_TopicCouldNotBeAdded, DB.lastException.Message, new Solmevo.Utility.ErrorInfo( DB.lastException ) );
                    }

                    // The list is reloaded whether the add succeeded or failed.
                    loadData();
                    // The selection is looked up by id because loadData has just replaced the item
                    // objects.
                    selectItem( newTopicID );
                }
            }
        }

        ///<summary>Lets the user edit the selected topic</summary>
        private void editSelectedTopic()
        {
            if(topicListBox.SelectedItem == null)
            {
                return;
            }

            TopicInfo ti = topicListBox.SelectedItem as TopicInfo;

            using(EditTopicForm currForm = new EditTopicForm())
            {
                if(currForm.edit( this, ti ) == DialogResult.OK)
                {
                    // The existing ordering is passed back unchanged, so an edit never moves the
                    // topic.
                    if(!DB.updateTopic( ti.id, currForm.name, currForm.text, currForm.plainText, ti.ordering ))
                    {
                        Solmevo.Utility.MessageDetailForm.ShowError( Properties.Resources.err_TopicCouldNotBeUpdated, DB.lastException.Message, new Solmevo.Utility.ErrorInfo( DB.lastException ) );
                    }

                    loadData();
                    selectItem( ti.id );
                }
            }
        }

        ///<summary>Deletes the selected topic</summary>
        private void deleteSelectedTopic()
        {
            if(topicListBox.SelectedItem == null)
            {
                return;
            }
            TopicInfo ti = topicListBox.SelectedItem as TopicInfo;

            if(Solmevo.Utility.Dialogs.confirm( Properties.Resources.dlg_ConfirmDeleteTopic ))
            {
                if(!DB.deleteTopic( ti.id ))
                {
                    Solmevo.Utility.MessageDetailForm.ShowError( Properties.Resources.err_TopicCouldNotBeDeleted, DB.lastException.Message, new Solmevo.Utility.ErrorInfo( DB.lastException ) );
                    // On a failed delete the method returns without reloading, so the list keeps
                    // showing the topic.
                    return;
                }

                loadData();
            }
        }

        ///<summary>Moves the selected topic up one place</summary>
        private void moveSelectedTopicUp()
        {
            // At index 0 there is nothing above the item, and -1 means no selection; both cases
            // leave the list unchanged.
            if(topicListBox.SelectedIndex < 1)
            {
                return;
            }
            // The moved topic is captured here so it can be reselected by id after the reload.
            TopicInfo ti = topicListBox.SelectedItem as TopicInfo;

            int idx = topicListBox.SelectedIndex;
            object currItem = topicListBox.SelectedItem;

            // Removing the item and reinserting it one slot earlier swaps it with its upper
            // neighbour; for example, A,B,C with C selected becomes A,C,B.
            topicListBox.Items.Remove( currItem );
            topicListBox.Items.Insert( idx - 1, currItem );

            // Each item from the new position to the end gets its list index as its ordering and
            // is saved. In the A,C,B example, C gets 1 and B gets 2; earlier rows keep their
            // stored values.
            for(int i = idx - 1; i < topicListBox.Items.Count; ++i)
            {
                (topicListBox.Items[i] as TopicInfo).ordering = i;
                DB.setTopicOrder( (topicListBox.Items[i] as TopicInfo).id, i );
            }

            // The list is reloaded so that it shows what the database now holds, and the moved
            // topic is then reselected by id.
            loadData();
            selectItem( ti.id );
            updateControlStates();
        }

        ///<summary>Moves the selected topic down one place</summary>
        private void moveSelectedTopicDown()
        {
            // Only the no-selection case is checked here; moving the last item is prevented by the
            // Down button's disabled state.
            if(topicListBox.SelectedIndex == -1)
            {
                return;
            }
            TopicInfo ti = topicListBox.SelectedItem as TopicInfo;

            int idx = topicListBox.SelectedIndex;
            object currItem = topicListBox.SelectedItem;

            topicListBox.Items.Remove( currItem );
            topicListBox.Items.Insert( idx + 1, currItem );

            // Renumbering starts at idx because both swapped items now sit at idx and idx+1; for
            // example, A,B,C with A selected becomes B,A,C, with orderings 0, 1 and 2.
            for(int i = idx; i < topicListBox.Items.Count; ++i)
            {
                (topicListBox.Items[i] as TopicInfo).ordering = i;
                DB.setTopicOrder( (topicListBox.Items[i] as TopicInfo).id, i );
            }

            loadData();
            selectItem( ti.id );
            updateControlStates();
        }

        ///<summary>Selects the specified Topic</summary>
        private void selectItem( long id )
        {
            // A linear search by id; if no item matches, the current selection is left as it is.
            foreach(object currItem in topicListBox.Items)
            {
                if((currItem as TopicInfo).id == id)
                {
                    topicListBox.SelectedItem = currItem;
                    return;
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only when disposing is true, and only if it was
            // created.
            if(disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.okBttn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.topicListBox = new System.Windows.Forms.ListBox();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.addBttn = new System.Windows.Forms.ToolStripButton();
            this.editBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteBttn = new System.Windows.Forms.ToolStripButton();
            this.downBttn = new System.Windows.Forms.ToolStripButton();
            this.upBttn = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Conductor.Properties.Resources.edit_topic;
            this.pictureBox.Location = new System.Drawing.Point(12, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 47;
            this.pictureBox.TabStop = false;
            // 
            // okBttn
            // 
            this.okBttn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBttn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBttn.Location = new System.Drawing.Point(257, 357);
            this.okBttn.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.okBttn.Name = "okBttn";
            this.okBttn.Size = new System.Drawing.Size(75, 23);
            this.okBttn.TabIndex = 1;
            this.okBttn.Text = "Close";
            this.okBttn.UseVisualStyleBackColor = true;
            this.okBttn.Click += new System.EventHandler(this.okBttn_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.topicListBox);
            this.panel1.Controls.Add(this.toolbar);
            this.panel1.Location = new System.Drawing.Point(66, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(266, 334);
            this.panel1.TabIndex = 0;
            // 
            // topicListBox
            // 
            this.topicListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topicListBox.FormattingEnabled = true;
            this.topicListBox.IntegralHeight = false;
            this.topicListBox.Location = new System.Drawing.Point(0, 0);
            this.topicListBox.Name = "topicListBox";
            this.topicListBox.Size = new System.Drawing.Size(266, 309);
            this.topicListBox.TabIndex = 0;
            this.topicListBox.SelectedIndexChanged += new System.EventHandler(this.topicListBox_SelectedIndexChanged);
            this.topicListBox.DoubleClick += new System.EventHandler(this.topicListBox_DoubleClick);
            this.topicListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.topicListBox_KeyDown);
            this.topicListBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.topicListBox_KeyPress);
            // 
            // toolbar
            // 
            this.toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addBttn,
            this.editBttn,
            this.toolStripSeparator1,
            this.deleteBttn,
            this.downBttn,
            this.upBttn});
            this.toolbar.Location = new System.Drawing.Point(0, 309);
            this.toolbar.Name = "toolbar";
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(266, 25);
            this.toolbar.TabIndex = 2;
            this.toolbar.Text = "toolStrip1";
            // 
            // addBttn
            // 
            this.addBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addBttn.Image = global::Conductor.Properties.Resources.small_black_plus;
            this.addBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addBttn.Name = "addBttn";
            this.addBttn.Size = new System.Drawing.Size(23, 22);
            this.addBttn.Text = "Add Note";
            this.addBttn.Click += new System.EventHandler(this.addBttn_Click);
            // 
            // editBttn
            // 
            this.editBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editBttn.Image = global::Conductor.Properties.Resources.small_black_pencil;
            this.editBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editBttn.Name = "editBttn";
            this.editBttn.Size = new System.Drawing.Size(23, 22);
            this.editBttn.Text = "Edit Note";
            this.editBttn.Click += new System.EventHandler(this.editBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // deleteBttn
            // 
            this.deleteBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteBttn.Image = global::Conductor.Properties.Resources.small_black_minus;
            this.deleteBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteBttn.Name = "deleteBttn";
            this.deleteBttn.Size = new System.Drawing.Size(23, 22);
            this.deleteBttn.Text = "Delete Note";
            this.deleteBttn.Click += new System.EventHandler(this.deleteBttn_Click);
            // 
            // downBttn
            // 
            this.downBttn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.downBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.downBttn.Image = global::Conductor.Properties.Resources.small_down_arrow;
            this.downBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downBttn.Name = "downBttn";
            this.downBttn.Size = new System.Drawing.Size(23, 22);
            this.downBttn.Text = "Move Down";
            this.downBttn.Click += new System.EventHandler(this.downBttn_Click);
            // 
            // upBttn
            // 
            this.upBttn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.upBttn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.upBttn.Image = global::Conductor.Properties.Resources.small_up_arrow;
            this.upBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.upBttn.Name = "upBttn";
            this.upBttn.Size = new System.Drawing.Size(23, 22);
            this.upBttn.Text = "Move Up";
            this.upBttn.Click += new System.EventHandler(this.upBttn_Click);
            // 
            // ManageInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.okBttn;
            this.ClientSize = new System.Drawing.Size(344, 392);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.okBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Text Notes";
            this.Load += new System.EventHandler(this.ManageInfoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Read by addTopic and set by loadData; it stays 0 until at least one row has been loaded.
        /// </summary>
        private int nextOrder;
        
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox;
        private Button okBttn;
        private Panel panel1;
        private ListBox topicListBox;
        private ToolStrip toolbar;
        private ToolStripButton addBttn;
        private ToolStripButton editBttn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton deleteBttn;
        private ToolStripButton downBttn;
        private ToolStripButton upBttn;
    }

    /// <summary>
    /// TopicInfo holds one topic row for the list box, and the list displays its ToString result
    /// because no DisplayMember is set.
    /// </summary>
    public class TopicInfo
    {
        public long id;
        public string name;
        public string text;
        /// <summary>
        /// This mirrors the stored ordering column; the move methods overwrite it with the item's
        /// list index while renumbering.
        /// </summary>
        public int ordering;

        public TopicInfo( long id, string name, string text, int ordering )
        {
            this.id       = id;
            this.name     = name;
            this.text     = text;
            this.ordering = ordering;
        }

        public override string ToString()
        {
            // The list box shows this value as the item's text.
            return this.name;
        }
    }
}
