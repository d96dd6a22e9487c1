using System;
using System.Windows.Controls;
using ChipCommon.Enums;
using Common.Public.Enums;

namespace ChipCommon.Attributes
{
    /// <summary>
    /// 驱动芯片插件特性
    /// </summary>
    public class ChipPluginAttribute : Attribute
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chipName">芯片名称</param>
        /// <param name="chipType">芯片类型eg：DriveChip</param>
        /// <param name="isSupportFrequency">是否支持频率标识</param>
        public ChipPluginAttribute(string chipName, string chipType, bool isSupportFrequency,string frameVersion,string chipDesc)
        {
            // VsFreqVersion is not a constructor argument and stays Common unless set as a named
            // argument.
            this.ChipName = chipName;
            this.ChipType = chipType;
            this.FrameVersion = frameVersion;
            this.ChipDesc = chipDesc;
            this.IsSupportFrequency = isSupportFrequency;
        }


        /// <summary>
        /// 芯片名称eg:chioone
        /// </summary>
        public string ChipName { get; set; }


        /// <summary>
        /// 芯片类型eg：DriveChipType
        /// </summary>
        public string ChipType { get; set; }



        /// <summary>
        /// 芯片主窗体全名eg：ChipCommon.DriveChip
        /// </summary>
        public string MainFrmDllFullName { get; set; }


        /// <summary>
        /// 添加频率窗体全名eg：ChipCommon.DriveChip_ADDFrequency
        /// </summary>
        public string AddFrequencyFullName { get; set; }


        /// <summary>
        /// 序列化操作帮助类全名eg：ChipCommon.DriveChip_Json
        /// </summary>
        public string UpdateCapabilityFullName { get; set; }


        /// <summary>
        /// 支持频率标识
        /// </summary>
        public bool IsSupportFrequency { get; set; }
        /// <summary>
        /// 帧频版本类型
        /// </summary>
        public FreVerionEnum VsFreqVersion { get; set; } = FreVerionEnum.Common;

        /// <summary>
        /// 芯片插件版本
        /// </summary>
        public string FrameVersion
        {
            // Holds the frameVersion constructor argument.
            get;set;
        }

        /// <summary>
        /// 芯片描述
        /// </summary>
        public string ChipDesc  { get; set; }

    }


    /// <summary>
    /// 驱动芯片子窗体特性
    /// </summary>
    public class ChipChildAttribute : Attribute
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="driveUCFullName"></param>
        public ChipChildAttribute( string driveUCFullName)
        {
            // Stored as a full type name string, to be resolved by name.
            this.DriveUCFullName = driveUCFullName;
        }

        /// <summary>
        /// 寄存器UC类名eg：ChipCommon.DriveUC
        /// </summary>
        public string DriveUCFullName { get; set; }



    }


}
