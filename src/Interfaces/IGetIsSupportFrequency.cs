namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 获取当前芯片是否支持帧频接口
    /// </summary>
    public interface IGetIsSupportFrequency
    {
        /// <summary>
        /// 判断芯片是否支持帧频
        /// </summary>
        /// <param name="chipName"></param>
        /// <returns></returns>
        bool GetIsSupportFrequency(string chipName);

    }
}
