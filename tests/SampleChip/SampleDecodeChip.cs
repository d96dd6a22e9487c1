/*
 * Minimal plugin package: the assembly-level Chip attribute describes the package, and ChipPlugin
 * marks SampleDecodeChip as its IDecodeChipCommon decoder.
 */
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Interfaces;

[assembly: Chip(ChipTypeEnum.DriverChip, ChipFactoryEnum.Macroblock, "Chip_MBI5153", "1.0.2", "Sample package", "2026-12-14")]

namespace SampleChip
{
    /// <summary>
    /// The package's plugin class.
    /// </summary>
    [ChipPlugin("Chip_MBI5153", "DecodeChip", true, "1.0.2", "Sample decoder")]
    public class SampleDecodeChip : IDecodeChipCommon
    {
        public ChipPluginAttribute ChipPlugin { get; set; }

        public int Gain { get; set; }

        /// <summary>
        /// Needs no setup, so the transfer state goes unused.
        /// </summary>
        public void InitParam(TransferState transferState)
        {
        }
    }
}
