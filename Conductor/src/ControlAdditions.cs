using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Conductor
{
    public static class ControlAdditions
    {
        /// <summary>
        /// Removes every Click handler. Control keeps them in Component.Events under a private
        /// static key: EventClick on .NET Framework, ClickEvent on Mono.
        /// </summary>
        public static void RemoveClickEvent(this Control control)
        {
            const BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
            FieldInfo keyField = typeof(Control).GetField("EventClick", flags) ?? typeof(Control).GetField("ClickEvent", flags);
            EventHandlerList events = (EventHandlerList)typeof(Component)
                .GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control, null);
            events[keyField.GetValue(null)] = null;
        }
    }
}
