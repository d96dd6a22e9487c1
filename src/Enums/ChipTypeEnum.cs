using System.ComponentModel;

namespace ChipCommon.Enums
{
    /// <summary>
    /// 型号类型
    /// </summary>
    public enum ChipTypeEnum :byte
    {
        /// <summary>
        /// 未知
        /// </summary>
        [Description("Module_unknown_Str")]
        Unknown = 0,

        /// <summary>
        /// 驱动芯片
        /// </summary>
        [Description("Lib_driverChip")]
        DriverChip = 1,

        /// <summary>
        /// 译码芯片
        /// </summary>
        [Description("Lib_decodingChip")]
        DecodingChip = 2
       
    }
}
