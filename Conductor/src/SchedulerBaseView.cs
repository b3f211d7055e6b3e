using System.Windows.Forms;

namespace Conductor
{
    /// <summary>
    /// The common base of the two schedule pages, TemplatesView and MonthView, which ScheduleView
    /// hosts side by side and shows one at a time.
    /// </summary>
    public class SchedulerBaseView : UserControl
    {
        /// <summary>
        /// Called by the hosting ScheduleView each time this page is brought to the front.
        /// </summary>
        public virtual void Shown()
        {
        }

        /// <summary>
        /// Tells the hosting ScheduleView that the selected day template changed, so the other page
        /// selects the same template when it is shown.
        /// </summary>
        protected void notifySelectedTemplateChange(long templateId)
        {
            ScheduleView host = Parent as ScheduleView;
            if (host != null)
            {
                host.selectedTemplateChanged(templateId);
            }
        }
    }
}
