namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 02替换扫描板地址
    /// </summary>
    public interface IReplace02Address
    {
        /// <summary>
        /// 替换扫描板地址
        /// </summary>
        /// <param name="data">替换的数据</param>
        /// <param name="isSmartMode">是否是智能模式</param>
        void IReplace02Address(ref byte[] data,bool isSmartMode=false);
    }
}
