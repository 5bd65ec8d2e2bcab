/*
 * Tests the program options dialog and the welcome dialog by driving their private controls, which
 * are reached through ViewsTestProtocol.Field, much as a user would. Each check then reads the
 * user program settings back. Every test runs inside a ViewsTestProtocol scope built on the shared
 * fixture. Tests that change settings put them back in a finally block, so a failed assertion does
 * not carry a changed value into later tests.
 */
using System.Windows.Forms;
using BraroRa.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.KontrolkiGlowne.FirstStart;
using Xunit;

namespace EvvoZa.Tests
{
    // Program options (the label sizes page, which opens on its own) and the welcome dialog.
    public class ViewsOptionsTests : IClassFixture<StartFixture>
    {
        /// <summary>
        /// Created once by xUnit for the whole class through IClassFixture and handed to every
        /// ViewsTestProtocol scope.
        /// </summary>
        private readonly StartFixture fixture;

        public ViewsOptionsTests(StartFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Shows the form, asserts that OK is enabled, clicks it and expects DialogResult.OK.
        /// </summary>
        private static void PressOk(frmProgramOptions frm)
        {
            // A button is clicked only on a shown window, as the user sees it.
            frm.Show();
            KryptonButton ok = ViewsTestProtocol.Field<KryptonButton>(frm, "buttonOk");
            // A disabled OK means the form did not register the edit, so the test fails here
            // rather than at a later settings check.
            Assert.True(ok.Enabled);
            ok.PerformClick();
            Assert.Equal(DialogResult.OK, frm.DialogResult);
        }

        [Fact]
        public void ChangedLabelSizesAreKeptInTheUserSettings()
        {
            using (new ViewsTestProtocol(fixture, false))
            {
                var ustawienia = Program.bazaDanych.userProgramSetting;
                try
                {
                    using (frmProgramOptions frm = new frmProgramOptions(true))
                    {
                        // Opening the page changes nothing, so there is nothing to confirm yet.
                        Assert.False(ViewsTestProtocol.Field<KryptonButton>(frm, "buttonOk").Enabled);
                        // Setting Value directly counts as a change, which is what enables the OK
                        // button.
                        ViewsTestProtocol.Field<KryptonNumericUpDown>(frm, "numericWidth").Value = 52.5m;
                        PressOk(frm);
                    }
                    // The width is read back through wymiaryEtykietyClass built from the settings,
                    // so this checks what was stored, not what the form shows; 52.5 converts
                    // exactly between decimal and float.
                    Assert.Equal(52.5f, new ClassPrintControlkiTools.wymiaryEtykietyClass(ustawienia).widthEtykieta);

                    using (frmProgramOptions frm = new frmProgramOptions(true))
                    {
                        // A fresh dialog loads the stored width, which shows the value was kept
                        // after the first form closed.
                        Assert.Equal(52.5m, ViewsTestProtocol.Field<KryptonNumericUpDown>(frm, "numericWidth").Value);
                        // The menu item sets width, height and margin together; the asserts below
                        // expect 70, 36 and 4.5 whatever width was stored before.
                        ViewsTestProtocol.Field<KryptonContextMenuItem>(frm, "itemWzor2").PerformClick();
                        PressOk(frm);
                    }
                    ClassPrintControlkiTools.wymiaryEtykietyClass wymiary = new ClassPrintControlkiTools.wymiaryEtykietyClass(ustawienia);
                    Assert.Equal(70f, wymiary.widthEtykieta);
                    Assert.Equal(36f, wymiary.heightEtykieta);
                    Assert.Equal(4.5f, wymiary.marginesHeight);
                }
                finally
                {
                    // Restores the label settings and saves them, so the changed sizes do not
                    // reach later tests even if an assertion failed.
                    ustawienia.ustawieniaEtykiet.RestoreDefault(1);
                    ustawienia.ustawieniaEtykiet.Save();
                }
            }
        }

        [Fact]
        public void WelcomeDialogAsksForTheImportOnlyWhenTickedAndConfirmed()
        {
            using (new ViewsTestProtocol(fixture, false))
            using (frmFirstStart frm = new frmFirstStart())
            {
                // Ticking the box alone leaves ImportFromPE5 false; only the OK click turns it
                // true.
                ViewsTestProtocol.Field<KryptonCheckBox>(frm, "checkBoxImportFromPE5").Checked = true;
                Assert.False(frm.ImportFromPE5);
                frm.Show();
                ViewsTestProtocol.Field<KryptonButton>(frm, "buttonOK").PerformClick();
                Assert.True(frm.ImportFromPE5);
            }
        }

        // An autosave interval typed into its box (not set with the arrows) is what OK stores once the box is left.
        [Fact]
        public void TypedAutosaveIntervalIsStored()
        {
            using (new ViewsTestProtocol(fixture, false))
            {
                var ustawienia = Program.bazaDanych.userProgramSetting;
                var klucz = DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.AutoSaveInterval;
                try
                {
                    // Starts from 120, so a stored value of 1 can only come from the typed text.
                    ustawienia.SetValue(klucz, 120);
                    using (frmProgramOptions frm = new frmProgramOptions())
                    {
                        frm.Show();
                        KryptonNumericUpDown pole = ViewsTestProtocol.Field<KryptonNumericUpDown>(frm, "numericUpDownAutoSaveInterval");
                        // Typed, left, then corrected: each typed number counts once the box is left.
                        foreach (string wpisana in new[] { "7", "1" })
                        {
                            pole.Focus();
                            // Writes into the inner TextBox, as typing would, without touching
                            // Value; the numeric box parses the text only when focus leaves it.
                            foreach (Control c in pole.Controls) if (c is TextBox) c.Text = wpisana;
                            // Moving focus to Cancel makes the box leave focus, which commits the
                            // typed number.
                            ViewsTestProtocol.Field<KryptonButton>(frm, "buttonCancel").Focus();
                        }
                        PressOk(frm);
                    }
                    // Expects 1, the last number typed; the -1 fallback ensures that a missing key
                    // fails the check.
                    Assert.Equal(1, ustawienia.GetValue(klucz, -1));
                }
                finally
                {
                    // Puts -1 back for the key, whatever the test left there.
                    ustawienia.SetValue(klucz, -1);
                }
            }
        }
    }
}
