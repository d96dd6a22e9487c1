/*
 * Checks that ChipNameHelper turns each listed real chip name into its logical name and back
 * again, and that a name outside these pairs comes back unchanged.
 */
using ChipCommon.Helper;
using Xunit;

namespace ChipCommon.Tests
{
    public class ChipNameHelperTests
    {
        [Theory]
        [InlineData("Chip_ICN2065", "Chip_ICND2055")]
        [InlineData("Chip_ICND2055S", "Chip_ICND2165")]
        [InlineData("Chip_ICND1063", "Chip_ICND2263")]
        [InlineData("Chip_Zeus999A", "Chip_CFD977B")]
        [InlineData("Chip_Zeus666A", "Chip_CFD535A")]
        public void RealAndLogicalNamesMapBothWays(string realName, string logicalName)
        {
            Assert.Equal(logicalName, ChipNameHelper.ChipRealNameToLogicalName(realName));
            Assert.Equal(realName, ChipNameHelper.GetLogicalSameChipName(logicalName));
        }

        [Fact]
        public void OtherNamesStayAndMBI5264IsNotMappedBack()
        {
            // Chip_FM6864 maps to Chip_MBI5264, but the reverse lookup leaves Chip_MBI5264 as it
            // is, so this pair works only one way.
            Assert.Equal("Chip_MBI5264", ChipNameHelper.ChipRealNameToLogicalName("Chip_FM6864"));
            Assert.Equal("Chip_MBI5264", ChipNameHelper.GetLogicalSameChipName("Chip_MBI5264"));
            // A name in no pair, such as Chip_MBI5153, is returned unchanged by both methods.
            Assert.Equal("Chip_MBI5153", ChipNameHelper.ChipRealNameToLogicalName("Chip_MBI5153"));
            Assert.Equal("Chip_MBI5153", ChipNameHelper.GetLogicalSameChipName("Chip_MBI5153"));
        }
    }
}
