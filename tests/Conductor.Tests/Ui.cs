using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Solmevo.Utility;

namespace Conductor.Tests
{
    /// <summary>
    /// Runs a piece of the program that may open message boxes (MessageDetailForm) and answers each
    /// one (Yes/OK or No), returning the messages shown in order.
    /// </summary>
    static class Ui
    {
        public static List<string> answering(bool yes, Action action)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (MessageDetailForm f in Application.OpenForms.OfType<MessageDetailForm>().Where(f => f.Visible).ToList())
                {
                    shown.Add(f.Controls.Find("messageLabel", true).First().Text);
                    f.DialogResult = yes ? DialogResult.Yes : DialogResult.No;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        // Runs action while a timer hands each dialog it opens, other than a message box, once to
        // answer (queued on the message loop, so nested dialogs are answered too); message boxes are
        // answered Yes (or No) and their texts returned. A dialog whose answer throws is closed and
        // the exception rethrown.
        public static List<string> driving(Action<Form> answer, Action action)
        {
            return driving(true, answer, action);
        }

        public static List<string> driving(bool yes, Action<Form> answer, Action action)
        {
            HashSet<Form> seen = new HashSet<Form>();
            Exception failed = null;
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !(f is MessageDetailForm)).ToList())
                    if (seen.Add(f))
                        f.BeginInvoke((Action)(() =>
                        {
                            try { answer(f); }
                            catch (Exception ex) { failed = failed ?? ex; f.Close(); }
                        }));
            };
            timer.Start();
            List<string> shown;
            try
            {
                shown = answering(yes, action);
            }
            finally
            {
                timer.Dispose();
            }
            if (failed != null)
                throw new InvalidOperationException("A dialog's answer failed", failed);
            return shown;
        }

        // Presses OK; a dialog that refuses stays open and is then cancelled.
        public static void ok(Form f)
        {
            get<Button>(f, "okBttn").PerformClick();
            if (f.DialogResult == DialogResult.None)
                f.DialogResult = DialogResult.Cancel;
        }

        public static string uid(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // A field of the object's class or of one of its base classes.
        public static T get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }
    }
}
