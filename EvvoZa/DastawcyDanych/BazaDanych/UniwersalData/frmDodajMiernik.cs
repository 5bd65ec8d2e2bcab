using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Adds or edits one meter of the universal database: producer, name, serial number, PIN,
    /// the next calibration date and the calibration certificate.
    /// </summary>
    public partial class frmDodajMiernik : KryptonForm
    {
        /// <summary>The meter's row id (MIEk_1_ID) when edited.</summary>
        public string ID;

        /// <summary>True when an existing meter is edited.</summary>
        public bool trybEdit;

        /// <summary>The certificate as it is stored.</summary>
        public byte[] swiadectwo;

        /// <summary>The certificate read from a file the user picked in this dialog, else null.</summary>
        public byte[] FilePath;

        public string producent { get { return textBoxProducent.Text; } set { textBoxProducent.Text = value; } }
        public string nazwa { get { return textBoxNazwa.Text; } set { textBoxNazwa.Text = value; } }
        public string SN { get { return textBoxSN.Text; } set { textBoxSN.Text = value; } }
        public string PIN { get { return textBoxPIN.Text; } set { textBoxPIN.Text = value; } }

        public frmDodajMiernik()
        {
            InitializeComponent();
            Program.interfaceLang?.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <summary>
        /// Sets the text and image of the confirm button and the title of the window.
        /// </summary>
        public void SetButton(string text, Image image, string title)
        {
            ribbonButton1.Text = text;
            ribbonButton1.Values.Image = image;
            Text = title;
        }

        /// <summary>
        /// DateTime.MinValue means no calibration date.
        /// </summary>
        public void SetDataWzorcowania(DateTime data)
        {
            dateTimePickerWzorcowanie.Checked = data != DateTime.MinValue;
            if (data != DateTime.MinValue)
                dateTimePickerWzorcowanie.Value = data;
        }

        public DateTime GetDataWzorcowania()
        {
            return dateTimePickerWzorcowanie.Checked ? dateTimePickerWzorcowanie.Value.Date : DateTime.MinValue;
        }

        private void buttonSwiadectwo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "PDF, JPG, PNG|*.pdf;*.jpg;*.jpeg;*.png|*.*|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    FilePath = File.ReadAllBytes(dialog.FileName);
                    swiadectwo = FilePath;
                    labelSwiadectwo.Text = Path.GetFileName(dialog.FileName);
                }
            }
        }
    }
}
