// Stand-in for the host's chip page (a WPF page in the host), with no view: it keeps what Init is
// given and reports whether the driver chip's package exists.
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Interfaces;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    /// <summary>
    /// 芯片帧频页面
    /// </summary>
    public class UC_FrequencyCommon : IChipUserControl
    {
        /// <summary>
        /// 驱动芯片名称
        /// </summary>
        public string ChipName { get; private set; }

        /// <summary>
        /// 译码芯片名称
        /// </summary>
        public string CodeChipName { get; private set; }

        /// <summary>
        /// 数据加载方式
        /// </summary>
        public TransferState TransferState { get; private set; }

        public bool Init(string chipName, TransferState transferState)
        {
            return Init(chipName, null, transferState);
        }

        public bool Init(string chipName, string codeChipName, TransferState transferState)
        {
            ChipName = chipName;
            CodeChipName = codeChipName;
            TransferState = transferState;
            return ChipFactoryHelper.IsChipExists(chipName);
        }

        public bool Save()
        {
            return false;
        }

        public bool Send()
        {
            return false;
        }

        public bool RefreshData()
        {
            return false;
        }

        public bool DataSync()
        {
            return false;
        }
    }
}
