/*
 * Tests ImageEngineHelper's generic package builders, which turn a receiver card's calibration
 * coefficients and color gamut into either PackageRequest or PDLayer.Bin.Block items. The card
 * built by Card holds one coefficient set for the selected mode and frequency. Each test asks for
 * one output type and checks addresses, payloads and timing. The gamut builder is also tested on
 * its own, both with no coefficient list and with a list.
 */
using System.Collections.Generic;
using System.Linq;
using ChipCommon.Factory;
using ChipCommon.Model;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Xunit;

namespace ChipCommon.Tests
{
    public class ImageEngineHelperTests
    {
        /// <summary>
        /// One-byte payloads that differ per channel, so each expected package can be matched to
        /// the array it carries.
        /// </summary>
        private static readonly byte[] R = { 1 }, G = { 2 }, B = { 3 }, V = { 4 };

        /// <summary>
        /// Builds a card whose selected mode (index 1, "Night") has one 60 Hz coefficient set while
        /// "Normal" has none; passing null for the gamut also clears IsHaveColorGamut.
        /// </summary>
        private static ReceiverCard Card(byte[] colorManageData)
        {
            var coef = new PreciseGrayscaleCoef
            {
                FixedValue = 60,
                RGrayCoefData = R,
                GGrayCoefData = G,
                BGrayCoefData = B,
                Magnitude = V,
                ColorManageData = colorManageData,
                IsHaveColorGamut = colorManageData != null,
            };
            return new ReceiverCard
            {
                Modes = new List<string> { "Normal", "Night" },
                SelectChipModelIndex = 1,
                MutiModeCalibrationInfo = new MutiModeCalibrationInfo
                {
                    PreciseGrayscaleCoefsList = new List<OneMutiModePreciseGrayscaleCoef>
                    {
                        new OneMutiModePreciseGrayscaleCoef { ModeName = "Normal", PreciseGrayscaleCoefsList = new List<PreciseGrayscaleCoef>() },
                        new OneMutiModePreciseGrayscaleCoef { ModeName = "Night", PreciseGrayscaleCoefsList = new List<PreciseGrayscaleCoef> { coef } },
                    }
                }
            };
        }

        /// <summary>
        /// Matches the coefficient set's FixedValue of 60, so that set is selected.
        /// </summary>
        private static readonly AddFrequencyModel Sixty = new AddFrequencyModel { FixedValue = 60 };

        [Fact]
        public void PackageRequestsCarryTheSelectedModesCoefficientsThenTheGamut()
        {
            var packages = ImageEngineHelper.GetImageEnginePackage<PackageRequest>(Card(new byte[] { 0, 0, 7, 8 }), Sixty);

            Assert.Equal(new uint[] { 76, 77, 78, 160, 55 }, packages.Select(p => p.TagAddr));
            Assert.Equal(new[] { R, G, B, V }, packages.Take(4).Select(p => p.DataFour));
            // The fourth package is the V data, which uses this offset while the three gray arrays
            // go to their own tag addresses.
            Assert.Equal(474, packages[3].Offset);
            // The gamut's first two bytes come back as 5 and the rest pass through, so 0,0,7,8
            // becomes 5,5,7,8.
            Assert.Equal(new byte[] { 5, 5, 7, 8 }, packages[4].DataFour);
            Assert.Equal(768, packages[4].Offset);
            Assert.Equal(1000, packages[4].SleepTime);
        }

        [Fact]
        public void BlocksGoToTheCoefficientAddressesAndSkipAMissingGamut()
        {
            // With no gamut only the four coefficient blocks are produced, each sleeping 50, while
            // the request form's gamut package sleeps 1000.
            var blocks = ImageEngineHelper.GetImageEnginePackage<PDLayer.Bin.Block>(Card(null), Sixty);

            Assert.Equal(new uint[] { 0x21000000, 0x22000000, 0x23000000, 0x020001DA }, blocks.Select(b => b.Address));
            Assert.Equal(new[] { R, G, B, V }, blocks.Select(b => b.Data));
            Assert.All(blocks, b => Assert.Equal(50, b.SleepTime));
        }

        [Fact]
        public void NoPackagesWithoutACoefficientSet()
        {
            // Each case misses the set: a bare card has no calibration info, 50 Hz does not match
            // 60, and index 0 selects "Normal", whose list is empty.
            Assert.Null(ImageEngineHelper.GetImageEnginePackage<PackageRequest>(new ReceiverCard(), Sixty));
            Assert.Null(ImageEngineHelper.GetImageEnginePackage<PackageRequest>(Card(null), new AddFrequencyModel { FixedValue = 50 }));
            var dayMode = Card(null);
            dayMode.SelectChipModelIndex = 0;
            Assert.Null(ImageEngineHelper.GetImageEnginePackage<PackageRequest>(dayMode, Sixty));
        }

        [Fact]
        public void GetColorGamutPackageListSendsTheFirstGamutOrTheDefault()
        {
            // With no list the default gamut is sent: 256 bytes of 0xFF with byte 1 set to 5.
            var request = Assert.Single(ImageEngineHelper.GetColorGamutPackageList<PackageRequest>(null));
            var expected = Enumerable.Repeat((byte)0xFF, 256).ToArray();
            expected[1] = 0x05;
            Assert.Equal(expected, request.DataFour);
            Assert.Equal(55u, request.TagAddr);
            Assert.Equal(768, request.Offset);
            Assert.Equal(2000, request.Timeout);
            Assert.Equal(100, request.AfterTimeout);

            // The first entry lacks IsHaveColorGamut and is skipped, so the second entry's data is
            // used.
            var coefs = new List<PreciseGrayscaleCoef>
            {
                new PreciseGrayscaleCoef { ColorManageData = new byte[] { 1, 1 } },
                new PreciseGrayscaleCoef { IsHaveColorGamut = true, ColorManageData = new byte[] { 0, 0, 9 } },
            };
            var blocks = ImageEngineHelper.GetColorGamutPackageList<PDLayer.Bin.Block>(coefs);
            // The block form adds a second one-byte block after the gamut, and that block carries
            // the timeouts.
            Assert.Equal(new uint[] { 0x12000000, 0x01000011 }, blocks.Select(b => b.Address));
            Assert.Equal(new byte[] { 5, 5, 9 }, blocks[0].Data);
            Assert.Equal(new byte[] { 0x0D }, blocks[1].Data);
            Assert.Equal(2000, blocks[1].Timeout);
            Assert.Equal(100, blocks[1].AfterTimeout);
        }
    }
}
