namespace ChipCommon.Enums
{
    /// <summary>
    /// 入参方式
    /// </summary>
    public enum ParamTypeEnum
    {
        /// <summary>
        /// 数值型
        /// </summary>
        Int =0,
        /// <summary>
        /// 下拉框
        /// </summary>
        Combox =1,
       
        /// <summary>
        /// Check box input.
        /// </summary>
        Checkbox =2,

        /// <summary>
        /// 只读
        /// </summary>
        TextBlock =3,

        /// <summary>
        /// 整形扩展
        /// </summary>
        IntEx=4
    }
}
