/*
 * Tests drive the attachment gallery of the first object in the protocol tree through its buttons
 * and non-public methods, then check what the protocol's resource store and attachment data hold.
 * Each test opens a ViewsTestProtocol on the shared fixture. That sets up the main window, a fresh
 * protocol file and a timer that answers message boxes with p.Answer, and disposing it closes the
 * protocol. Pictures are written next to the protocol file under the same unique base name. Window
 * fields are reached by their names through ViewsTestProtocol.Field, so renaming a designer field
 * breaks these tests only at run time. Reopening the gallery between steps checks what was stored,
 * not just what the open window shows.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.KontrolkiGlowne;
using Xunit;

namespace EvvoZa.Tests
{
    // The gallery of an object's pictures (frmAttachmentGallery).
    public class ViewsGalleryTests : IClassFixture<StartFixture>
    {
        /// <summary>
        /// The shared fixture, handed on to each ViewsTestProtocol so its files go into the
        /// fixture's folder.
        /// </summary>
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
                // The first child of the tree root, node 0, taken as the object whose pictures are
                // tested.
                int id = ((ProtocolClassTree.TreeObject)Program.protokol.ObiectTree.GetNodsChildFor(0)[0].Tag).TREk_1_ID;
                // The protocol's path with its extension replaced, so the picture gets the same
                // unique name as the protocol file.
                string plik = Path.ChangeExtension(p.File, ".jpg");
                string png = Path.ChangeExtension(p.File, ".png");
                // One orange 400×300 image is saved in both formats: the JPG goes through the
                // direct call, the PNG through the file dialog.
                using (Bitmap obraz = new Bitmap(400, 300))
                {
                    using (Graphics g = Graphics.FromImage(obraz))
                        g.Clear(Color.Orange);
                    obraz.Save(plik, ImageFormat.Jpeg);
                    obraz.Save(png, ImageFormat.Png);
                }

                using (frmAttachmentGallery galeria = new frmAttachmentGallery(id))
                {
                    // Shown first so the form's Load code runs and its controls get handles before
                    // anything is invoked on them.
                    galeria.Show();
                    // What the Add button does with a chosen JPG file.
                    typeof(frmAttachmentGallery).GetMethod("AddNewImage", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null)
                        .Invoke(galeria, new object[] { plik });
                    // The Add button with a PNG file chosen in (Mono's) file dialog.
                    OpenFileDialog dialog = ViewsTestProtocol.Field<OpenFileDialog>(galeria, "openFileDialog1");
                    // The user goes to the folder of the file (a new user's Desktop, where Mono's dialog starts, may be missing).
                    dialog.InitialDirectory = Path.GetDirectoryName(png);
                    // The timer ticks on the UI thread inside the dialog's modal message loop, so
                    // its handler can operate the dialog while PerformClick below is still
                    // blocked.
                    using (Timer wybor = new Timer { Interval = 100 })
                    {
                        // Mono's dialog makes thumbnails of the folder's pictures on a thread of its own and
                        // hangs when Open comes before they are done: the user clicks a second after it shows.
                        int widoczny = 0;
                        wybor.Tick += (s, e) =>
                        {
                            // Ticks are counted only while the dialog's form is visible; ten ticks
                            // of 100 ms give about the one second before Open.
                            if (!ViewsTestProtocol.Field<Form>(dialog, "form").Visible || ++widoczny < 10) return;
                            wybor.Stop();
                            // The full path in the name box selects the file whatever folder the
                            // dialog is showing.
                            ViewsTestProtocol.Field<ComboBox>(dialog, "fileNameComboBox").Text = png;
                            ViewsTestProtocol.Field<Button>(dialog, "openSaveButton").PerformClick();
                        };
                        wybor.Start();
                        // Returns only after the dialog is closed by the timer's click on Open,
                        // after which the gallery adds the PNG.
                        ViewsTestProtocol.Field<KryptonButton>(galeria, "buttonAdd").PerformClick();
                    }
                }
                // Checked after the gallery is disposed: both the JPG and the PNG are stored for
                // the object.
                Assert.Equal(2, Program.protokol.Zasoby.ZalacznikiCount(id));

                using (frmAttachmentGallery galeria = new frmAttachmentGallery(id))
                {
                    galeria.Show();
                    // A fresh gallery lists one entry per stored picture and shows one of them in
                    // the picture box.
                    Assert.Equal(2, ViewsTestProtocol.Field<Control>(galeria, "additionPanelList").Controls.Count);
                    Assert.NotNull(ViewsTestProtocol.Field<PictureBox>(galeria, "pictureBox1").Image);

                    // The confirmation the delete asks for is answered Yes by the fixture's timer.
                    p.Answer = DialogResult.Yes;
                    ViewsTestProtocol.Field<KryptonButton>(galeria, "buttonDelete").PerformClick();
                    // The list shrinks to one entry right away, in the same open window.
                    Assert.Single(ViewsTestProtocol.Field<Control>(galeria, "additionPanelList").Controls);
                }
                // The deletion is in the store too, not only in the list.
                Assert.Equal(1, Program.protokol.Zasoby.ZalacznikiCount(id));
            }
        }

        [Fact]
        public void MovedPictureKeepsItsPlaceWhenAnotherIsAdded()
        {
            using (ViewsTestProtocol p = new ViewsTestProtocol(fixture))
            {
                int id = ((ProtocolClassTree.TreeObject)Program.protokol.ObiectTree.GetNodsChildFor(0)[0].Tag).TREk_1_ID;
                // AddNewImage(string) is non-public; it is looked up once and reused for all three
                // files.
                MethodInfo dodaj = typeof(frmAttachmentGallery).GetMethod("AddNewImage", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null);
                // ChangeExtension with "a.jpg" gives names like "<guid>.a.jpg", three distinct
                // files beside the protocol.
                string[] pliki = new[] { "a", "b", "c" }.Select(n => Path.ChangeExtension(p.File, n + ".jpg")).ToArray();
                foreach (string plik in pliki)
                {
                    // Blank images are enough: only the order of the pictures is checked.
                    using (Bitmap obraz = new Bitmap(400, 300))
                        obraz.Save(plik, ImageFormat.Jpeg);
                }

                // The first window stores a and then b, so a comes first.
                using (frmAttachmentGallery galeria = new frmAttachmentGallery(id))
                {
                    galeria.Show();
                    dodaj.Invoke(galeria, new object[] { pliki[0] });
                    dodaj.Invoke(galeria, new object[] { pliki[1] });
                    // Closed as the user would close it, before the using block disposes it.
                    galeria.Close();
                }
                using (frmAttachmentGallery galeria = new frmAttachmentGallery(id))
                {
                    // A reopened gallery lists the pictures in their stored order, so index 1 is
                    // b.
                    galeria.Show();
                    // The user picks the second picture and moves it back, then adds another one.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(ViewsTestProtocol.Field<Control>(galeria, "additionPanelList").Controls[1], new object[] { System.EventArgs.Empty });
                    // After the second entry is selected through its protected OnClick, Move Back
                    // must put b before a, as the final assertion expects.
                    ViewsTestProtocol.Field<KryptonButton>(galeria, "buttonMoveBack").PerformClick();
                    // Adding c after the move must leave the moved order in place.
                    dodaj.Invoke(galeria, new object[] { pliki[2] });
                    // The non-public LoadGallery rebuilds the list from the store, as a fresh
                    // window would.
                    typeof(frmAttachmentGallery).GetMethod("LoadGallery", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(galeria, null);
                    galeria.Close();
                }
                var nazwy = Program.protokol.Zasoby.GetZalacznikiForObiekt(id, false, true).Select(z => z.name).ToList();
                // Passes for an order such as b, a, c: b's index is lower than a's.
                Assert.True(nazwy.IndexOf(pliki[1]) < nazwy.IndexOf(pliki[0]));
            }
        }

        [Fact]
        public void AttachmentNameIsAddedAndKept()
        {
            using (ViewsTestProtocol p = new ViewsTestProtocol(fixture))
            {
                int id = ((ProtocolClassTree.TreeObject)Program.protokol.ObiectTree.GetNodsChildFor(0)[0].Tag).TREk_1_ID;
                using (frmAttachmentGallery galeria = new frmAttachmentGallery(id))
                {
                    galeria.Show();
                    // Switches to the attachment-name page; DoEvents lets the page's controls be
                    // created before its button is used.
                    ViewsTestProtocol.Field<KryptonNavigator>(galeria, "kryptonNavigator1").SelectedPage = ViewsTestProtocol.Field<KryptonPage>(galeria, "pageAttachment");
                    Application.DoEvents();
                    // The user adds a name with the page's Add button, types it and closes the window.
                    ViewsTestProtocol.Field<KryptonButton>(galeria, "buttonAddAttachment").PerformClick();
                    // EditingControl exists only while a cell is being edited, so this relies on
                    // Add having started an edit on the new row.
                    ViewsTestProtocol.Field<KryptonDataGridView>(galeria, "dataGridViewAttachments").EditingControl.Text = "Schemat rozdzielnicy";
                    Application.DoEvents();
                    // The typed name is expected to be committed by closing the window; the next
                    // check reads protocol data, not the grid.
                    galeria.Close();
                }
                // Column 0 of each stored row is compared, and exactly one row with the typed name
                // must exist.
                Assert.Equal(new[] { "Schemat rozdzielnicy" }, Program.protokol.mainInformationData.AttachmentsGet().Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));

                using (frmAttachmentGallery galeria = new frmAttachmentGallery(id))
                {
                    galeria.Show();
                    ViewsTestProtocol.Field<KryptonNavigator>(galeria, "kryptonNavigator1").SelectedPage = ViewsTestProtocol.Field<KryptonPage>(galeria, "pageAttachment");
                    Application.DoEvents();
                    // The Delete key on the name asks first: No keeps it, Yes removes it for good.
                    KryptonDataGridView nazwy = ViewsTestProtocol.Field<KryptonDataGridView>(galeria, "dataGridViewAttachments");
                    // The Delete key is sent with column 1 of the first row as the current cell.
                    nazwy.CurrentCell = nazwy.Rows[0].Cells[1];
                    // No comes first, so the row count checked at the start of the second pass
                    // proves No kept the name.
                    foreach (DialogResult odpowiedz in new[] { DialogResult.No, DialogResult.Yes })
                    {
                        // The grid shows two rows while the one stored name is still there.
                        Assert.Equal(2, nazwy.RowCount);
                        p.Answer = odpowiedz;
                        // ProcessKeyEventArgs is protected; a key message for Keys.Delete built on
                        // the grid's own handle goes through it as a real key press would.
                        typeof(Control).GetMethod("ProcessKeyEventArgs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nazwy, new object[] { Message.Create(nazwy.Handle, 0x100, (System.IntPtr)Keys.Delete, System.IntPtr.Zero) });
                    }
                    galeria.Close();
                }
                // After Yes and closing, no name remains in the protocol's attachment data.
                Assert.Empty(Program.protokol.mainInformationData.AttachmentsGet().Rows);
            }
        }
    }
}
