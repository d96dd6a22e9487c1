// Stand-in for the host's device-model libraries (Nova.DMLayer and Nova.ProductPlatform): the
// receiver card, chip types and shared state that ChipCommon reads and writes.
using System.Collections.Generic;
using System.Reflection;
using Common.Public.Enums;
using Nova.DMLayer.Object.ScanBoard;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 芯片类型：名称为芯片名，值为芯片代码（本替代库自行编号）
    /// </summary>
    public enum ModuleChipType
    {
        Chip_ICND2055 = 1,
        Chip_ICN2065,
        Chip_ICND2055S,
        Chip_ICND2165,
        Chip_ICND1063,
        Chip_ICND2263,
        Chip_CFD977B,
        Chip_Zeus999A,
        Chip_CFD535A,
        Chip_Zeus666A,
        Chip_MBI5264,
        Chip_FM6864,
        Chip_MBI5354,
        Chip_MBI5759,
        Chip_MBI5754,
        Chip_MBI5251,
        Chip_MBI5153,
        Chip_SM16389,
        Chip_SM16259,
        Chip_SCL8081,
        Chip_ICN2053,
        Chip_DP3264,
        Chip_SCL8081B,
        Chip_XM11202G,
        Chip_MBI5051B,
        Chip_TBS3268,
        Chip_XM10480G,
        Chip_NT27002S
    }
}

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 帧频类型
    /// </summary>
    public enum FrequencyTypeEnum
    {
        Fixed,
        Range
    }

    /// <summary>
    /// 多模式校正信息
    /// </summary>
    public class MutiModeCalibrationInfo
    {
        public List<OneMutiModePreciseGrayscaleCoef> PreciseGrayscaleCoefsList { get; set; }
    }

    /// <summary>
    /// 一个模式的精细灰度系数
    /// </summary>
    public class OneMutiModePreciseGrayscaleCoef
    {
        public string ModeName { get; set; }

        public List<PreciseGrayscaleCoef> PreciseGrayscaleCoefsList { get; set; }
    }

    /// <summary>
    /// 一个帧频的精细灰度系数
    /// </summary>
    public class PreciseGrayscaleCoef
    {
        public float FixedValue { get; set; }

        public byte[] RGrayCoefData { get; set; }

        public byte[] GGrayCoefData { get; set; }

        public byte[] BGrayCoefData { get; set; }

        public byte[] Magnitude { get; set; }

        public byte[] ColorManageData { get; set; }

        public bool IsHaveColorGamut { get; set; }
    }
}

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 接收卡
    /// </summary>
    public class ReceiverCard
    {
        public string ChipVersion { get; set; }

        public FreVerionEnum? FreqVersion { get; set; }

        public bool? IsVsFreqMode { get; set; }

        /// <summary>
        /// 保存的芯片Json
        /// </summary>
        public List<string> ChipList { get; set; }

        public object Chip { get; set; }

        public List<string> Modes { get; set; }

        public int SelectChipModelIndex { get; set; }

        public MutiModeCalibrationInfo MutiModeCalibrationInfo { get; set; }
    }

    /// <summary>
    /// 扫描卡描述
    /// </summary>
    public class ScanCardIni
    {
        public List<Function> functions { get; set; }

        public List<ChipSupport> ChipSupports { get; set; }
    }

    /// <summary>
    /// 扫描卡功能位
    /// </summary>
    public class Function
    {
        public string Byte { get; set; }

        public int Bit { get; set; }

        public bool Enable { get; set; }
    }

    /// <summary>
    /// 扫描卡支持的芯片
    /// </summary>
    public class ChipSupport
    {
        public int ChipType { get; set; }

        /// <summary>
        /// 十六进制芯片代码
        /// </summary>
        public string ChipCode { get; set; }

        /// <summary>
        /// 场频版本名称到是否支持
        /// </summary>
        public Dictionary<string, bool> FieldFreqAdaps { get; set; }
    }
}

namespace Nova.DMLayer.Object.XxController
{
    /// <summary>
    /// 增益信息
    /// </summary>
    public class GainInfo
    {
    }
}

namespace Nova.ProductPlatform.Common.Helper
{
    /// <summary>
    /// 宿主共享的状态
    /// </summary>
    public class CommonConstValue
    {
        /// <summary>
        /// 已加载的芯片包，按文件路径
        /// </summary>
        public static Dictionary<string, Assembly> loadedAssemblies = new Dictionary<string, Assembly>();

        public static CommonConstValue Instance { get; } = new CommonConstValue();

        public ReceiverCard ReceiverCardInstance { get; } = new ReceiverCard();

        /// <summary>
        /// 之前持有的芯片
        /// </summary>
        public object IChip { get; set; }
    }
}

namespace Nova.PDLayer.Plugins.ChipCommon
{
    /// <summary>
    /// 位操作
    /// </summary>
    public class UIntOperation
    {
        /// <summary>
        /// value with bits startBit..endBit replaced by bits, the rest unchanged.
        /// </summary>
        public static uint SetBitsValue(uint value, byte startBit, byte endBit, ushort bits)
        {
            int width = endBit - startBit + 1;
            uint mask = (width >= 32 ? uint.MaxValue : (1u << width) - 1) << startBit;
            return (value & ~mask) | (((uint)bits << startBit) & mask);
        }
    }
}
