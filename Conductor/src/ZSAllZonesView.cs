/*
 * Zone-selector page with nothing to choose: hasValidSelection always returns true, and
 * getSelectedIds adds one ad hoc destination with id 0, which the page's label presents as
 * including all zones.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solmevo.Utility;
using ServerInterface;

namespace Conductor
{
    public class ZSAllZonesView : BaseView, IZoneSelectorView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;

        // Constructor
        public ZSAllZonesView()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
            // The inherited info and map buttons are hidden because this page offers neither.
            toggleInfoViewBttn.Hide();
            showMapsBttn.Hide();
            headingLabel.Text = Conductor.Properties.Resources.cap_SelectAllZones;
        }

        public bool hasValidSelection()
        {
            return true;
        }

        public void getSelectedIds(SelectionList list)
        {
            list.Add(APIMessage.DestinationType.DestTypeAdHoc, 0);
        }

        /// <summary>
        /// Ignores both arguments, since this page has no controls that a saved selection could
        /// restore.
        /// </summary>
        public void setSelectedIds(SelectionList list, bool addToSelection)
        {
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
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            this.SuspendLayout();
            // 
            // iconBox
            // 
            this.iconBox.Image = Conductor.Properties.Resources.all_zones32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "All zones will be included.";
            // 
            // ZSAllZonesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.label2);
            this.Name = "ZSAllZonesView";
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
