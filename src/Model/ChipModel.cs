using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;

namespace ChipCommon.Model
{
    /// <summary>
    /// Plain descriptive record with no change notification; edits after binding do not refresh the
    /// view.
    /// </summary>
    public class ChipModel
    {
        /// <summary>
        /// 芯片名称
        /// </summary>
        public string ChipName
        {
            get; set;
        }
        /// <summary>
        /// 芯片类型
        /// </summary>
        public string ChipType
        {
            get; set;
        }

        /// <summary>
        /// 芯片厂商
        /// </summary>
        public string ChipCompany
        {
            get; set;
        }
        /// <summary>
        /// 芯片版本
        /// </summary>
        public string ChipVersion
        {
            get; set;
        }
        /// <summary>
        /// 芯片描述
        /// </summary>
        public string ChipDesc
        {
            get; set;
        }
        /// <summary>
        /// 芯片文件更新日期
        /// </summary>
        public string ChipUpdateTime
        {
            get; set;
        }
        /// <summary>
        /// 完整的芯片名称
        /// </summary>
        public string FullName
        {
            // The full name is stored on its own and is not built from the other fields.
            get; set;
        }


    }
}
