using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Description panel of the 2016 table. Every field is kept in the protocol under its control
    /// name (TableAndProtocolElements.LoadData/SaveData for Table2016 and the table's TREk_1_ID),
    /// the keys WzorTable2016 prints from; the signature is kept as Base64 image data.
    /// </summary>
    public partial class table2016PanelGorny : UserControl
    {
        internal delegate void EventOnModify(bool isModify);

        /// <summary>
        /// Raised with true on the first edit after loading or saving, and with false once the
        /// fields are loaded or saved.
        /// </summary>
        internal event EventOnModify OnModifyChange;

        private long _TREk_1_ID = -1;
        private bool _loading;
        private string _podpis;

        public table2016PanelGorny()
        {
            InitializeComponent();
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                tableLayoutPanel1.BackColor = this.BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            }
        }

        internal void LoadData(long TREk_1_ID)
        {
            _TREk_1_ID = TREk_1_ID;
            _loading = true;
            try
            {
                foreach (KryptonTextBox textBox in TextBoxes())
                {
                    textBox.Text = Load(textBox.Name) ?? "";
                }
                // Only the exact text "True" is a ticked box, as in the printout.
                kryptonCheckGroup1_5.Checked = Load(kryptonCheckGroup1_5.Name) == bool.TrueString;
                _podpis = Load(picturePodpis.Name);
                picturePodpis.Image = ImageFromBase64(_podpis);
            }
            finally
            {
                _loading = false;
            }
            OnModifyChange?.Invoke(false);
        }

        internal void SaveData()
        {
            foreach (KryptonTextBox textBox in TextBoxes())
            {
                Save(textBox.Name, textBox.Text);
            }
            Save(kryptonCheckGroup1_5.Name, kryptonCheckGroup1_5.Checked.ToString());
            Save(picturePodpis.Name, _podpis);
            OnModifyChange?.Invoke(false);
        }

        private KryptonTextBox[] TextBoxes()
        {
            return new KryptonTextBox[] { kryptonTextGroup1_1, kryptonTextGroup1_2, kryptonTextGroup1_3, kryptonTextGroup1_4,
                kryptonTextGroup3_1, kryptonTextGroup3_2, kryptonTextGroup3_3, kryptonTextGroup3_4, kryptonTextGroup3_5,
                kryptonTextGroup2_1, kryptonTextGroup4_1, kryptonTextGroup4_2 };
        }

        private string Load(string name)
        {
            return Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, _TREk_1_ID, name);
        }

        private void Save(string name, string value)
        {
            Program.protokol.TableAndProtocolElements.SaveData(TableAndElements.Table2016, _TREk_1_ID, name, value);
        }

        /// <summary>
        /// Data that is not a readable image shows no picture.
        /// </summary>
        private static Image ImageFromBase64(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(data)))
                {
                    return new Bitmap(Image.FromStream(stream));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void kryptonText_TextChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                OnModifyChange?.Invoke(true);
            }
        }

        /// <summary>
        /// Double-click picks the signature image from a file; it is stored as PNG.
        /// </summary>
        private void picturePodpis_DoubleClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "*.png;*.jpg;*.jpeg;*.bmp;*.gif|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                using (Image image = Image.FromFile(dialog.FileName))
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    _podpis = Convert.ToBase64String(stream.ToArray());
                }
                picturePodpis.Image = ImageFromBase64(_podpis);
                OnModifyChange?.Invoke(true);
            }
        }
    }
}
