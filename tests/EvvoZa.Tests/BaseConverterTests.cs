using reg_wspulne;
using Xunit;

namespace EvvoZa.Tests
{
    // The licence code turns key numbers between bases through BaseConverter.
    public class BaseConverterTests
    {
        [Fact]
        public void ConvertsBetweenBasesBothWays()
        {
            Assert.Equal("1F", BaseConverter.ToBase("31", 10, 16));
            Assert.Equal("31", BaseConverter.ToBase("1F", 16, 10));
            Assert.Equal("0", BaseConverter.FromBase10(0, 2));
        }

        [Fact]
        public void BaseOutsideRangeGivesEmptyOrZero()
        {
            Assert.Equal(0UL, BaseConverter.ToBase10("12", 40));
            Assert.Equal("", BaseConverter.FromBase10(12, 1));
        }
    }
}
