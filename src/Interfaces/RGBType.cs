/*
 * Channel selector, numbered 0–5: R, G, B, V, All, None.
 */
namespace ChipCommon.Interfaces
{
    /// <summary>
    /// 颜色通道类型
    /// </summary>
    public enum RGBType
    {
        R = 0,
        G = 1,
        B = 2,
        V = 3,
        All = 4,
        None = 5
    }
}
