using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.KontrolkiGlowne;
using Xunit;

namespace EvvoZa.Tests
{
    // The gallery of an object's pictures (frmAttachmentGallery).
    public class ViewsGalleryTests : IClassFixture<StartFixture>
    {
        private readonly StartFixture fixture;

        public ViewsGalleryTests(StartFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void PictureIsAddedShownAndDeleted()
        {
            using (ViewsTestProtocol p = new ViewsTestProtocol(fixture))
            {
                int id = ((ProtocolClassTree.TreeObject)Program.protokol.ObiectTree.GetNodsChildFor(0)[0].Tag).TREk_1_ID;
                string plik = Path.ChangeExtension(p.File, ".jpg");
                using (Bitmap obraz = new Bitmap(400, 300))
                {
                    using (Graphics g = Graphics.FromImage(obraz))
                        g.Clear(Color.Orange);
                    obraz.Save(plik, ImageFormat.Jpeg);
                }

                using (frmAttachmentGallery galeria = new frmAttachmentGallery(id))
                {
                    galeria.Show();
                    // What the Add button does with a chosen JPG file.
                    typeof(frmAttachmentGallery).GetMethod("AddNewImage", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null)
                        .Invoke(galeria, new object[] { plik });
                }
                Assert.Equal(1, Program.protokol.Zasoby.ZalacznikiCount(id));

                using (frmAttachmentGallery galeria = new frmAttachmentGallery(id))
                {
                    galeria.Show();
                    Assert.Single(ViewsTestProtocol.Field<Control>(galeria, "additionPanelList").Controls);
                    Assert.NotNull(ViewsTestProtocol.Field<PictureBox>(galeria, "pictureBox1").Image);

                    p.Answer = DialogResult.Yes;
                    ViewsTestProtocol.Field<KryptonButton>(galeria, "buttonDelete").PerformClick();
                    Assert.Empty(ViewsTestProtocol.Field<Control>(galeria, "additionPanelList").Controls);
                }
                Assert.Equal(0, Program.protokol.Zasoby.ZalacznikiCount(id));
            }
        }
    }
}
