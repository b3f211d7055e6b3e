/*
 * Manages a single shared "please wait" window with a marquee or stepped progress bar and an
 * animated icon. The instance property creates the form lazily under a lock. The show methods
 * display it, and start, setText and step marshal updates onto its thread through Invoke. end
 * closes the form and clears the instance, so the next access builds a fresh one. initEvent is set
 * when the form is first shown, and start and setText wait on it, so a worker thread calling them
 * blocks until the window is on screen.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Solmevo.Utility
{
    public partial class ProgressForm : Form
    {
       private delegate void setupInvoker(string text);
       private delegate void setupRangeInvoker(string text, int max, int stepSize);
       private delegate void endInvoker();
       private delegate void setTextInvoker(string text);
       private delegate void stepInvoker();
		/// <summary>
		/// Holds the shared form, and is null again after end.
		/// </summary>
		private static ProgressForm formInstance = null ;
		/// <summary>
		/// Guards lazy creation so that concurrent first accesses cannot build two forms.
		/// </summary>
		private static object makeLock = new object();
		private int imageIndex = 0;
        /// <summary>
        /// A manual-reset event stays set after Shown, so later waits return at once until doEnd
        /// resets it.
        /// </summary>
        private ManualResetEvent initEvent = new ManualResetEvent(false); 
        
        private ProgressForm()
        {
            InitializeComponent();
            AppTheme.SetThemeFont(this);
        }

		/// <summary>
		/// Releases any threads waiting in start or setText, then starts the icon animation.
		/// </summary>
		private void ProgressForm_Shown(object sender, EventArgs e)
		{
		    instance.initEvent.Set() ;
            animTimer.Enabled = true;
        }
		
        public static ProgressForm instance
        {
            get
            {
                lock(makeLock)
                {
                    if (formInstance == null) formInstance = new ProgressForm() ;
                    return formInstance;
                }
            }
        }

		/// <summary>
		/// ShowDialog blocks the calling thread until the form closes, so start, step and end must
		/// then come from another thread.
		/// </summary>
		public static void showDialog(IWin32Window parentWin)
		{
            if (!instance.Visible)
                instance.ShowDialog(parentWin) ;
		}
		
		/// <summary>
		/// Centres the form over the control in screen coordinates. For example, a parent at
		/// (100,200) of size 400x300 and a 373x122 form give Left 100+200-186=114 and Top
		/// 200+150-61=289.
		/// </summary>
		public void showModeless(Control parentControl, string labelText)
		{
            Point padr = parentControl.PointToScreen(new Point(0,0));
            this.StartPosition = FormStartPosition.Manual;
            this.Left = padr.X + parentControl.Width/2 - this.Width/2;
            this.Top = padr.Y + parentControl.Height/2 - this.Height/2;

            if (InvokeRequired)
                Invoke(new setupInvoker(doSetup), new object[]{labelText});
            else
                doSetup(labelText);
			
			this.Show(parentControl);
			this.Refresh();
		}
		
		/// <summary>
		/// Uses a stepped bar with a step size of 1 and centres the form on screen.
		/// </summary>
		public void showModeless(IWin32Window ownerWin, string labelText, int max)
		{
            if (InvokeRequired)
                Invoke(new setupRangeInvoker(doSetup), new object[]{labelText, max, 1});
            else
                doSetup(labelText, max, 1);
			
            this.StartPosition = FormStartPosition.CenterScreen;
			Show(ownerWin);
			Refresh();
		}
		
		public void showModeless(string labelText)
		{
            if (InvokeRequired)
                Invoke(new setupInvoker(doSetup), new object[]{labelText});
            else
                doSetup(labelText);
	
            this.StartPosition = FormStartPosition.CenterScreen;
			this.Show();
			this.Refresh();
		}
		
        public void start(string labelText)
        {
            // Blocks until the form has been shown, so that Invoke has a window handle to marshal
            // onto.
            instance.initEvent.WaitOne();
            if (InvokeRequired)
				Invoke(new setupInvoker(doSetup), new object[]{labelText});
            else
				doSetup(labelText);  
        }

		public void start(string labelText, int max, int stepSize)
		{
            instance.initEvent.WaitOne() ;
            Invoke(new setupRangeInvoker(doSetup), new object[]{labelText, max, stepSize});
		}

        public void end()
        {
            if (InvokeRequired)
				Invoke(new endInvoker(doEnd));
            else
				doEnd();
        }

        public void setText(string newText)
        {
            instance.initEvent.WaitOne();
            Invoke(new setTextInvoker(doSetText), new object[]{newText});
        }

        public void setMax(int max)
        {
            instance.progressBar.Maximum = max;
        }
		
        public void step()
        {
            Invoke(new stepInvoker(doStep));
        }

        private void doSetup(string labelText)
        {
		    textLabel.Text = labelText;
	        progressBar.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// Maximum is clamped to at least 1, so a max of 0 becomes 1. Value restarts at 0 for each
        /// setup.
        /// </summary>
        private void doSetup(string labelText, int max, int stepSize)
        {
		    textLabel.Text = labelText;
	        progressBar.Style = ProgressBarStyle.Blocks;
            progressBar.Minimum = 0;
            progressBar.Maximum = Math.Max(max, 1);
            progressBar.Step = stepSize;
            progressBar.Value = 0;
        }

        /// <summary>
        /// Resetting the event makes waits block again. Nulling formInstance makes the next
        /// instance access create a new form.
        /// </summary>
        private void doEnd()
        {
            instance.initEvent.Reset() ;
            instance.Close();
            formInstance = null;
        }

        private void doSetText(string text)
        {
            this.textLabel.Text = text;
        }

        private void doStep()
        {
            this.progressBar.PerformStep();
        }

		/// <summary>
		/// Cycles through the eight icon frames. After frame index 7 is shown, the index becomes 8,
		/// which exceeds Count-1, so it wraps to 0.
		/// </summary>
		private void animTimer_Tick(object sender, EventArgs e)
		{
			pictureBox.Image = animImages.Images[imageIndex];
			imageIndex++;
			if (imageIndex > animImages.Images.Count-1) imageIndex = 0;
            progressBar.Refresh();
		}
    }
}
