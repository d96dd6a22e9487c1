using System.ComponentModel;

namespace ChipCommon.Enums
{
    /// <summary>
    /// 帧频显示类型
    /// </summary>
    public enum FrequencyEnum
    {

        /// <summary>
        /// 新增预设
        /// </summary>
        [Description("新增帧频预设")]
        Add = 0,
        /// <summary>
        ///编辑预设
        /// </summary>
        [Description("编辑帧频预设")]
        Edit =1,

        /// <summary>
        ///复制预设
        /// </summary>
        [Description("复制帧频预设")]
        Copy =2
    }

    /// <summary>
    /// 频率参数分组
    /// </summary>
    public enum FreqyencyGroupEnum
    {
        /// <summary>
        /// 全局参数
        /// </summary>
        [Description("全局参数")]
        Global = 0,

        /// <summary>
        /// 行译码
        /// </summary>
        [Description("行译码")]
        RowDecoding = 1,
        /// <summary>
        /// 性能参数
        /// </summary>
        [Description("性能参数")]
        PerformanceParam = 2,
        /// <summary>
        /// 译码参数
        /// </summary>
        [Description("译码参数")]
        DecodePerformanceParam = 3,
    }
}
