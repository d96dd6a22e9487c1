/*
 * Loads a decode-chip plugin assembly from a per-chip folder under ConstValue.CodeChipDllPath and
 * returns an IDecodeChipCommon from it. Both public loaders take the first ".dll" path found for
 * the folder and use RetrunFrequency to pick the first type marked with ChipPluginAttribute.
 * GetDecodeChip then creates that type directly, while GetChipByJson deserializes JSON into it.
 * GetChipByJson caches assemblies by path in the shared CommonConstValue.loadedAssemblies
 * dictionary. Both log any exception and return null, so callers get null on every failure.
 */
using ChipCommon.Attributes;
using ChipCommon.Interfaces;
using Common.Log;
using Newtonsoft.Json.Linq;
using Nova.DMLayer.Object;
using Nova.ProductPlatform.Common.Helper;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities.Helper;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace ChipCommon.Factory
{
    /// <summary>
    /// CodeChip工厂帮助类
    /// </summary>
    public class CodeChipFactoryHelper
    {
        /// <summary>
        /// 获取译码芯片接口对象
        /// </summary>
        /// <param name="codeChipName">译码芯片名称</param>
        /// <returns>译码芯片接口</returns>
        public static IDecodeChipCommon GetDecodeChip(string codeChipName)
        {
            try
            {
                var filePath = ConstValue.CodeChipDllPath + "\\" + codeChipName;
                // The suffix test is case-sensitive, so a file ending in ".DLL" is not picked up.
                var chipPaths = FileHelper.GetAllFilePath(filePath).Where(x => x.EndsWith(".dll"));
                // When no dll is found, indexing an empty list throws and the catch returns null.
                string path = chipPaths.ToList()[0];
                Assembly assembly = Assembly.LoadFrom(path);
                var type = RetrunFrequency(assembly);
                if (type == null) return null;
                // CreateInstance uses the type's parameterless constructor. A type that does not
                // implement IDecodeChipCommon becomes null through the as-cast.
                var queryChip = assembly.CreateInstance(type.FullName) as IDecodeChipCommon;
                return queryChip;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new Common.Log.MsgInfo
                {
                    Caption = nameof(CodeChipFactoryHelper),
                    Content = $"GetDecodeChip Exception ={ex.Message}",
                    ErrLevel = Common.Log.ErrLevel.Error
                }
                );
                return null;


            }


        }
        /// <summary>
        /// 获取译码芯片接口对象
        /// </summary>
        /// <param name="codeChipName">译码芯片名称</param>
        /// <returns>译码芯片接口</returns>
        public static IDecodeChipCommon GetChipByJson(string json, string codeChipName)
        {
            try
            {
                var filePath = ConstValue.CodeChipDllPath + "\\" + codeChipName;
                var chipPaths = FileHelper.GetAllFilePath(filePath).Where(x => x.EndsWith(".dll"));
                string path = chipPaths.ToList()[0];
                Assembly assembly;
                // Loading from a byte array keeps the file itself unopened after reading. The path
                // key makes later calls reuse the same Assembly object.
                if (!CommonConstValue.loadedAssemblies.ContainsKey(path))
                {
                    var assemblyByte = File.ReadAllBytes(path);
                    assembly = Assembly.Load(assemblyByte);
                    CommonConstValue.loadedAssemblies[path] = assembly;
                }
                // Both the fresh-load and cached paths read the assembly back from the dictionary
                // here.
                assembly = CommonConstValue.loadedAssemblies[path];
                var type = RetrunFrequency(assembly);
                if (type == null) return null;
                // The plugin type is only known at run time, so FromJson<T> is closed over it by
                // reflection before being invoked with the JSON.
                var method = typeof(JsonHelper).GetMethod("FromJson");
                var generic = method.MakeGenericMethod(type);
                var queryChip = generic.Invoke(null, new object[] { json }) as IDecodeChipCommon;
                // Null results from JSON that deserializes to null, or from a type that does not
                // implement IDecodeChipCommon.
                if (queryChip == null)
                {
                    return null;

                }

                return queryChip;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new Common.Log.MsgInfo
                {
                    Caption = nameof(CodeChipFactoryHelper),
                    Content = $"GetChipByJson Exception ={ex.Message}",
                    ErrLevel = Common.Log.ErrLevel.Error
                }
                );
                return null;


            }


        }





        /// <summary>
        /// 返回程序集中标记ChipPlugin特性的类
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        public static Type RetrunFrequency(System.Reflection.Assembly assembly)
        {

            // GetTypes can throw when some types in the plugin fail to load; the callers' catch
            // blocks turn that into null.
            var typeList = assembly.GetTypes();
            foreach (var item in typeList)
            {
                var chipPlugin = item.GetCustomAttribute(typeof(ChipPluginAttribute)) as ChipPluginAttribute;


                if (chipPlugin != null)
                {
                    // The first type in GetTypes order that carries the attribute wins, and any
                    // later marked types are ignored.
                    return item;
                }

            }
            return null;
        }




    }
}
