using System.ComponentModel;

namespace ChipCommon.Enums
{
    /// <summary>
    /// 任务状态枚举
    /// </summary>
     public enum TransferState
    {
       
        /// <summary>
        /// 新增
        /// </summary>
        [Description("新增")]
        Add,

        /// <summary>
        /// 编辑
        /// </summary>
        [Description("编辑")]
        Edit,
        

        /// <summary>
        /// 刷新
        /// </summary>
        [Description("刷新")]
        Refresh,

        /// <summary>
        /// 数据同步
        /// </summary>
        [Description("数据同步")]
        DataSync,

        /// <summary>
        /// 数据更新
        /// </summary>
        [Description("数据更新")]
        Update
    }
}
