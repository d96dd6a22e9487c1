using System.Collections.Generic;
using System.Windows.Controls;
using Newtonsoft.Json;
using ChipCommon.Model;
using ChipCommon.Attributes;
using ChipCommon.Enums;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 芯片接口，驱动芯片和译码芯片均需实现该接口
    /// </summary>
    public interface IChipCommon
    {

        /// <summary>
        /// 芯片主窗体
        /// </summary>
        [JsonIgnore]
        UserControl MainWindow { get; set; }


        /// <summary>
        /// 添加帧频窗体
        /// </summary>
        UserControl AddFrequency { get; set; }

        /// <summary>
        /// 芯片插件特性
        /// </summary>
        ChipPluginAttribute ChipPlugin { get; set; }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="transferState">任务状态</param>
        void InitParam(TransferState transferState);


        /// <summary>
        /// 在InitParam执行之后自动调用
        /// </summary>
        void AfterInitParam();




        /// <summary>
        /// 添加帧频集合项
        /// </summary>
        /// <param name="addFrequencyModel">帧频数据模型</param>
        void AddItem(AddFrequencyModel addFrequencyModel);

        /// <summary>
        /// 移除集合项
        /// </summary>
        /// <param name="index">下标</param>
        void RemoveItem(int index);

        /// <summary>
        /// 帧频预设参数
        /// </summary>
        List<AddFrequencyModel> FrequencyDefaults { get; set; }

        /// <summary>
        /// 寄存器
        /// </summary>
        [DataType(DataTypeEnum.DriveRegister)]
        List<RegisterModel> Register { get; set; }


        /// <summary>
        /// 寄存器
        /// </summary>
        [DataType(DataTypeEnum.CodingRegister)]
        List<List<CodeRegister>> CodeRegister { get; set; }


        /// <summary>
        /// 寄存器
        /// </summary>
        [DataType(DataTypeEnum.CodingRegister)]
        List<object> CodeChipList { get; set; }


        /// <summary>
        /// 选中索引
        /// </summary>
        int SelectIndex { get; set; }

        /// <summary>
        /// 标识帧频版本类型
        /// </summary>
        float VsFreqVersion { get; }
        /// <summary>
        /// 编辑频率集合项
        /// </summary>
        /// <param name="addFrequencyModel">频率对象</param>
        void EditItem(AddFrequencyModel addFrequencyModel);

        /// <summary>
        /// 复制频率集合项
        /// </summary>
        /// <param name="addFrequencyModel">频率对象</param>
        void CopyItem(AddFrequencyModel addFrequencyModel);

        /// <summary>
        /// 模式名称
        /// </summary>
        string ModeName { get; set; }

    }
}
