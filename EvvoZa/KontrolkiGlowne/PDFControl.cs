/*
 * A small tile showing a PDF icon above a file name, in the current Krypton palette's custom
 * button color. Setting SourceItem to a new non-null path fills the label and icon. Setting the
 * same value, or null, leaves the display as it was.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne
{
    using EvvoZa.Properties;

    public partial class PDFControl : UserControl
    {
        private string _sourceItem;

        public PDFControl()
        {
            InitializeComponent();
            BackColor = pictureBox1.BackColor =
                KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonCustom2, PaletteState.Normal);
        }

        public string SourceItem
        {
            get => _sourceItem;
            set
            {
                // An unchanged value skips the refresh.
                if (value == _sourceItem)
                {
                    return;
                }

                _sourceItem = value;
                SourceItemChanged();
            }
        }

        private void SourceItemChanged()
        {
            if (_sourceItem == null)
            {
                return;
            }

            // Only the last path segment is shown, e.g. C:\docs\a.pdf shows a.pdf.
            lblPdfFileName.Text = Path.GetFileName(_sourceItem);
            pictureBox1.Image = Resources.pdf_icon_32;
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
        }
    }
}
