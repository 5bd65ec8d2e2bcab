using Xunit;

namespace EvvoZa.Tests
{
    // Measured values are typed and printed with unit prefixes (BraroraUnit): the print of a
    // table converts each stored value to its column's prefix.
    public class PrintUnitTests
    {
        [Fact]
        public void ValuesWithPrefixAndUnitParseToTheDefaultUnit()
        {
            decimal v;
            Assert.True(BraroraUnit.ParseToDefaultUnit("12,5 mA", out v));
            Assert.Equal(0.0125m, v);
            Assert.True(BraroraUnit.ParseToDefaultUnit("2kΩ", out v));
            Assert.Equal(2000m, v);
            // "m" alone is the metre, not milli.
            Assert.True(BraroraUnit.ParseToDefaultUnit("3 m", out v));
            Assert.Equal(3m, v);
            Assert.True(BraroraUnit.ParseToDefaultUnit("3 mm", out v));
            Assert.Equal(0.003m, v);
            Assert.False(BraroraUnit.ParseToDefaultUnit("abc", out v));
        }

        [Fact]
        public void BareNumberIsNoValueWithUnit()
        {
            decimal d;
            EnumUnit u;
            EnumPrefix p;
            Assert.False(BraroraUnit.TryParse("7", out d, out u, out p));
            Assert.True(BraroraUnit.TryParse("7 MΩ", out d, out u, out p));
            Assert.Equal(EnumPrefix.M, p);
            Assert.Equal(EnumUnit.Ω, u);
        }

        [Fact]
        public void ConvertsBetweenPrefixesAndRoundsToTheColumnFormat()
        {
            Assert.Equal(1234.5m, BraroraUnit.ConvertFromTo(1.2345m, EnumPrefix.NaN, EnumPrefix.m, "0.0"));
            Assert.Equal(0.5m, BraroraUnit.ConvertFromTo(500m, EnumPrefix.NaN, EnumPrefix.k));
            Assert.Equal("IV", BraroRaTools.ToRomaValueString(4));
            Assert.Equal("MCMXCIX", BraroRaTools.ToRomaValueString(1999));
        }
    }
}
