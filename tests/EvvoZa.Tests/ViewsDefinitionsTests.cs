/*
 * Checks that the protocol definitions page writes the protocol's main information, on save and
 * when the user leaves the page. Edits go to the page's text boxes and check boxes, and the
 * assertions read the protocol's main information data or its setting keys. The picking windows
 * for inspector and meter are answered by timers that poll the open forms while the page's button
 * blocks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.KontrolkiGlowne;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Xunit;

namespace EvvoZa.Tests
{
    // The protocol definitions view writes the protocol's main information.
    public class ViewsDefinitionsTests : IClassFixture<StartFixture>
    {
        private readonly StartFixture fixture;

        public ViewsDefinitionsTests(StartFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void EditedDefinitionsAreWrittenToTheProtocol()
        {
            using (new ViewsTestProtocol(fixture))
            using (controlDefinicje definicje = new controlDefinicje())
            {
                // A new page starts unmodified; the three edits make it modified, and a successful
                // save clears the flag again.
                Assert.False(definicje.isModified);
                definicje.textBoxNumer.Text = "12/2026";
                definicje.textBoxWlasciciel.Text = "Jan Kowalski";
                definicje.checkBoxInstalacja2.Checked = true;
                Assert.True(definicje.isModified);

                Assert.True(definicje.ZapiszDane());

                Assert.Equal("12/2026", Program.protokol.mainInformationData.NumerProtokoluValue);
                Assert.Equal("Jan Kowalski", Program.protokol.mainInformationData.Wlasciciel);
                Assert.True(Program.protokol.mainInformationData.Instalacja2);
                Assert.False(definicje.isModified);
            }
        }

        private controlDefinicje Page(ViewsTestProtocol p)
        {
            // Setting the tree selection to DEFINITION and pumping messages makes the main form
            // show the definitions page as its child window.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = "DEFINITION";
            Application.DoEvents();
            return Assert.IsType<controlDefinicje>(p.Form.kontrolkaChild.oknoDziecka);
        }

        /// <summary>Clicks the page's button; the picking window it opens is answered by wybierz.</summary>
        private static void Pick<T>(controlDefinicje page, string button, Action<T> wybierz) where T : Form
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (okno == null) return;
                    timer.Stop();
                    wybierz(okno);
                };
                timer.Start();
                ((Button)page.Controls.Find(button, true).Single()).PerformClick();
            }
        }

        [Fact]
        public void DefinitionsInspectorAndMeterAreKeptWhenThePageIsLeftAndTheProtocolReopened()
        {
            using (ViewsTestProtocol p = ViewsTestProtocol.New(fixture))
            {
                Page(p).textBoxTytul.Text = "Hall A";
                // Moving to object 1 leaves the page; coming back to DEFINITION builds the page
                // again, and the title typed before is still there.
                Program.protokol.ObiectTree.CurrentTREk_1_ID = "1";
                Application.DoEvents();
                Assert.Equal("Hall A", Page(p).textBoxTytul.Text);

                // The measurers and meters database, as the program's start opens it.
                if (Program.bazaDanych.Zasoby == null)
                    Program.bazaDanych.Zasoby = new classUniwersalDataBase(DastawcyDanych.bazaDanychClass.DataPath);
                // A person added to the resources is the one the picking window's Select button
                // takes.
                Program.bazaDanych.Zasoby.DodajOsobe("Kowalski", "Jan", "", "SEP-7", "", null, DateTime.Today, null);
                Pick<frmPomiarowcy>(Page(p), "buttonDodajInspektora", f => ((Button)f.Controls.Find("buttonSelect", true).Single()).PerformClick());
                byte[] swiadectwo;
                // A 60 by 40 PNG stands as the meter's certificate image.
                using (Bitmap obraz = new Bitmap(60, 40))
                using (MemoryStream ms = new MemoryStream())
                {
                    obraz.Save(ms, ImageFormat.Png);
                    swiadectwo = ms.ToArray();
                }
                Program.bazaDanych.Zasoby.DodajMiernik("Sonel", "MPI-540", "SN-7", "", DateTime.Today.AddYears(1), swiadectwo);
                // The meters window has no Select button to click, so its private ribbon handler
                // is invoked directly.
                Pick<frmMierniki>(Page(p), "buttonDodajMiernik", f => typeof(frmMierniki).GetMethod("ribbonButtonSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, EventArgs.Empty }));

                // Yes answers the question asked when the protocol is closed, so the changes are
                // saved before the file is reopened.
                p.Answer = DialogResult.Yes;
                p.Form.ZamknijProtokol();
                Assert.True(p.Form.OtworzProtokol(p.File, FileLocationType.None));
                Assert.Equal("Hall A", Program.protokol.mainInformationData.TytulProtokolu);
                // After reopening, exactly one inspector and one meter are linked, which also
                // shows the pick added no duplicates.
                Assert.Equal("Kowalski", Program.protokol.mainInformationData.InstalatorzyGet().Rows.Cast<DataRow>().Single()["OSO_Nazwisko"]);
                Assert.Equal("SN-7", Program.protokol.mainInformationData.MiernikiGet().Rows.Cast<DataRow>().Single()["MIE_SerialNumber"]);
            }
        }

        [Fact]
        public void OnlyChangedValuesAreWritten()
        {
            using (new ViewsTestProtocol(fixture))
            using (controlDefinicje definicje = new controlDefinicje())
            {
                definicje.textBoxObiekt.Text = "Hall";
                Assert.True(definicje.ZapiszDane());

                // Only the changed Obiekt value gets a setting key; the untouched Pogoda gets
                // none.
                Assert.True(Program.protokol.SettingShortStringExistKey("ProtocolClassMainSettings.Obiekt", false));
                Assert.False(Program.protokol.SettingShortStringExistKey("ProtocolClassMainSettings.Pogoda", false));
            }
        }
    }
}
