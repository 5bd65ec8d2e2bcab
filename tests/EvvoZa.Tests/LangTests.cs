using System;
using System.IO;
using EvvoZa.Pomocnicze;
using Xunit;

namespace EvvoZa.Tests
{
    // The interface texts come from Data\<LANG>\lang.xml through Lang (the base of myLang3).
    public class LangTests
    {
        // langSource.PathToLangXML falls back to the PL file without checking that it exists.
        [Fact]
        public void MissingFileGivesTheDefaults()
        {
            Lang lang = new Lang(Path.Combine(Path.GetTempPath(), "evvoza-lang-" + Guid.NewGuid().ToString("N"), "XX", "lang.xml"), "Settings");

            Assert.Equal("def", lang.ReadString("mainForm", "buttonSave", "def"));
        }
    }
}
