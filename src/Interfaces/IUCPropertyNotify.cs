using System;
using System.Collections.Generic;
using ChipCommon.Model;
using ChipCommon.Enums;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// UCProperty类型属性值变化通知
    /// </summary>
    public interface IUCPropertyNotify
    {


        /// <summary>
        /// UCProperty类型属性值变化通知,普通模式(兼容用户控件访问)
        /// </summary>
        Action<List<UCPropertyNotifyModel>> UCPropertyNotify { get; set; }


        /// <summary>
        /// 设置UCProperty类属性值
        /// </summary>
        /// <param name="register">register对象</param>
        void SetUCPropertyValue(ChipCommon.Model.Register register);


        /// <summary>
        /// 设置所有的寄存器变成普通模式
        /// </summary>
        /// <param name="registers">寄存器集合</param>
        void SetAllRegisterToNormalMode(List<ChipCommon.Model.Register> registers);




        /// <summary>
        /// 从接收卡更新数据
        /// </summary>
        void UpdateDataFromRecvcard();

    }
}
