using WelvaRio;
using Xunit;

namespace Universal.Tests
{
    public class UnitConversionTests
    {
        [Fact]
        public void UnitsOfOneFamilyConvertWithTheirScale()
        {
            Assert.True(Utilities.ConversionValid(CUnitType.min, CUnitType.s));
            Assert.Equal(90.0, Utilities.ConvertUnits(1.5, CUnitType.min, CUnitType.s), 9);
            Assert.Equal(2.5, Utilities.ConvertUnits(2500, CUnitType.Hz, CUnitType.kHz), 9);
            Assert.Equal(3.0, Utilities.ConvertUnits(3, CUnitType.Percent, CUnitType.Percent));
        }

        [Fact]
        public void UnitsOfOtherFamiliesDoNotConvert()
        {
            Assert.False(Utilities.ConversionValid(CUnitType.Percent, CUnitType.bpm));
            Assert.False(Utilities.ConversionValid(CUnitType.s, CUnitType.m));
            Assert.False(Utilities.ConversionValid(CUnitType.Time, CUnitType.d));
        }
    }
}
