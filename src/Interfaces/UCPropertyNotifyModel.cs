/*
 * Describes one edit from a user control: target register Index, channel, bit range and the value
 * to write.
 */
using ChipCommon.Model;
using Nova.PDLayer.Plugins.ChipCommon;
using System;

namespace ChipCommon.Interfaces
{
    public class UCPropertyNotifyModel
    {
        public int Index { get; set; }
        public int Value { get; set; }
        public int StartBitIndex { get; set; }
        public int EndBitIndex { get; set; }
        public RGBType RGBType { get; set; }
    }
}
