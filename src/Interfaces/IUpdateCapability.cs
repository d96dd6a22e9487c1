namespace ChipCommon.Interfaces
{
  /// <summary>
  /// 更新接口
  /// </summary>
    public interface IUpdateCapability
    {

        /// <summary>
        /// 更新接口
        /// </summary>
        /// <typeparam name="T">解析类对象</typeparam>
        /// <param name="param">参数</param>
        object UpdateCapability<T>(params object[] param);


    }
}
