using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.Fuses.Import
{
    /// <summary>
    /// Progress window of the fuse import; its button lets the user stop the import.
    /// </summary>
    public class ImportFusesProgress : KryptonForm
    {
        private KryptonLabel labelText;
        private KryptonLabel labelStep;
        private ProgressBar progressBar;
        private KryptonButton button;

        /// <summary>True once the user pressed the button.</summary>
        internal bool buttonPressed { get; private set; }

        public ImportFusesProgress()
        {
            labelText = new KryptonLabel { Name = "labelText", Location = new Point(12, 10), Size = new Size(360, 20) };
            labelStep = new KryptonLabel { Name = "labelStep", Location = new Point(12, 34), Size = new Size(360, 20) };
            progressBar = new ProgressBar { Name = "progressBar", Location = new Point(12, 58), Size = new Size(360, 20) };
            button = new KryptonButton { Name = "button", Location = new Point(252, 86), Size = new Size(120, 32) };
            button.Click += (s, e) => buttonPressed = true;
            Controls.AddRange(new Control[] { labelText, labelStep, progressBar, button });
            Name = "ImportFusesProgress";
            ClientSize = new Size(384, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        internal void SetTextLabel(string text)
        {
            labelText.Text = text;
        }

        internal void SetButton(string text, Image image)
        {
            button.Values.Text = text;
            button.Values.Image = image;
        }

        internal void SetMaximumProgress(int maximum)
        {
            progressBar.Maximum = Math.Max(0, maximum);
        }

        internal void SetProgressValue(int value)
        {
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value));
            Application.DoEvents();
        }

        internal void SetProgressText(string text)
        {
            labelStep.Text = text;
        }
    }
}
