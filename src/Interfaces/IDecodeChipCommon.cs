using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Model;
using Newtonsoft.Json;
using System.Windows.Controls;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 译码芯片接口
    /// </summary>
    public interface IDecodeChipCommon
    {

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="transferState">任务状态</param>
        void InitParam(TransferState transferState);


        /// <summary>
        /// 芯片插件特性
        /// </summary>
        ChipPluginAttribute ChipPlugin
        {
            // The loaders never assign this; it is left to the plugin.
            get;
            set;
        }
    }
}
