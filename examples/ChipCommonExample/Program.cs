/*
 * Packs two registers into a LAN packet and prints its tag and bytes, then prints the name,
 * version, company and path of each chip package found.
 */
using System;
using System.Collections.Generic;
using ChipCommon.Factory;
using ChipCommon.Helper;
using ChipCommon.Model;
using FourthGenProtocolLib;
using SI.ControllerMode;
using SI.ControllerMode.Equipment;

namespace ChipCommonExample
{
    /// <summary>
    /// Packs a register group for a LAN controller and lists the chip packages under Resource/ChipLib.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // Set before packing: over LAN GetSpecialGroupPackage returns a PackageRequestV4,
            // which the cast below needs, while USB gives a PackageRequestV3.
            SelectedEquipmentManager.Instance.SelectedEquipmentConnectionMode = EquipmentConnectionMode.EquipmentOverLan;
            var registers = new List<Register>
            {
                new Register { Index = 0, R = 0x1234, G = 0x0056, B = 0x0078 },
                new Register { Index = 1, R = 0x00FF, G = 0x0100, B = 0x0001 },
            };
            // This prints tag 0x1C, and the first register packs as 34-12-56-00-78-00-34-12: R, G,
            // B, then R again, 16 bits each, low byte first.
            var package = (PackageRequestV4)ChipRegisterHelper.GetSpecialGroupPackage(registers);
            Console.WriteLine("Tag 0x{0:X2}: {1}", package.TagAddr, BitConverter.ToString(package.DataFour));

            foreach (var chip in ChipFactoryHelper.GetAllChipAssemblys())
            {
                Console.WriteLine("{0} {1} {2} {3}", chip.ChipName, chip.ChipVersion, chip.ChipCompany, chip.FullName);
            }
        }
    }
}
