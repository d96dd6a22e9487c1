using System;
using System.Collections.Generic;

namespace ChipCommon.Interfaces
{
    /// <summary>
    ///当前增益
    /// </summary>
    public interface IChipCurrentGain
    {
        /// <summary>
        ///传输的字段集合
        /// </summary>
        List<ChipCommon.Model.RegisterModel> ListTransfer { get; set; }

        /// <summary>
        /// 设置当前增益信息
        /// </summary>
        /// <param name="gainInfo">增益信息</param>
        void SetGainInfo(Nova.DMLayer.Object.XxController.GainInfo gainInfo);


        /// <summary>
        /// 获取增益信息
        /// </summary>
        /// <returns>增益信息</returns>
        Nova.DMLayer.Object.XxController.GainInfo GetGainInfo();


    }
}
