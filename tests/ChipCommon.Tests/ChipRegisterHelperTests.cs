/*
 * Checks how ChipRegisterHelper packs register colours into bytes and wraps them in the packet
 * type of the selected connection. Over LAN that is a PackageRequestV4 with a tag and an offset;
 * over USB or the air it is a PackageRequestV3 with a scanboard address. Select writes the
 * process-wide SelectedEquipmentManager, and the value stays after a test ends. Every test
 * therefore selects its mode before building packets. The class shares the "Host state" collection
 * so it never runs alongside other tests that touch this state.
 */
using System.Collections.Generic;
using ChipCommon.Helper;
using ChipCommon.Model;
using FourthGenProtocolLib;
using SI.ControllerMode;
using SI.ControllerMode.Equipment;
using ThirdGenProtocolLib;
using Xunit;

namespace ChipCommon.Tests
{
    [Collection("Host state")]
    public class ChipRegisterHelperTests
    {
        /// <summary>
        /// These are the expected bytes of Pair: four little-endian 16-bit words per register, R,
        /// G, B and R again. So 0x1234 appears as 34 12 twice, and G 0xABCD5678 keeps only 78 56.
        /// </summary>
        private static readonly byte[] PackedPair =
        {
            0x34, 0x12, 0x78, 0x56, 0x01, 0x00, 0x34, 0x12,
            0xFF, 0x00, 0x00, 0x01, 0x02, 0x00, 0xFF, 0x00,
        };

        private static List<Register> Pair()
        {
            return new List<Register>
            {
                new Register { R = 0x1234, G = 0xABCD5678, B = 0x0001 },
                new Register { R = 0x00FF, G = 0x0100, B = 0x0002 },
            };
        }

        private static void Select(EquipmentConnectionMode mode)
        {
            SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = mode;
        }

        [Fact]
        public void GetSpecialGroupPackageWritesTheDefaultTargetOfTheConnection()
        {
            Select(EquipmentConnectionMode.EquipmentOverLan);
            var lan = Assert.IsType<PackageRequestV4>(ChipRegisterHelper.GetSpecialGroupPackage(Pair()));
            // With no target given, LAN writes the default tag 0x1C.
            Assert.Equal(0x1Cu, lan.TagAddr);
            Assert.Equal(PackedPair, lan.DataFour);

            // Over the air is packed like USB: only LAN yields a PackageRequestV4, and both other
            // modes use the default address 0x1B000000.
            foreach (var mode in new[] { EquipmentConnectionMode.EquipmentOverUsb, EquipmentConnectionMode.EquipmentOverTheAir })
            {
                Select(mode);
                var usb = Assert.IsType<PackageRequestV3>(ChipRegisterHelper.GetSpecialGroupPackage(Pair()));
                Assert.Equal(0x1B000000u, usb.ScanboardAddr);
                Assert.Equal(PackedPair, usb.DataThree);
            }
        }

        [Fact]
        public void TargetedOverloadsUseTagAndOffsetOverLanAndTheAddressOverUsb()
        {
            var raw = new byte[] { 9, 8, 7 };
            var one = new Register { R = 0x0102, G = 0x0304, B = 0x0506 };

            Select(EquipmentConnectionMode.EquipmentOverLan);
            // Over LAN the address argument is ignored, and the tag and offset go into the packet.
            var list = Assert.IsType<PackageRequestV4>(ChipRegisterHelper.GetSpecialGroupPackage(Pair(), 0x20000000u, 0x30u, 16));
            Assert.Equal(0x30u, list.TagAddr);
            Assert.Equal(16, list.Offset);
            Assert.Equal(PackedPair, list.DataFour);
            var range = Assert.IsType<PackageRequestV4>(ChipRegisterHelper.GetSpecialGroupPackage(Pair(), 1, 2, 0x20000000u, 0x31u, 8));
            Assert.Equal(0x31u, range.TagAddr);
            Assert.Equal(8, range.Offset);
            // The range 1..2 packs only the second register and leaves the first eight bytes zero.
            // Its fourth word is zero rather than a copy of R.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 0xFF, 0x00, 0x00, 0x01, 0x02, 0x00, 0, 0 }, range.DataFour);
            // The byte overload keeps the caller's array rather than copying it.
            Assert.Same(raw, Assert.IsType<PackageRequestV4>(ChipRegisterHelper.GetSpecialGroupPackage(raw, 0x20000000u, 0x32u, 4)).DataFour);
            var single = Assert.IsType<PackageRequestV4>(ChipRegisterHelper.GetSpecialGroupPackage(one, 0x20000000u, 0x33u, 2));
            // One register gives 8 bytes: 0x0102, 0x0304 and 0x0506, low byte first, then a zero
            // word.
            Assert.Equal(new byte[] { 0x02, 0x01, 0x04, 0x03, 0x06, 0x05, 0, 0 }, single.DataFour);
            Assert.Equal(0x33u, single.TagAddr);

            Select(EquipmentConnectionMode.EquipmentOverUsb);
            Assert.Equal(0x20000000u, Assert.IsType<PackageRequestV3>(ChipRegisterHelper.GetSpecialGroupPackage(Pair(), 0x20000000u, 0x30u, 16)).ScanboardAddr);
            // Start 2 after end 1 makes the range packer return null, yet the packet is still
            // built, with null data.
            var badRange = Assert.IsType<PackageRequestV3>(ChipRegisterHelper.GetSpecialGroupPackage(Pair(), 2, 1, 0x20000100u, 0x31u, 8));
            Assert.Equal(0x20000100u, badRange.ScanboardAddr);
            Assert.Null(badRange.DataThree);
            Assert.Same(raw, Assert.IsType<PackageRequestV3>(ChipRegisterHelper.GetSpecialGroupPackage(raw, 0x20000200u, 0x32u, 4)).DataThree);
            Assert.Equal(0x20000300u, Assert.IsType<PackageRequestV3>(ChipRegisterHelper.GetSpecialGroupPackage(one, 0x20000300u, 0x33u, 2)).ScanboardAddr);
        }

