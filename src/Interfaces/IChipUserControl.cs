using ChipCommon.Enums;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 芯片窗体接口
    /// </summary>
    public interface IChipUserControl
    {


        /// <summary>
        /// 保存
        /// </summary>
        bool Save();


        /// <summary>
        /// 下发
        /// </summary>
        bool Send();


        /// <summary>
        /// 刷新
        /// </summary>
        bool RefreshData();


        /// <summary>
        /// 数据同步
        /// </summary>
        bool DataSync();

        /// <summary>
        /// 初始化单芯片页面
        /// </summary>
        /// <param name="chipName">芯片名称</param>
        bool Init(string chipName, TransferState transferState);


        /// <summary>
        /// 初始化双芯片页面
        /// </summary>
        /// <param name="chipName">驱动芯片名称</param>
        /// <param name="codeChipName">译码芯片名称</param>
        /// <param name="transferState">数据加载方式</param>
        bool Init(string chipName, string codeChipName, TransferState transferState);



    }
}
