using ComponentFactory.Krypton.Toolkit;
using EvvoZa.Helpers;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Adds or edits one measurer of the universal database: name, address, licence number and
    /// its expiry date, position, signature and the scan of the licence.
    /// </summary>
    public partial class frmDodajPomiarowca : KryptonForm
    {
        /// <summary>The person's row id (OSOk_1_ID) when edited.</summary>
        public string ID;

        /// <summary>True when an existing person is edited.</summary>
        public bool trybEdit;

        /// <summary>The scan of the licence, as stored.</summary>
        public byte[] PermissionScan;

        private byte[] _podpis;

        public string imie { get { return textBoxImie.Text; } set { textBoxImie.Text = value; } }
        public string nazwisko { get { return textBoxNazwisko.Text; } set { textBoxNazwisko.Text = value; } }
        public string adres { get { return textBoxAdres.Text; } set { textBoxAdres.Text = value; } }
        public string nrUprawnien { get { return textBoxNrUprawnien.Text; } set { textBoxNrUprawnien.Text = value; } }
        public string stanowisko { get { return textBoxStanowisko.Text; } set { textBoxStanowisko.Text = value; } }

        /// <summary>DateTime.MinValue means no expiry date.</summary>
        public DateTime dataWaznosciUprawnien
        {
            get { return dateTimePickerUprawnienia.Checked ? dateTimePickerUprawnienia.Value.Date : DateTime.MinValue; }
            set
            {
                dateTimePickerUprawnienia.Checked = value != DateTime.MinValue;
                if (value != DateTime.MinValue)
                    dateTimePickerUprawnienia.Value = value;
            }
        }

        /// <summary>The signature picture as bytes.</summary>
        public byte[] podpis
        {
            get { return _podpis; }
            set
            {
                _podpis = value;
                pictureBoxPodpis.Image = value != null && value.Length > 256 && Helper.IsValidImage(value)
                    ? Image.FromStream(new MemoryStream(value)) : null;
            }
        }

        public frmDodajPomiarowca()
        {
            InitializeComponent();
            Program.interfaceLang?.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <summary>
        /// Sets the text and image of the confirm button and the title of the window.
        /// </summary>
        public void SetButton(string text, Image image, string title)
        {
            buttonOK.Text = text;
            buttonOK.Values.Image = image;
            Text = title;
        }

        private void buttonPodpis_Click(object sender, EventArgs e)
        {
            string path = WybierzPlik("JPG, PNG, BMP|*.jpg;*.jpeg;*.png;*.bmp");
            if (path == null) return;
            // The picture is cropped to the signature in the image manager before it is kept.
            using (FrmImageManager frm = new FrmImageManager(new ImageManager().LoadBitmapUnlocked(path)))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                    podpis = Helper.ImageToByteArray(frm.CroppedImage);
            }
        }

        private void buttonUprawnienia_Click(object sender, EventArgs e)
        {
            string path = WybierzPlik("PDF, JPG, PNG|*.pdf;*.jpg;*.jpeg;*.png");
            if (path != null)
            {
                PermissionScan = File.ReadAllBytes(path);
                labelUprawnieniaPlik.Text = Path.GetFileName(path);
            }
        }

        private string WybierzPlik(string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter + "|*.*|*.*";
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
