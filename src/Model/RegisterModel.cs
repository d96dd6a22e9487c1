/*
 * Holds a chip's register list and ties it to a user control whose DataContext implements
 * IUCPropertyNotify. Edits flow both ways: AddRegister hooks each register's ActionValue to the
 * control's SetUCPropertyValue, so register changes reach the control, and Init subscribes to the
 * control's UCPropertyNotify, so batches of bit-field edits from the control are written into the
 * registers. UC_Resister must be set before either call for the link to form.
 */
using ChipCommon.Interfaces;
using Nova.PDLayer.Plugins.ChipCommon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ChipCommon.Model
{
    /// <summary>
    /// 芯片寄存器配置
    /// </summary>
    [Serializable]
    public class RegisterModel
    {
        /// <summary>
        /// Not written to JSON, so a deserialized model has no control until one is assigned.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Windows.Controls.UserControl UC_Resister { get; set; }

        /// <summary>
        /// 寄存器组
        /// </summary>
        public List<Register> Registers { get; set; }

        /// <summary>
        /// Registers is not created here and must be non-null. Without a control the register gets
        /// no ActionValue, and setting UC_Resister later does not rewire registers already added.
        /// </summary>
        public void AddRegister(Register r)
        {
            if (UC_Resister != null)
            {
                r.ActionValue = ((IUCPropertyNotify)UC_Resister.DataContext).SetUCPropertyValue;
            }

            Registers.Add(r);
        }

        /// <summary>
        /// Each call adds another handler to the event; with no control it does nothing.
        /// </summary>
        public void Init()
        {
            if (UC_Resister != null)
            {
                ((IUCPropertyNotify)UC_Resister.DataContext).UCPropertyNotify +=
                    notifyModels =>
                    {
                        if (notifyModels == null || notifyModels.Count == 0)
                        {
                            return;
                        }
                        foreach (var r in notifyModels)
                        {
                            #region 创建一个兼容性更好的材质数据生成模式
                            // An index past the end skips only this entry; later edits in the
                            // batch still apply.
                            if (r.Index > Registers.Count - 1)
                            {
                                continue;
                            }
                            // For a channel type, passes that channel's current word, the bit
                            // range and Value to UIntOperation.SetBitsValue and stores the result
                            // through the setter, which fires the register callbacks, including
                            // ActionValue back to the control when AddRegister wired it. Value is
                            // cast to ushort, so 70000 arrives as 4464; bit indices are cast to
                            // byte.
                            if (r.RGBType == RGBType.R)
                            {
                                // Index must be non-negative; these checks only bound it from
                                // above.
                                if (r.Index < this.Registers.Count)
                                {
                                    this.Registers[r.Index].R =
                                        UIntOperation.SetBitsValue(this.Registers[r.Index].R, (byte)r.StartBitIndex, (byte)r.EndBitIndex, (ushort)r.Value);
                                }
                            }
                            else if (r.RGBType == RGBType.G)
                            {
                                if (r.Index < this.Registers.Count)
                                {
                                    this.Registers[r.Index].G =
                                        UIntOperation.SetBitsValue(this.Registers[r.Index].G, (byte)r.StartBitIndex, (byte)r.EndBitIndex, (ushort)r.Value);
                                }
                            }
                            else if (r.RGBType == RGBType.B)
                            {
                                if (r.Index < this.Registers.Count)
                                {
                                    this.Registers[r.Index].B =
                                       UIntOperation.SetBitsValue(this.Registers[r.Index].B, (byte)r.StartBitIndex, (byte)r.EndBitIndex, (ushort)r.Value);
                                }
                            }
                            else if (r.RGBType == RGBType.V)
                            {
                                if (r.Index < this.Registers.Count)
                                {
                                    this.Registers[r.Index].V =
                                       UIntOperation.SetBitsValue(this.Registers[r.Index].V, (byte)r.StartBitIndex, (byte)r.EndBitIndex, (ushort)r.Value);
                                }
                            }
                            else if (r.RGBType == RGBType.None)
                            {
                                // None changes no bits; it re-invokes ActionValue with the
                                // register as it stands.
                                if (r.Index < this.Registers.Count)
                                {
                                    this.Registers[r.Index].Action();
                                }
                            }
                            else
                            {
                                // Any other RGBType writes the same bit range and value into all
                                // four channels, each setter firing the callbacks on its own.
                                if (r.Index < this.Registers.Count)
                                {
                                    Registers[r.Index].R = UIntOperation.SetBitsValue(this.Registers[r.Index].R, (byte)r.StartBitIndex, (byte)r.EndBitIndex, (ushort)r.Value);
                                    Registers[r.Index].G = UIntOperation.SetBitsValue(this.Registers[r.Index].G, (byte)r.StartBitIndex, (byte)r.EndBitIndex, (ushort)r.Value);
                                    Registers[r.Index].B = UIntOperation.SetBitsValue(this.Registers[r.Index].B, (byte)r.StartBitIndex, (byte)r.EndBitIndex, (ushort)r.Value);
                                    Registers[r.Index].V = UIntOperation.SetBitsValue(this.Registers[r.Index].V, (byte)r.StartBitIndex, (byte)r.EndBitIndex, (ushort)r.Value);
                                }
                            }
                        }


                        #endregion

                    };




            }
        }

    }
}
