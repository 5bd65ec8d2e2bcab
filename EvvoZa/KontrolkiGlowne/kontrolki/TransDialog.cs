using System;
using System.Windows.Forms;

namespace BraroRa.Controls
{
    /// <summary>
    /// Borderless pop-up window (base of the schedule notification). With fade on, it appears and
    /// disappears by changing its opacity; without, it shows and closes at once. It never takes the
    /// focus from the window that opened it.
    /// </summary>
    public class TransDialog : Form
    {
        private readonly bool fade;
        private readonly Timer fadeTimer = new Timer();
        private bool closing;

        public TransDialog(bool fadeEffect)
        {
            fade = fadeEffect;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            fadeTimer.Interval = 40;
            fadeTimer.Tick += FadeTimer_Tick;
        }

        protected override bool ShowWithoutActivation => true;

        protected override void OnLoad(EventArgs e)
        {
            if (fade)
            {
                Opacity = 0;
                fadeTimer.Start();
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // With fade, the first close only starts fading out; the timer closes it when transparent.
            if (fade && !closing && Opacity > 0)
            {
                e.Cancel = true;
                closing = true;
                fadeTimer.Start();
                return;
            }
            fadeTimer.Stop();
            base.OnFormClosing(e);
        }

        private void FadeTimer_Tick(object sender, EventArgs e)
        {
            if (closing)
            {
                Opacity = Math.Max(0, Opacity - 0.1);
                if (Opacity <= 0)
                {
                    fadeTimer.Stop();
                    Close();
                }
            }
            else
            {
                Opacity = Math.Min(1, Opacity + 0.1);
                if (Opacity >= 1)
                    fadeTimer.Stop();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                fadeTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
