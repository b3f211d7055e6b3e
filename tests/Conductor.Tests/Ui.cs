using System;
using System.Collections.Generic;
using System.Linq;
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
    }
}
