using System;
using System.IO;
using System.Windows.Forms;
using EvvoZa.Pomocnicze;
using Xunit;

namespace EvvoZa.Tests
{
    // The interface texts come from Data\<LANG>\lang.xml through Lang (the base of myLang3).
    public class LangTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "evvoza-lang-" + Guid.NewGuid().ToString("N"));

        private string WriteLangFile(string lang, string xml)
        {
            string dir = Path.Combine(folder, lang);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "lang.xml");
            File.WriteAllText(file, xml);
            return file;
        }

        public void Dispose()
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ReadsTextsAndFallsBackToTheDefault()
        {
            Lang lang = new Lang(WriteLangFile("EN",
                "<Settings><mainForm><buttonSave value=\"Save\" hint=\"Saves the protocol\" /></mainForm></Settings>"), "Settings");

            Assert.Equal("EN", lang.WczytajJezyk());
            Assert.Equal("Save", lang.ReadString("mainForm", "buttonSave", "x"));
            Assert.Equal("Saves the protocol", lang.ReadStringFromValue("mainForm", "buttonSave", "hint", "x"));
            Assert.Equal("missingKey", lang.ReadString("mainForm", "missingKey", "missingKey"));
            Assert.Equal("def", lang.ReadString("noSection", "buttonSave", "def"));
        }

        [Fact]
        public void MissingFileGivesTheDefaults()
        {
            Lang lang = new Lang(Path.Combine(folder, "XX", "lang.xml"), "Settings");

            Assert.Equal("def", lang.ReadString("mainForm", "buttonSave", "def"));
        }

        [Fact]
        public void TranslatesNamedControlsOfAContainerAndTheFormTitle()
        {
            Lang lang = new Lang(WriteLangFile("PL",
                "<Settings><frmTest><Text value=\"Okno\" /><label1 value=\"Etykieta\" /><button1 value=\"Przycisk\" /></frmTest></Settings>"), "Settings");
            using (Form form = new Form { Name = "frmTest", Text = "frmTest" })
            {
                Panel panel = new Panel { Name = "panel1" };
                Label label = new Label { Name = "label1", Text = "label1" };
                Button button = new Button { Name = "button1", Text = "button1" };
                Label other = new Label { Name = "other", Text = "other" };
                panel.Controls.Add(button);
                form.Controls.Add(label);
                form.Controls.Add(panel);
                form.Controls.Add(other);

                lang.WczytajAutoDlaKontenera(form.Controls, true, form.Name);

                Assert.Equal("Okno", form.Text);
                Assert.Equal("Etykieta", label.Text);
                Assert.Equal("Przycisk", button.Text);
                Assert.Equal("other", other.Text);
            }
        }

        [Fact]
        public void UserControlTextsLeaveTheFormTitle()
        {
            Lang lang = new Lang(WriteLangFile("PL",
                "<Settings><ctrl><Text value=\"Okno\" /></ctrl></Settings>"), "Settings");
            using (Form form = new Form { Name = "ctrl", Text = "title" })
            {
                lang.WczytajAutoDlaKontenera(form.Controls, false, "ctrl");

                Assert.Equal("title", form.Text);
            }
        }

        [Fact]
        public void SectionItemsAreReadInFileOrderWithTheirAttributes()
        {
            Lang lang = new Lang(WriteLangFile("PL",
                "<Settings><Tab><a value=\"1\" description=\"d\" /><b value=\"2\" /></Tab></Settings>"), "Settings");

            Assert.Equal(2, lang.langfile.GetSectionItemsCount("Tab"));
            Assert.Equal("b", lang.langfile.ReadeNameField("Tab", 1));
            Assert.Equal("d", lang.langfile.ReadeAllValues("Tab", 0)["description"]);
            Assert.Null(lang.langfile.ReadeAllValues("Tab", 2));
            Assert.Equal(new[] { "1", "2" }, lang.langfile.ReadeSectionValues("Tab").ToArray());
        }
    }
}
