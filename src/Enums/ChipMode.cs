namespace ChipCommon.Enums
{
    /// <summary>
    /// 模块工作模式
    /// </summary>
    public enum ChipMode
    {
        /// <summary>
        /// 普通模式
        /// </summary>
        Common = 0
    }
}
