using Nova.DMLayer.Object;

namespace ChipCommon.Model
{
    /// <summary>
    /// 芯片配置文件
    /// </summary>
    public class ChipConfig
    {
        /// <summary>
        /// 芯片代码
        /// </summary>
        public int ChipCode { get; set; }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public string ChipName { get; set; }

        /// <summary>
        /// 显示芯片名称
        /// </summary>
        public string ChipDisplayName { get; set; }

        /// <summary>
        /// 是否启动
        /// </summary>
        public bool IsEnable { get; set; }

        /// <summary>
        /// The display name is what lists show; a null ChipDisplayName shows as an empty entry.
        /// </summary>
        public bool IsPWMChip { get; set; }
        public override string ToString()
        {
            return ChipDisplayName;
        }
    }
}
