/*
 * Zone-selector page that picks devices by attribute: the user fills an AttributeListControl, and
 * each chosen attribute becomes one attribute-type destination. hasValidSelection should pass
 * before the ids are read; it rejects an empty list or a list whose attributes no device carries.
 * setSelectedIds loads a saved list back into the control. The toolbar button added on Load saves
 * the current list as a named favourite, replacing any favourite of the same name.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;
using ServerInterface;

namespace Conductor
{
    public class ZSCustomView : BaseView, IZoneSelectorView
    {
        /// <summary>
        /// Created in the Load handler, so it is null until the view has loaded.
        /// </summary>
        public ToolStripButton favsBttn;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel bodyPanel;
        private System.Windows.Forms.Label label6;
        private AttributeListControl attrsList;

        public ZSCustomView()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            toggleInfoViewBttn.Hide();
            showMapsBttn.Hide();
            headingLabel.Text = Conductor.Properties.Resources.cap_SelectByDeviceAttributes;
            attrsList.Zoom(AppOptions.zoomLevel);
        }

        public bool hasValidSelection()
        {
            AttributeInfoList attrs = attrsList.attributes;

            // An empty list is refused with an error dialog before any database lookups.
            if (attrs.Count < 1)
            {
                Dialogs.error(Conductor.Properties.Resources.err_ZSNeedSelectAtLeastOneAttribute);
                return false;
            }

            // Passes as soon as one attribute has a device; e.g. attributes A with 0 devices and B
            // with 3 devices pass at B, while all-zero counts fall through to the error below.
            foreach (AttributeInfo x in attrs)
            {
                if (DB.numDevicesWithAttribute(x.id) > 0)
                {
                    // There's at least one device with at least one of the selected attributes
                    return true;
                }
            }

            Dialogs.error(Conductor.Properties.Resources.err_ZSSelectedAttributeHasNoDevices);
            return false;
        }

        public void getSelectedIds(SelectionList list)
        {
            foreach (AttributeInfo i in attrsList.attributes)
            {
                list.Add(APIMessage.DestinationType.DestTypeAttribute, i.id);
            }
        }

        public void setSelectedIds(SelectionList list, bool addToSelection)
        {
            AttributeInfoList items;

            // When adding, the control's current list is taken and extended, then assigned back;
            // otherwise a fresh list replaces it.
            if (addToSelection)
            {
                items = attrsList.attributes;
            }
            else
            {
                items = new AttributeInfoList();
            }

            foreach (SelectionItem i in list)
            {
                // Each item's id is looked up as an attribute, whatever its destination type.
                AttributeInfo a = DB.getAttribute(i.id);
                items.Add(a);
            }

            attrsList.attributes = items;
        }

        private void customAddFavBttn_Click(object sender, EventArgs e)
        {
            addAsFavourite();
        }

        private void ZSCustomView_Load(object sender, EventArgs e)
        {
            favsBttn = attrsList.addToolbarButton("Add Favourite", Properties.Resources.emblem_favorite16, new EventHandler(customAddFavBttn_Click), true);
        }

        private void addAsFavourite()
        {
            using (SaveFavouriteForm saveForm = new SaveFavouriteForm())
            {
                if (saveForm.ShowDialog(this) == DialogResult.OK)
                {
                    string name = saveForm.favouriteName;

                    // A favourite with the same name is deleted first so the save overwrites it;
                    // if that delete fails, the add is not attempted.
                    if ((DB.zoneSelectorFavouriteExists(name) == true) &&
                        (DB.deleteZoneSelectorFavourite(name) == false))
                    {
                        MessageDetailForm.ShowError(Conductor.Properties.Resources.err_FavouriteCouldNotBeDeleted, DB.lastException.Message, new ErrorInfo(DB.lastException));
                        return;
                    }

                    SelectionList list = new SelectionList();

                    getSelectedIds(list);

                    if (DB.addZoneSelectorFavourite(name, list) == false)
                    {
                        MessageDetailForm.ShowError(Conductor.Properties.Resources.err_FavouriteCouldNotBeAdded, DB.lastException.Message, new ErrorInfo(DB.lastException));
                        return;
                    }

                    // Only reached after a successful add, so listeners hear of the favourites
                    // change only when one was stored.
                    NotificationCentre.global.databaseChanged(NotificationCentre.DBTable.Favourites);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.attrsList = new AttributeListControl();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.bodyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headingLabel
            // 
            this.headingLabel.Location = new System.Drawing.Point(51, 17);
            // 
            // iconBox
            // 
            this.iconBox.Image = Conductor.Properties.Resources.custom_zone;
            // 
            // bodyPanel
            // 
            this.bodyPanel.BackColor = System.Drawing.SystemColors.Control;
            this.bodyPanel.Controls.Add(this.attrsList);
            this.bodyPanel.Controls.Add(this.label6);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Location = new System.Drawing.Point(0, 53);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new System.Drawing.Size(687, 480);
            this.bodyPanel.TabIndex = 14;
            // 
            // attrsList
            // 
            this.attrsList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.attrsList.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.attrsList.Location = new System.Drawing.Point(0, 25);
            this.attrsList.Name = "attrsList";
            this.attrsList.ShowManageButton = false;
            this.attrsList.Size = new System.Drawing.Size(291, 455);
            this.attrsList.TabIndex = 43;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(-3, 7);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(198, 15);
            this.label6.TabIndex = 42;
            this.label6.Text = "Select Devices With These Attributes";
            // 
            // ZSCustomView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyPanel);
            this.Name = "ZSCustomView";
            this.Load += new System.EventHandler(this.ZSCustomView_Load);
            this.Controls.SetChildIndex(this.bodyPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.bodyPanel.ResumeLayout(false);
            this.bodyPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
