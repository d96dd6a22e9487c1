using System;
using ChipCommon.Model;

namespace ChipCommon.Interfaces
{
    /// <summary>
    ///添加频率返回结果
    /// </summary>
    public interface IAddFrequencyResult
    {
        /// <summary>
        /// 添加/复制/编辑频率 回调函数，参数1：true时，参数2为添加编辑的频率；false时，参数2为null
        /// </summary>
        Action<bool, AddFrequencyModel> ReturnResult { get; set; }
    }

}
