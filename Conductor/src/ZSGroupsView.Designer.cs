using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace Conductor
{
    partial class ZSGroupsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.groupsGrid = new Solmevo.Utility.CDataGridView(this.components);
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolbar = new Conductor.CToolStrip(this.components);
            this.groupsAddFavBttn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupsGrid)).BeginInit();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 15);
            // 
            // iconBox
            // 
            this.iconBox.Image = global::Conductor.Properties.Resources.zone_labels32;
            // 
            // groupsGrid
            // 
            this.groupsGrid.AllowUserToAddRows = false;
            this.groupsGrid.AllowUserToDeleteRows = false;
            this.groupsGrid.AllowUserToResizeRows = false;
            this.groupsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.groupsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.groupsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.groupsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Name});
            this.groupsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupsGrid.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.groupsGrid.Location = new System.Drawing.Point(0, 53);
            this.groupsGrid.Name = "groupsGrid";
            this.groupsGrid.ReadOnly = true;
            this.groupsGrid.RowHeadersVisible = false;
            this.groupsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.groupsGrid.Size = new System.Drawing.Size(687, 451);
            this.groupsGrid.StoresColumnWidths = false;
            this.groupsGrid.TabIndex = 0;
            this.groupsGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.groupsGrid_CellPainting);
            this.groupsGrid.SelectionChanged += new System.EventHandler(this.groupsGrid_SelectionChanged);
            // 
            // col_Name
            // 
            this.col_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Name.DataPropertyName = "col_Name";
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            // 
            // toolbar
            // 
            this.toolbar.AutoSize = false;
            this.toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.groupsAddFavBttn,
            this.toolStripSeparator1});
            this.toolbar.Location = new System.Drawing.Point(0, 504);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new System.Windows.Forms.Padding(0, 2, 1, 0);
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(687, 29);
            this.toolbar.TabIndex = 13;
            this.toolbar.Text = "toolStrip1";
            // 
            // groupsAddFavBttn
            // 
            this.groupsAddFavBttn.AutoSize = false;
            this.groupsAddFavBttn.Image = global::Conductor.Properties.Resources.emblem_favorite16;
            this.groupsAddFavBttn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.groupsAddFavBttn.Name = "groupsAddFavBttn";
            this.groupsAddFavBttn.Size = new System.Drawing.Size(101, 20);
            this.groupsAddFavBttn.Text = "Add Favourite";
            this.groupsAddFavBttn.Click += new System.EventHandler(this.groupsAddFavBttn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // ZSGroupsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupsGrid);
            this.Controls.Add(this.toolbar);
            this.Name = "ZSGroupsView";
            this.Load += new System.EventHandler(this.ZSGroupsView_Load);
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.groupsGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupsGrid)).EndInit();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        private Solmevo.Utility.CDataGridView groupsGrid;
        private CToolStrip toolbar;
        private ToolStripButton groupsAddFavBttn;
        private DataGridViewTextBoxColumn col_Name;
        private ToolStripSeparator toolStripSeparator1;

        #endregion
    }
}
