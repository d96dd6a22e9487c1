using ChipCommon.Enums;
using System;
using System.Windows.Controls;

namespace ChipCommon.Interfaces
{
   /// <summary>
   /// 根据控件名称获取控件实例
   /// </summary>
    public interface IGetFrequencyControl
    {
        /// <summary>
        /// 根据帧频组和控件名称获取控件实例
        /// </summary>
        Func<FreqyencyGroupEnum, string, Control> FindControl { get; set; }
    }
}
