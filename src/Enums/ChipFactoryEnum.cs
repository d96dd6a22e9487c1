/*
 * Identifies which vendor a chip plugin comes from, and is the type of ChipAttribute's
 * ChipFactory. Each member carries a Description whose text has the form of a resource key rather
 * than display text. Only Unknown has an explicit value, 0, and every other member takes the next
 * integer in declaration order.
 */
using System.ComponentModel;

namespace ChipCommon.Enums
{
    /// <summary>
    /// 芯片厂商枚举，用于标识插件是哪个厂商的
    /// </summary>
    public enum ChipFactoryEnum
    {
        /// <summary>
        /// 未知
        /// </summary>
        [Description("Module_unknown_Str")]
        Unknown = 0,

        /// <summary>
        /// Implicitly 1. From here on, each member is one more than the one before it, so inserting
        /// a member mid-list shifts the value of every member after it.
        /// </summary>
        [Description("Factory_CHIPONE")]
        CHIPONE,

        [Description("Factory_Macroblock")]
        Macroblock,

        [Description("Factory_SHIXIN")]
        SHIXIN,

        [Description("Factory_SM_MICRO")]
        SM_MICRO,

        [Description("Factory_NOVATEK")]
        NOVATEK,

        [Description("Factory_DEVELOPER")]
        DEVELOPER,

        [Description("Factory_CHIP_FOUNTAIN")]
        CHIP_FOUNTAIN,

        [Description("Factory_CETC")]
        CETC,

        [Description("Factory_Raffar_Technology_Corp")]
        Raffar_Technology_Corp,

        [Description("Factory_Sumacro_Technologies_Co")]
        Sumacro_Technologies_Co,

        [Description("Factory_MY_Semi")]
        MY_Semi,

        [Description("Factory_TEXAS_INSTRUMENTS")]
        TEXAS_INSTRUMENTS,

        [Description("Factory_FINE_MAD")]
        FINE_MAD,

        [Description("Factory_GWSEMI")]
        GWSEMI,

        [Description("Factory_SiliconCore")]
        SiliconCore,

        [Description("Factory_SZUCS")]
        SZUCS,

        [Description("Factory_Big_Cat")]
        Big_Cat,

        [Description("Factory_Technology")]
        Technology,

        [Description("Factory_Double_Microelectronics_Corporation")]
        Double_Microelectronics_Corporation,

        [Description("Factory_Raydium_Semiconductor_Corporation")]
        Raydium_Semiconductor_Corporation,

        [Description("Factory_Originsilicon_Integrated_Circuit_Company")]
        Originsilicon_Integrated_Circuit_Company,

        [Description("Factory_TBS")]
        TBS,

        /// <summary>
        /// Last member, implicitly 23. New members appended after it leave all existing values
        /// unchanged.
        /// </summary>
        [Description("Factory_PURESEMI")]
        PURESEMI

    }
}
