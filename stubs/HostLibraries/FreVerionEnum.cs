// Stand-in for the host's library Common.Public: replaces it so that ChipCommon builds and runs.
using System.ComponentModel;

namespace Common.Public.Enums
{
    /// <summary>
    /// 场频版本
    /// </summary>
    public enum FreVerionEnum
    {
        [Description("Default")]
        Default,

        [Description("Common")]
        Common,

        [Description("V1.0")]
        V1_0,

        [Description("V2.0")]
        V2_0,

        [Description("V3.0")]
        V3_0,

        [Description("VsTestFreq")]
        VsTestFreq,

        [Description("VsSpecialFreq")]
        VsSpecialFreq,

        [Description("VsSelectSpecialFreq")]
        VsSelectSpecialFreq
    }
}
