using System.Drawing;
using System.Windows.Forms;

namespace Conductor
{
    /// <summary>
    /// The schedule page of the main window. It holds the day template page (SCHEDULES) and the
    /// calendar page (CALENDAR), shows one of them at a time, and keeps the same day template
    /// selected in both.
    /// </summary>
    public class ScheduleView : BaseView
    {
        private TemplatesView templatesView;
        private MonthView monthView;

        /// <summary>
        /// The template last selected in either page; -1 until one is selected.
        /// </summary>
        private long selectedTemplateId = -1;

        public ScheduleView()
        {
            templatesView = new TemplatesView();
            monthView = new MonthView();
            foreach (SchedulerBaseView view in new SchedulerBaseView[] { templatesView, monthView })
            {
                view.Dock = DockStyle.Fill;
                view.Visible = false;
                Controls.Add(view);
            }
        }

        public void showTemplateView()
        {
            showPage(templatesView, monthView, Properties.Resources.cap_Schedules, Properties.Resources.schedule_template_bttn);
            templatesView.selectedTemplateId = selectedTemplateId;
            templatesView.Shown();
        }

        public void showMonthView()
        {
            showPage(monthView, templatesView, Properties.Resources.cap_Calendar, Properties.Resources.schedule_month_bttn);
            monthView.selectedTemplateId = selectedTemplateId;
            monthView.Shown();
        }

        /// <summary>
        /// Called through SchedulerBaseView.notifySelectedTemplateChange. A cleared selection (-1)
        /// keeps the last template, so a reloading list does not lose it.
        /// </summary>
        internal void selectedTemplateChanged(long templateId)
        {
            if (templateId != -1)
            {
                selectedTemplateId = templateId;
            }
        }

        private void showPage(SchedulerBaseView page, SchedulerBaseView other, string heading, Image icon)
        {
            headingLabel.Text = heading;
            iconBox.Image = icon;
            positionTitleImage();
            other.Visible = false;
            // Front of the z-order is docked last, so the page fills the space below the header.
            page.Visible = true;
            page.BringToFront();
        }
    }
}
