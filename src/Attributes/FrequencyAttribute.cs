using ChipCommon.Enums;
using Nova.SampleFrameWork.UI.Wpf;
using System;

namespace ChipCommon.Attributes
{
    /// <summary>
    /// 结构体
    /// </summary>
    public struct DefaultParm
    {
        /// <summary>
        /// 最大值
        /// </summary>
        public const double MaxValue = 5000;
    }

    /// <summary>
    /// 频率特性参数
    /// </summary>
    public class FrequencyAttribute : Attribute
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrequencyAttribute()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">对应的寄存器所要显示的属性名称</param>
        /// <param name="sourceKeyName">资源Key名称</param>
        /// <param name="proName">寄存器UC对应的属性名称如openhighratio</param>
        /// <param name="enumNumberTypes">数值类型（十/十六）进制</param>
        /// <param name="unit">单位</param>
        /// <param name="freqyencyGroupEnum">参数分组</param>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        /// <param name="isEnable">是否可编辑</param>
        /// <param name="paramTypeEnum">入参方式</param>
        /// <param name="stepValue">步进值</param>
        /// <param name="verifyMode">校验方式</param>
        /// <param name="index">索引号</param>
        /// <param name="displayName">显示名称</param>
        /// <param name="strToolTip">提示信息</param>
        /// <param name="tipKeyName">提示信息关联的资源Key名称</param>
        /// <param name="chipMode">模块工作模式</param>
        public FrequencyAttribute(string name, string sourceKeyName, string proName, EnumNumberTypes enumNumberTypes, string unit, FreqyencyGroupEnum freqyencyGroupEnum, double minValue = 0, double maxValue = DefaultParm.MaxValue,
            bool isEnable = true, ParamTypeEnum paramTypeEnum = ParamTypeEnum.Int, double stepValue = 1, VerifyModeEnum verifyMode = VerifyModeEnum.LimitedValue,
            string displayName="",int index=0,string strToolTip="",string tipKeyName = "",string isEnableBindingElementName="", string IsMaxValueBindingElementName = "",
            ChipMode chipMode=ChipMode.Common)
        {
            // Default range is 0 to DefaultParm.MaxValue (5000) with step 1, and input is integer
            // and limited-value checked.
            this.StepValue = stepValue;
            this.ParamTypeEnum =paramTypeEnum;
            this.Name = name;
            this.EnumNumberTypes = enumNumberTypes;
            this.Unit = unit;
            this.FreqyencyGroupEnum = freqyencyGroupEnum;
            this.MinValue = minValue;
            this.MaxValue = maxValue;
            this.IsEnable = isEnable;
            this.DisplayName = displayName;
            this.Index = index;
            this.VerifyMode = verifyMode;
            this.StrToolTip = strToolTip;
            // proName is stored as BindProName while name goes to Name; they are two separate
            // properties.
            this.BindProName = proName;
            this.SourceKeyName = sourceKeyName;
            this.TipKeyName = tipKeyName;
            this.IsEnableBindingElementName = isEnableBindingElementName;
            // The two binding-element names hold element names to bind against; an empty string
            // means no binding.
            this.IsMaxValueBindingElementName = IsMaxValueBindingElementName;
            // ChipModeEnum defaults to Common when no chip mode is given.
            this.ChipModeEnum= chipMode;
        }

        /// <summary>
        ///模块工作模式
        /// </summary>
        public ChipMode ChipModeEnum { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string StrToolTip { get; set; }

        /// <summary>
        /// 资源Key名称
        /// </summary>
        public string SourceKeyName { get; set; }

        /// <summary>
        /// 提示信息关联的资源Key名称
        /// </summary>
        public string TipKeyName { get; set; }


        /// <summary>
        /// 索引号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 校验方式
        /// </summary>
        public VerifyModeEnum VerifyMode { get; set; }

        /// <summary>
        /// 步进值
        /// </summary>
        public double StepValue { get; set; }

        /// <summary>
        /// 入参方式
        /// </summary>
        public ParamTypeEnum ParamTypeEnum
        {
            get; set;
        }

        /// <summary>
        /// 对应的寄存器所要显示的属性名称eg:openhighratio
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 寄存器所要显示的属性名称
        /// </summary>
        public string BindProName { get; set; }


        /// <summary>
        /// 数值类型（十/十六）进制
        /// </summary>
        public EnumNumberTypes EnumNumberTypes
        { get; set; }



        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }


        /// <summary>
        /// 频率参数分组
        /// </summary>
        public FreqyencyGroupEnum FreqyencyGroupEnum { get; set; }


        /// <summary>
        /// 最小值
        /// </summary>
        public double MinValue { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public double MaxValue { get; set; }

        /// <summary>
        /// 是否可编辑标识
        /// </summary>
        public bool IsEnable { get; set; }

        /// <summary>
        /// 是否可编辑标识,绑定元素名称
        /// </summary>
        public string IsEnableBindingElementName { get; set; }

        /// <summary>
        /// 最大值,绑定元素名称
        /// </summary>
        public string IsMaxValueBindingElementName { get; set; }


    }
}
