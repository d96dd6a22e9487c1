// Stand-in for the host's chip manager (Nova.DMLayer.Object.ChipManager): runs a chip's capability
// script with the Jint JavaScript engine. The script is Resource/ChipJs/<chip type>.js under the
// working directory.
using System;
using System.IO;
using Jint;
using Nova.DMLayer.Common;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 芯片管理
    /// </summary>
    public class ChipManager
    {
        /// <summary>
        /// 芯片能力脚本目录
        /// </summary>
        public static readonly string ScriptPath = Path.Combine(Environment.CurrentDirectory, "Resource", "ChipJs");

        /// <summary>
        /// Runs functionName of the chip's script; FileNotFoundException when the chip has none.
        /// </summary>
        public object CallToJs(ModuleChipType chipType, string functionName, object[] args)
        {
            var file = Path.Combine(ScriptPath, chipType + ".js");
            if (!File.Exists(file))
            {
                throw new FileNotFoundException("No capability script for " + chipType, file);
            }
            var engine = new Engine();
            engine.Execute(File.ReadAllText(file));
            return engine.Invoke(functionName, args).ToObject();
        }
    }
}
