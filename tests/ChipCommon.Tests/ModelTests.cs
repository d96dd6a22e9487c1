/*
 * Tests two model types: Register, whose R, G, B and V setters fire change hooks, and
 * AddFrequencyModel, whose ShowText formats the frequency.
 */
using System.Collections.Generic;
using ChipCommon.Model;
using Nova.DMLayer.Object;
using Xunit;

namespace ChipCommon.Tests
{
    public class ModelTests
    {
        [Fact]
        public void RegisterChangesCallBothHooksInOrder()
        {
            var calls = new List<string>();
            var register = new Register
            {
                ActionValue = r => calls.Add("ActionValue " + r.R + "," + r.G + "," + r.B + "," + r.V),
            };
            register.ActionValue2 = r => calls.Add("ActionValue2");

            register.R = 1;
            register.G = 2;
            register.B = 3;
            register.V = 4;
            // Each changed channel calls ActionValue and then ActionValue2; as the expected
            // strings show, unset G and B read as 99999 and unset V reads as 0.
            Assert.Equal(new[]
            {
                "ActionValue 1,99999,99999,0", "ActionValue2",
                "ActionValue 1,2,99999,0", "ActionValue2",
                "ActionValue 1,2,3,0", "ActionValue2",
                "ActionValue 1,2,3,4", "ActionValue2",
            }, calls);

            calls.Clear();
            // Assigning the same values again fires no hook.
            register.R = 1;
            register.G = 2;
            register.B = 3;
            register.V = 4;
            Assert.Empty(calls);

            // Action invokes only ActionValue, with the current values.
            register.Action();
            Assert.Equal(new[] { "ActionValue 1,2,3,4" }, calls);
        }

        [Fact]
        public void ShowTextShowsTheFixedValueOrTheRange()
        {
            // 120.004 is shown as 120; in range mode FixedValue is ignored, and ToString returns
            // the same text as ShowText.
            Assert.Equal("120 Hz", new AddFrequencyModel { FrequencyType = FrequencyTypeEnum.Fixed, FixedValue = 120.004f }.ShowText);
            var range = new AddFrequencyModel { FrequencyType = FrequencyTypeEnum.Range, FixedValue = 120, RangeValueMin = 48, RangeValueMax = 60 };
            Assert.Equal("48-60 Hz", range.ShowText);
            Assert.Equal("48-60 Hz", range.ToString());
        }
    }
}
