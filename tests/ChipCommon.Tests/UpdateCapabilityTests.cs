/*
 * Checks that UpdateCapabilityByJS loads a script named after the chip type from
 * ChipManager.ScriptPath and calls the named function with the given arguments.
 */
using System.IO;
using ChipCommon.Instances;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object.ChipManager;
using Xunit;

namespace ChipCommon.Tests
{
    public class UpdateCapabilityTests
    {
        [Fact]
        public void UpdateCapabilityRunsTheChipsScript()
        {
            Directory.CreateDirectory(ChipManager.ScriptPath);
            File.WriteAllText(Path.Combine(ChipManager.ScriptPath, "Chip_ICN2053.js"),
                "function grayLevels(bits, frames) { return Math.pow(2, bits) * frames; }");

            var capability = new UpdateCapabilityByJS();
            var result = capability.UpdateCapability<object>(ModuleChipType.Chip_ICN2053, "grayLevels", new object[] { 4, 3 });

            // 2 to the power 4 times 3 gives 48, returned as a double; a chip with no script file
            // throws FileNotFoundException.
            Assert.Equal(48d, result);
            Assert.Throws<FileNotFoundException>(() => capability.UpdateCapability<object>(ModuleChipType.Chip_DP3264, "grayLevels", new object[] { 4, 3 }));
        }
    }
}
