using System;
using ChipCommon.Model;
using ChipCommon.Enums;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 注册UCProperty类型属性值变化通知
    /// </summary>
    public interface IRegisterUCPropertyNotify
    {


        /// <summary>
        /// UCProperty类型属性值变化通知,普通模式
        /// </summary>
        Action<object[]> RegNormalUCPropertyNotify { get; set; }

    }
}