        [Fact]
        public void GetFramChageSwitchesTheFrameAndWaits()
        {
            Select(EquipmentConnectionMode.EquipmentOverLan);
            var lan = Assert.IsType<PackageRequestV4>(ChipRegisterHelper.GetFramChage());
            // Over LAN the frame switch uses the FrameChange tag, offset -1, a single zero byte
            // and a sleep of 1200.
            Assert.Equal((uint)ETagOfXpointWriteData.FrameChange, lan.TagAddr);
            Assert.Equal(-1, lan.Offset);
            Assert.Equal(1200, lan.SleepTime);
            Assert.Equal(new byte[1], lan.DataFour);

            Select(EquipmentConnectionMode.EquipmentOverUsb);
            var usb = Assert.IsType<PackageRequestV3>(ChipRegisterHelper.GetFramChage());
            // Over USB the FrameChange_Light value goes into the scanboard address instead.
            Assert.Equal((uint)ETagOfXpointWriteData.FrameChange_Light, usb.ScanboardAddr);
            Assert.Equal(1200, usb.SleepTime);
        }

        [Fact]
        public void BytePackersKeepTheLow16BitsOfEachColour()
        {
            Assert.Equal(PackedPair, ChipRegisterHelper.GetSpecialGroupBytes(Pair()));
            // An empty list packs to an empty array, not null.
            Assert.Empty(ChipRegisterHelper.GetSpecialGroupBytes(new List<Register>()));
            // The six-register variant drops the repeated R, giving 6 bytes per register.
            Assert.Equal(new byte[] { 0x34, 0x12, 0x78, 0x56, 0x01, 0x00, 0xFF, 0x00, 0x00, 0x01, 0x02, 0x00 },
                ChipRegisterHelper.GetSpecialGroupBytesOfSixRegister(Pair()));
        }

        [Fact]
        public void RangePackerRejectsBadBounds()
        {
            // A range must keep 0 ≤ start ≤ end ≤ count, with end exclusive. A start of -1, an end
            // of 3 for two registers, or a start above the end each give null.
            Assert.Null(ChipRegisterHelper.GetSpecialGroupBytes(Pair(), -1, 1));
            Assert.Null(ChipRegisterHelper.GetSpecialGroupBytes(Pair(), 0, 3));
            Assert.Null(ChipRegisterHelper.GetSpecialGroupBytes(Pair(), 2, 1));
            // An empty range still gives a zeroed buffer of the full 16 bytes for two registers.
            Assert.Equal(new byte[16], ChipRegisterHelper.GetSpecialGroupBytes(Pair(), 1, 1));
            // Range 0..2 covers both registers, each packed as R, G and B plus a zero word.
            Assert.Equal(new byte[] { 0x34, 0x12, 0x78, 0x56, 0x01, 0x00, 0, 0, 0xFF, 0x00, 0x00, 0x01, 0x02, 0x00, 0, 0 },
                ChipRegisterHelper.GetSpecialGroupBytes(Pair(), 0, 2));
        }

        [Fact]
        public void GetPackageThirdPutsTheTagInTheScanboardAddress()
        {
            var data = new byte[] { 1 };
            // The arguments map in order to data, address, sleep, timeout, after-timeout and board
            // index, and the array is kept, not copied.
            var package = SendPackageHelper.GetPackageThird(data, 0x1B000000u, 10, 2000, 100, 3);
            Assert.Same(data, package.DataThree);
            Assert.Equal(0x1B000000u, package.ScanboardAddr);
            Assert.Equal(10, package.SleepTime);
            Assert.Equal(2000, package.Timeout);
            Assert.Equal(100, package.AfterTimeout);
            Assert.Equal(3, package.ScanBoardIndex);
        }
    }
}
