using System.ComponentModel;

namespace ChipCommon.Enums
{
    /// <summary>
    /// 芯片数据类型
    /// </summary>
    public enum DataTypeEnum
    {
        /// <summary>
        /// 接收卡参数
        /// </summary>
        [Description("接收卡参数")]
        ReceiveCardParam,

        /// <summary>
        /// 驱动寄存器
        /// </summary>
        [Description("驱动寄存器")]
        DriveRegister,

        /// <summary>
        /// 译码寄存器
        /// </summary>
        [Description("译码寄存器")]
        CodingRegister,
    }
}
