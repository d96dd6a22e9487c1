/*
 * Runs ChipFactoryHelper and CodeChipFactoryHelper against the sample driver and decoder packages
 * under the working directory. The tests check how a package is described, cached in
 * CommonConstValue.loadedAssemblies, searched for plugin classes and turned into objects. The
 * class shares the "Host state" collection with the register tests. xUnit therefore runs these
 * classes one after the other, not in parallel, because both touch process-wide static state.
 * Several tests call Single on the package list, so they need exactly one driver package to be
 * present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Model;
using Common.Public.Enums;
using LangStrResource;
using Nova.ProductPlatform.Common.Helper;
using Xunit;

namespace ChipCommon.Tests
{
    /// <summary>
    /// The sample package lies in Resource/ChipLib/Chip_MBI5153_Dic and Resource/CodeChipLib/SampleDecoder
    /// of the test output, which is the working directory.
    /// </summary>
    [Collection("Host state")]
    public class ChipPackageTests
    {
        private const string ChipName = "Chip_MBI5153";
        private const string DecoderName = "SampleDecoder";

        /// <summary>
        /// Single throws unless exactly one package is found. The Assembly is then read from the
        /// cache that GetAllChipAssemblys fills, keyed by the package's FullName path.
        /// </summary>
        private static Assembly LoadPackage()
        {
            var chip = ChipFactoryHelper.GetAllChipAssemblys().Single();
            return CommonConstValue.loadedAssemblies[chip.FullName];
        }

        [Fact]
        public void GetAllChipAssemblysDescribesAndCachesEachPackage()
        {
            // ChipCompany is read through the language table under this key. The finally block
            // removes the key so that later tests see the table without it.
            ModeBase.LangStrs["Factory_Macroblock"] = "Macroblock Inc.";
            try
            {
                var chip = Assert.Single(ChipFactoryHelper.GetAllChipAssemblys());
                Assert.Equal(ChipName, chip.ChipName);
                Assert.Equal("Lib_driverChip", chip.ChipType);
                Assert.Equal("Macroblock Inc.", chip.ChipCompany);
                Assert.Equal("1.0.2", chip.ChipVersion);
                Assert.Equal("2026-12-14", chip.ChipUpdateTime);
                Assert.Equal("Sample package", chip.ChipDesc);
                Assert.EndsWith("SampleChip.dll", chip.FullName);

                var loaded = CommonConstValue.loadedAssemblies[chip.FullName];
                // A second scan must keep the cached Assembly rather than load the file again.
                ChipFactoryHelper.GetAllChipAssemblys();
                Assert.Same(loaded, CommonConstValue.loadedAssemblies[chip.FullName]);
            }
            finally
            {
                ModeBase.LangStrs.Remove("Factory_Macroblock");
            }
        }

        [Fact]
        public void IsChipExistsOnlyForPackagesThatAreThere()
        {
            Assert.True(ChipFactoryHelper.IsChipExists(ChipName));
            // Chip_ICND2055 is a known chip type but has no package in the output, so the answer
            // is false.
            Assert.False(ChipFactoryHelper.IsChipExists("Chip_ICND2055"));
        }

        [Fact]
        public void SupportOfFrequencyFollowsTheChipName()
        {
            // Called only for its side effect of filling the assembly cache before the support
            // checks run.
            LoadPackage();
            Assert.True(ChipFactoryHelper.GetIsSupportFrequency(ChipName));
            // Chip_ICN2053 has no package yet gives true, so GetChipIsSupportFrequency answers
            // from the name alone.
            Assert.True(ChipFactoryHelper.GetChipIsSupportFrequency("Chip_ICN2053"));
            Assert.False(ChipFactoryHelper.GetChipIsSupportFrequency("Chip_ICND2055"));
        }

        [Fact]
        public void RetrunFrequencyPicksThePluginClass()
        {
            var assembly = LoadPackage();
            // With a null third argument, only Default and Common find the plugin class. True
            // finds it even for V2_0, and false finds nothing even for Default.
            var plugin = ChipFactoryHelper.RetrunFrequency(assembly, FreVerionEnum.Default, null);
            Assert.Equal("SampleChip.SampleDecodeChip", plugin.FullName);
            Assert.Same(plugin, ChipFactoryHelper.RetrunFrequency(assembly, FreVerionEnum.Common, null));
            Assert.Null(ChipFactoryHelper.RetrunFrequency(assembly, FreVerionEnum.V2_0, null));
            Assert.Same(plugin, ChipFactoryHelper.RetrunFrequency(assembly, FreVerionEnum.V2_0, true));
            Assert.Null(ChipFactoryHelper.RetrunFrequency(assembly, FreVerionEnum.Default, false));

            Assert.Same(plugin, CodeChipFactoryHelper.RetrunFrequency(assembly));
            // ChipCommon's own assembly holds no matching class, so the lookup gives null rather
            // than throwing.
            Assert.Null(CodeChipFactoryHelper.RetrunFrequency(typeof(ChipModel).Assembly));
        }

        [Fact]
        public void HasImplementInterfaceMatchesPlainAndGenericInterfaces()
        {
            // Non-generic, closed generic and open generic interfaces all match. A different type
            // argument, an interface the type does not implement, or null do not match.
            Assert.True(ChipFactoryHelper.HasImplementInterface(typeof(List<int>), typeof(IList)));
            Assert.True(ChipFactoryHelper.HasImplementInterface(typeof(List<int>), typeof(IList<int>)));
            Assert.True(ChipFactoryHelper.HasImplementInterface(typeof(List<int>), typeof(IList<>)));
            Assert.False(ChipFactoryHelper.HasImplementInterface(typeof(List<int>), typeof(IList<string>)));
            Assert.False(ChipFactoryHelper.HasImplementInterface(typeof(List<int>), typeof(IDisposable)));
            Assert.False(ChipFactoryHelper.HasImplementInterface(typeof(List<int>), null));
        }

        [Fact]
        public void DecoderChipsComeFromTheirPackage()
        {
            // Decoder chips are created from Resource/CodeChipLib/<name>. An unknown name gives
            // null from both methods.
            var chip = CodeChipFactoryHelper.GetDecodeChip(DecoderName);
            Assert.Equal("SampleChip.SampleDecodeChip", chip.GetType().FullName);

            // The JSON is read into the package's own class, so Gain comes back as the int 7.
            var restored = CodeChipFactoryHelper.GetChipByJson("{\"Gain\":7}", DecoderName);
            Assert.Equal(7, restored.GetType().GetProperty("Gain").GetValue(restored));

            Assert.Null(CodeChipFactoryHelper.GetDecodeChip("Decoder_Missing"));
            Assert.Null(CodeChipFactoryHelper.GetChipByJson("{\"Gain\":7}", "Decoder_Missing"));
        }

        [Fact]
        public void ClearDicDllForgetsPackagesByPath()
        {
            var path = ChipFactoryHelper.GetAllChipAssemblys().Single().FullName;
            var windowsPath = @"C:\Chips\Chip_A_Dic\Chip_A.dll";
            // Only the key matters for removal, so any Assembly serves as the value.
            CommonConstValue.loadedAssemblies[windowsPath] = typeof(ChipModel).Assembly;

            // The Windows path is passed with each backslash doubled, yet it still removes the key
            // written with single backslashes.
            ChipFactoryHelper.ClearDicDll(new[] { path, windowsPath.Replace(@"\", @"\\") });

            Assert.False(CommonConstValue.loadedAssemblies.ContainsKey(path));
            Assert.False(CommonConstValue.loadedAssemblies.ContainsKey(windowsPath));
        }

        [Fact]
        public void GetValueByJsonReadsIntoTheGivenType()
        {
            // The runtime type argument decides the type of the result, and empty text gives null.
            var value = ChipFactoryHelper.GetValueByJson("[{\"Index\":3,\"R\":5}]", typeof(List<Register>));
            var register = Assert.Single(Assert.IsType<List<Register>>(value));
            Assert.Equal(3, register.Index);
            Assert.Equal(5u, register.R);
            Assert.Null(ChipFactoryHelper.GetValueByJson("", typeof(List<Register>)));
        }

        [Fact]
        public void CreateUserControlReportsWhetherTheChipLoads()
        {
            // isLoadSucceed is true for the packaged chip and false for Chip_ICND2055, which has
            // no package.
            var page = ChipFactoryHelper.CreateUserControl(ChipName, DecoderName, TransferState.Edit, out var isLoadSucceed);
            Assert.NotNull(page);
            Assert.True(isLoadSucceed);

            ChipFactoryHelper.CreateUserControl("Chip_ICND2055", DecoderName, TransferState.Edit, out isLoadSucceed);
            Assert.False(isLoadSucceed);
        }
    }
}
