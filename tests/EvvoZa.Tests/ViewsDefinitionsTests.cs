using EvvoZa.KontrolkiGlowne;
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

        [Fact]
        public void OnlyChangedValuesAreWritten()
        {
            using (new ViewsTestProtocol(fixture))
            using (controlDefinicje definicje = new controlDefinicje())
            {
                definicje.textBoxObiekt.Text = "Hall";
                Assert.True(definicje.ZapiszDane());

                Assert.True(Program.protokol.SettingShortStringExistKey("ProtocolClassMainSettings.Obiekt", false));
                Assert.False(Program.protokol.SettingShortStringExistKey("ProtocolClassMainSettings.Pogoda", false));
            }
        }
    }
}
