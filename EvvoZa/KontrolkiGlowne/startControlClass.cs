using System;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GoogleMicrosoftAPI.GMA.Model;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// The start screen shown while no protocol is open: new protocol, open, a new protocol from
    /// an old one, and the recently opened protocols (a click opens one).
    /// </summary>
    public partial class startControlClass : UserControl
    {
        public startControlClass()
        {
            InitializeComponent();
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
            labelProgram.Text = Application.ProductName + " " + Application.ProductVersion;
            LoadRecentDocuments();
        }

        /// <summary>One button a recent protocol, newest first, from the program's recent list.</summary>
        private void LoadRecentDocuments()
        {
            panelRecent.Controls.Clear();
            foreach (LastOpenFile item in Program.bazaDanych.LastOpenedLocalFiles)
            {
                KryptonButton button = new KryptonButton();
                button.Text = string.Format("{0}   {1}", item.FileName, item.Path);
                button.Tag = item;
                button.Width = panelRecent.ClientSize.Width - 25;
                button.Height = 32;
                button.Click += new EventHandler(recentDocument_Click);
                panelRecent.Controls.Add(button);
            }
            labelNoRecent.Visible = panelRecent.Controls.Count == 0;
        }

        private void recentDocument_Click(object sender, EventArgs e)
        {
            LastOpenFile lastOpenFile = ((KryptonButton)sender).Tag as LastOpenFile;
            // As in the ribbon's recent list, only a file that still exists is opened.
            if (lastOpenFile != null && File.Exists(lastOpenFile.Path))
            {
                Program.mainForm.OtworzProtokol(lastOpenFile.Path, lastOpenFile.FileLocationType, lastOpenFile, false, false);
                Program.mainForm.EnableControls();
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            Program.mainForm.startMenuNew_Click(sender, e);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            Program.mainForm.startMenuOpen_Click(sender, e);
        }

        private void buttonNewFromOld_Click(object sender, EventArgs e)
        {
            Program.mainForm.CreateNewFromOld();
        }
    }
}
