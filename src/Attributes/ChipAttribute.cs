using ChipCommon.Enums;
using System;

namespace ChipCommon.Attributes
{
    /// <summary>
    /// 驱动芯片插件特性
    /// </summary>
    public class ChipAttribute : Attribute
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chipType">芯片类型枚举</param>
        /// <param name="chipFactory">芯片厂商枚举</param>
        /// <param name="chipName">芯片名称</param>
        /// <param name="chipVersion">芯片版本</param>
        /// <param name="chipDesc">芯片描述</param>
        /// <param name="chipTime">芯片问世时间</param>
        public ChipAttribute(ChipTypeEnum chipType, ChipFactoryEnum chipFactory, string chipName, string chipVersion, string chipDesc, string chipTime)
        {

            // chipTime is stored as ChipCreateDateTime, with no parsing.
            this.ChipType = chipType;
            this.ChipCreateDateTime = chipTime;
            this.ChipFactory = chipFactory;
            this.ChipVersion = chipVersion;
            this.ChipDesc = chipDesc;
            this.ChipName = chipName;
        }


        /// <summary>
        /// 芯片类型枚举
        /// </summary>
        public ChipTypeEnum ChipType { get; set; }

        /// <summary>
        /// 芯片创建时间
        /// </summary>
        public string ChipCreateDateTime { get; set; }


        /// <summary>
        /// 芯片厂商枚举
        /// </summary>
        public ChipFactoryEnum ChipFactory { get; set; }


        /// <summary>
        /// 芯片版本
        /// </summary>
        public string ChipVersion { get; set; }



        /// <summary>
        /// 芯片名称
        /// </summary>
        public string ChipName { get; set; }

        /// <summary>
        /// 芯片描述
        /// </summary>
        public string ChipDesc { get; set; }
    }




    /// <summary>
    /// 芯片类型特性
    /// </summary>
    public class ChipTypeAttribute : Attribute
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        public ChipTypeAttribute(string chipType)
        {
            this.ChipType = chipType;
        }



        /// <summary>
        /// 芯片类型eg：GDriveChipType
        /// </summary>
        public string ChipType { get; set; }

    }


    /// <summary>
    /// 时间类型
    /// </summary>
    public class ChipDateTimeAttribute : Attribute
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="time">芯片创建时间</param>
        public ChipDateTimeAttribute(string time)
        {
            this.ChipDateTime = time;
        }

        /// <summary>
        /// 芯片创建时间
        /// </summary>
        public string ChipDateTime { get; set; }


    }

    /// <summary>
    /// 数据类型
    /// </summary>
    public class DataTypeAttribute : Attribute
    {
        /// <summary>
        /// The private constructor forces every use to name a DataTypeEnum.
        /// </summary>
        private DataTypeAttribute() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dataTypeEnum">数据类型</param>
        public DataTypeAttribute(DataTypeEnum dataTypeEnum)
        {
            this.DataTypeEnum = dataTypeEnum;
        }



        /// <summary>
        /// 数据类型枚举
        /// </summary>
        public DataTypeEnum DataTypeEnum { get; set; }

    }


    /// <summary>
    /// 获取当前芯片是否支持帧频属性
    /// </summary>
    public class GetIsSupportFrequencyAttribte : Attribute
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public GetIsSupportFrequencyAttribte(string fullName)
        {
            // Full name of a type implementing IGetIsSupportFrequency, to be resolved by name.
            this.GetIsSupportFrequencyFullName = fullName;
        }

        /// <summary>
        /// IGetIsSupportFrequency 实现类全名
        /// </summary>
        public string GetIsSupportFrequencyFullName { get; set; }


    }
}
