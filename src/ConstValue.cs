/*
 * Keeps process-wide static state: the selected IChipCommon implementation and resource folders
 * resolved once from the working directory.
 */
using ChipCommon.Interfaces;
using System;
using System.IO;

namespace ChipCommon
{
    public class ConstValue
    {
        /// <summary>
        /// Shared and mutable; readers get whichever instance was assigned last.
        /// </summary>
        public static IChipCommon NowSelectChipCommon;
        /// <summary>
        /// 芯片资源存放路径
        /// </summary>
        public static readonly string ChipDllPath = Path.Combine(Environment.CurrentDirectory, "Resource\\ChipLib");
        public static readonly string CodeChipDllPath = Path.Combine(Environment.CurrentDirectory, "Resource\\CodeChipLib");
        public static readonly string BasePath = Environment.CurrentDirectory;

    }
}
