/*
 * Finds a chip's plugin .dll under a per-chip folder below ConstValue.ChipDllPath and loads it
 * from its bytes into the shared CommonConstValue.loadedAssemblies cache. It then picks the plugin
 * class by its ChipPluginAttribute and field-frequency version, and builds a chip object either
 * fresh or from saved JSON, attaching a main UserControl named by a "dll,type" string. Other
 * helpers answer support questions, such as whether a chip has a class for a version or which
 * versions both a scan card ini and the chip .dll allow, and list metadata of every chip .dll.
 * GetChipByJson reads and writes shared state on CommonConstValue.Instance:
 * ReceiverCardInstance.FreqVersion, IsVsFreqMode, ChipList, ChipVersion and IChip.
 * GetIsSupportFrequency expects the chip .dll to be in the cache already, and ClearDicDll removes
 * cache entries so the next load reads the file again.
 */
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Helper;
using ChipCommon.Instances;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Log;
using Common.Public.Enums;
using Controls.MessageBox;
using LangStrResource;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Helper;
using Nova.ProductPlatform.Common.Helper;
using Nova.DMLayer.Object.ScanBoard;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;


namespace ChipCommon.Factory
{
    /// <summary>
    /// Stateless static helper; all state it touches lives in CommonConstValue, so results depend
    /// on what earlier calls cached or stored there.
    /// </summary>
    public class ChipFactoryHelper
    {
        #region 实例方法
        /// <summary>
        /// 创建内一级UI界面
        /// </summary>
        /// <returns></returns>
        public static IChipUserControl CreateUserControl(string chipName, string codeChipName, TransferState transferState, out bool isLoadSucceed)
        {
            // The flag starts false and becomes true only when the control is created and its Init
            // reports success; a control whose Init fails is still returned.
            isLoadSucceed = false;
            // Unlike the chip plugins, this UI .dll is loaded by path with LoadFrom and is not
            // stored in the shared assembly cache.
            Assembly assembly = Assembly.LoadFrom(ConstValue.BasePath + @"\Nova.PDLayer.Plugins.ChipCommonUI.dll");
            var controlUserControl = assembly.CreateInstance("Nova.PDLayer.Plugins.ChipCommon.UC_FrequencyCommon") as IChipUserControl;
            if (controlUserControl != null)
            {
                isLoadSucceed = controlUserControl.Init(chipName, codeChipName, transferState);
            }
            return controlUserControl;
        }
        #endregion

        #region 扫描卡芯片静态方法
        
        /// <summary>
        /// 加载内置工具条中的参数对象
        /// </summary>
        /// <returns></returns>
        public static IChipCommon GetChip(string chipType, FreVerionEnum freVerionEnum)
        {
            // The real chip name is mapped to its logical name, and the plugin is looked for in
            // "<ChipDllPath>\<logical name>_Dic"; only files ending in ".dll" count.
            chipType = ChipNameHelper.ChipRealNameToLogicalName(chipType);
            var fullName = $"{ConstValue.ChipDllPath}\\{chipType}_Dic";
            var chipPaths = FileHelper.GetAllFilePath(fullName).Where(x => x.EndsWith(".dll"));
            // With no .dll the user is told the chip is missing and null is returned; the
            // OK/Cancel result is not read.
            if (chipPaths.Count() == 0)
            {
                NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), ModeBase.GetLangStrEx("芯片不存在，请检查芯片列表", "Cabinet_ChipNotExist"),
                MessageBoxButton.OKCancel);
                return null;
            }
            // ReturnNewVersionIndex always yields 0, so the first .dll path listed is the one
            // used.
            var path = chipPaths.ToList()[ReturnNewVersionIndex(chipPaths.ToArray())];
            byte[] tmpAssem = null;
            Assembly assembl;
            // Loading from a byte array keeps the file itself unlocked; caching by path means each
            // file is loaded once, so later calls get the same Assembly and the same Type
            // identities.
            if (!CommonConstValue.loadedAssemblies.ContainsKey(path))
            {
                tmpAssem = File.ReadAllBytes(path);
                assembl = Assembly.Load(tmpAssem);
                CommonConstValue.loadedAssemblies[path] = assembl;
            }
            // Read back from the cache whether just added or loaded earlier, so every caller uses
            // one Assembly object per path.
            assembl = CommonConstValue.loadedAssemblies[path];
            // A null third argument makes the match go by version; FreVerionEnum.Default accepts
            // the first plugin class found.
            var freqType = RetrunFrequency(assembl, freVerionEnum, null);
            if (freqType == null)
            {
                return null;
            }
            IChipCommon instace = assembl.CreateInstance(freqType.FullName) as IChipCommon;
            // The plugin attribute of the concrete class is kept on the instance; later steps read
            // MainFrmDllFullName and AddFrequencyFullName from it.
            instace.ChipPlugin = (instace.GetType().GetCustomAttribute(typeof(ChipPluginAttribute))) as ChipPluginAttribute;
            // MainFrmDllFullName holds "file,type": for "A.dll,B.C" the file BasePath\A.dll is
            // loaded and an instance of type B.C becomes MainWindow.
            var MainCtrol = instace.ChipPlugin.MainFrmDllFullName.Split(',');
            instace.MainWindow = Assembly.LoadFile(ConstValue.BasePath + @"\" + MainCtrol[0]).CreateInstance(MainCtrol[1]) as UserControl;
            return instace;
        }
        /// <summary>
        /// Rebuilds a chip from saved JSON. The plugin class is chosen from the shared receiver
        /// card state, the JSON is deserialized into it, and code chips, plugin attribute, main
        /// window and register labels are then filled in. Returns null when no .dll exists.
        /// </summary>
        public static IChipCommon GetChipByJson(string json, string chipType,string codeChipType)
        {
            chipType = ChipNameHelper.ChipRealNameToLogicalName(chipType);
            var fullName = $"{ConstValue.ChipDllPath}\\{chipType}_Dic";
            var chipPaths = FileHelper.GetAllFilePath(fullName).Where(x => x.EndsWith(".dll"));
            if (chipPaths.Count() == 0)
            {
                NovaMessageBox.Show(ModeBase.GetLangStrEx("芯片不存在，请检查芯片列表", "Cabinet_ChipNotExist"), NovaMessageBoxImage.Information);
                return null;
            }
            // RetrurnIndexByVersion ignores the card's ChipVersion and returns 0, so the first
            // .dll is used here too.
            var path = chipPaths.ToList()[RetrurnIndexByVersion(chipPaths.ToArray(), CommonConstValue.Instance.ReceiverCardInstance.ChipVersion)];
           
            //如果该过过芯片包是第一次加载则先持久化
            if (!CommonConstValue.loadedAssemblies.ContainsKey(path))
            {
                var tmpAssem = File.ReadAllBytes(path);
               var assembl = Assembly.Load(tmpAssem);
                CommonConstValue.loadedAssemblies[path] = assembl;
            }
            var assembly = CommonConstValue.loadedAssemblies[path];
            Type type = null;
            // Selection order: an explicit FreqVersion on the card wins; failing that,
            // IsVsFreqMode leads to the version saved in the card's first ChipList entry;
            // otherwise the fallback after this block applies.
            if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.HasValue)
            {
                type = RetrunFrequency(assembly, CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value, null);
            }
            else
            {
                if (CommonConstValue.Instance.ReceiverCardInstance.IsVsFreqMode.HasValue)
                {
                    var freqVer = GetFrequeencyVersionFromJson(CommonConstValue.Instance.ReceiverCardInstance);
                    // A saved version that is missing or not 1, 2 or 3 comes back as Default, so
                    // the class is matched by the card's IsVsFreqMode flag instead of by version.
                    if (freqVer == FreVerionEnum.Default)
                    {
                        type = RetrunFrequency(assembly, FreVerionEnum.Default, CommonConstValue.Instance.ReceiverCardInstance.IsVsFreqMode);
                    }
                    else
                    {
                        //兼容通过箱体参数的场频标志确定扫描卡的场频信息
                        CommonConstValue.Instance.ReceiverCardInstance.FreqVersion = freqVer;
                        // The version read from the JSON is written back to the shared card first,
                        // so later calls take the explicit-version branch above.
                        type = RetrunFrequency(assembly, CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value, null);
                    }

                }
            }
            // Reached when no branch picked a class, including when neither FreqVersion nor
            // IsVsFreqMode is set; the class is then matched by the chip's support flag from
            // GetIsSupportFrequency.
            if (type == null)
            {
                //兼容旧的箱体的芯片场频版本
                type = RetrunFrequency(assembly, FreVerionEnum.Default, GetIsSupportFrequency(chipType));
            }
            // The target class is only known at run time, so JsonHelper.FromJson<T> is closed over
            // it by reflection and invoked statically with the JSON as its single argument.
            var t = typeof(JsonHelper);//调用JsonHelper的泛型方法
            MethodInfo method = t.GetMethod("FromJson");
            var genericMethod = method.MakeGenericMethod(type);
            var obj = genericMethod.Invoke(null, new object[] { json }) as IChipCommon;

            var lists = new List<object>();
            if (obj != null)
            {
                // Saved code chips are each serialized back to JSON and rebuilt through
                // CodeChipFactoryHelper; entries that come back null are dropped.
                if (obj.CodeChipList?.Count > 0)
                {
                    foreach (var item in obj.CodeChipList)
                    {
                        var codeChip = CodeChipFactoryHelper.GetChipByJson(JsonHelper.ToJson(item), codeChipType);
                        if (codeChip != null)
                        {
                            lists.Add(codeChip);
                        }
                    }
                }
                else
                {
                    // Without saved code chips, one new decode chip per FrequencyDefaults entry is
                    // created and initialized for adding; a null FrequencyDefaults makes the
                    // comparison false, so no chips are made.
                    for (int i = 0; i < obj.FrequencyDefaults?.Count; i++)
                    {
                        var codeChip = CodeChipFactoryHelper.GetDecodeChip(codeChipType);
                        if (codeChip != null)
                        {
                            codeChip.InitParam(TransferState.Add);
                            lists.Add(codeChip);
                        }
                    }
                }
                // The rebuilt list always replaces the deserialized one, so with nothing rebuilt
                // CodeChipList becomes an empty list, not null.
                obj.CodeChipList = lists;

                // A null ChipPlugin after deserializing means the JSON did not carry it: the
                // attribute is read from the class, old parameters held in
                // CommonConstValue.Instance.IChip are copied over, and the card's FreqVersion is
                // set from the attribute.
                if (obj.ChipPlugin == null)
                {
                    //赋值上次的芯片参数到suit
                    obj.ChipPlugin = (obj.GetType().GetCustomAttribute(typeof(ChipPluginAttribute))) as ChipPluginAttribute;
                    ChipToChipList(obj, CommonConstValue.Instance.IChip);
                    CommonConstValue.Instance.ReceiverCardInstance.FreqVersion = obj.ChipPlugin.VsFreqVersion;
                }

                var MainCtrol = obj.ChipPlugin.MainFrmDllFullName.Split(',');
                obj.MainWindow = Assembly.LoadFile(ConstValue.BasePath + @"\" + MainCtrol[0]).CreateInstance(MainCtrol[1]) as UserControl;
                // Registers without a display label get their index as text, so Index 5 shows as
                // "5"; labels already set stay.
                if (obj.Register?.Count > 0)
                {
                    foreach (var registerModel in obj.Register)
                    {
                        registerModel.Registers?.ForEach(item =>
                        {
                            if (string.IsNullOrEmpty(item.IndexMsg))
                            {
                                item.IndexMsg = item.Index.ToString();
                            }
                        });
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// Reduced variant of GetChipByJson: it selects the class the same way but does not read
        /// the version from the card's ChipList, and it returns the bare deserialized object with
        /// no code chips, plugin attribute or main window filled in.
        /// </summary>
        public static IChipCommon GetOldChipByJson(string json,string chipType= "Chip_ICND2055")
        {
            chipType = ChipNameHelper.ChipRealNameToLogicalName(chipType);
            var fullName = $"{ConstValue.ChipDllPath}\\{chipType}_Dic";
            var chipPaths = FileHelper.GetAllFilePath(fullName).Where(x => x.EndsWith(".dll"));
            if (chipPaths.Count() == 0)
            {
                NovaMessageBox.Show(ModeBase.GetLangStrEx("芯片不存在，请检查芯片列表", "Cabinet_ChipNotExist"), NovaMessageBoxImage.Information);
                return null;
            }
            // The version argument is ignored by RetrurnIndexByVersion, so the first .dll is
            // taken.
            var path = chipPaths.ToList()[RetrurnIndexByVersion(chipPaths.ToArray(), CommonConstValue.Instance.ReceiverCardInstance.ChipVersion)];

            //如果该过过芯片包是第一次加载则先持久化
            byte[] tmpAssem;
            Assembly assembl;
            if (!CommonConstValue.loadedAssemblies.ContainsKey(path))
            {
                tmpAssem = File.ReadAllBytes(path);
                assembl = Assembly.Load(tmpAssem);
                CommonConstValue.loadedAssemblies[path] = assembl;
            }
            var assembly = CommonConstValue.loadedAssemblies[path];
            Type type = null;
            if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.HasValue)
            {
                type = RetrunFrequency(assembly, CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value, null);
            }
            else
            {
                // The IsVsFreqMode flag alone picks the class here; with neither value set on the
                // card, the chip's name-based support flag decides.
                if (CommonConstValue.Instance.ReceiverCardInstance.IsVsFreqMode.HasValue)
                {
                    type = RetrunFrequency(assembly, FreVerionEnum.Default, CommonConstValue.Instance.ReceiverCardInstance.IsVsFreqMode);
                }
                else
                {
                    //兼容旧的箱体的芯片场频版本
                    type = RetrunFrequency(assembly, FreVerionEnum.Default, GetIsSupportFrequency(chipType));
                }
            }
            // As in GetChipByJson, a version with no matching class falls back to the chip's
            // name-based support flag.
            if (type == null)
            {
                type = RetrunFrequency(assembly, FreVerionEnum.Default, GetIsSupportFrequency(chipType));
            }
            // Same reflective call of the generic JsonHelper.FromJson as in GetChipByJson.
            var t = typeof(JsonHelper);//调用JsonHelper的泛型方法
            MethodInfo method = t.GetMethod("FromJson");
            var genericMethod = method.MakeGenericMethod(type);
            var obj = genericMethod.Invoke(null, new object[] { json }) as IChipCommon;
            return obj;
        }

        /// <summary>
        /// 获取芯片帧频版本和芯片dll支持的帧频版本的交集
        /// </summary>
        /// <returns></returns>
        public static List<FreVerionEnum> GetChipAndFrame(ModuleChipType chipType, string path)
        {
            // Returns the versions listed for this chip in the scan card ini at path, minus those
            // for which the chip .dll has no plugin class; a null list from GetFrameRateList is
            // returned as null.
            var frameRateVersion = GetFrameRateList((int)chipType, path);

            List<FreVerionEnum> frameRateVersionRemove = new List<FreVerionEnum>();
            // The check runs with isTip false, so versions that fail it are dropped without a
            // message box.
            for (int i = 0; i < frameRateVersion?.Count; i++)
            {
                //如果不能取出最低支持版本，说明不支持
                if (!IsSupportFreVersion(chipType.ToString(), frameRateVersion[i], false))
                {
                    frameRateVersionRemove.Add(frameRateVersion[i]);
                }
            }

            // Removal runs after the scan so the list is not changed while it is being indexed.
            for (int i = 0; i < frameRateVersionRemove?.Count; i++)
            {
                frameRateVersion.Remove(frameRateVersionRemove[i]);
            }

            return frameRateVersion;

        }
        /// <summary>
        /// 判断一个芯片是否支持某个场频版本
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="freVerionEnum"></param>
        /// <returns></returns>
        public static bool IsSupportFreVersion(string chipType, FreVerionEnum freVerionEnum,bool isTip=true)
        {
            // True only when the chip's first .dll has a plugin class for the version. isTip
            // decides whether a missing .dll or a missing version is reported to the user. Default
            // matches any plugin class, so it is true whenever the .dll has one.
            chipType = ChipNameHelper.ChipRealNameToLogicalName(chipType);
            var fullName = $"{ConstValue.ChipDllPath}\\{chipType}_Dic";
            var chipPaths = FileHelper.GetAllFilePath(fullName).Where(x => x.EndsWith(".dll"));
            if (chipPaths.Count() == 0)
            {
                if (isTip)
                {
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), ModeBase.GetLangStrEx("芯片不存在，请检查芯片列表", "Cabinet_ChipNotExist"),
                       MessageBoxButton.OKCancel);
                }
                return false;
            }
            // First .dll path, as ReturnNewVersionIndex returns 0; the assembly is loaded and
            // cached here, which later GetIsSupportFrequency calls rely on.
            var path = chipPaths.ToList()[ReturnNewVersionIndex(chipPaths.ToArray())];
            byte[] tmpAssem = null;
            Assembly assembl;
            if (!CommonConstValue.loadedAssemblies.ContainsKey(path))
            {
                tmpAssem = File.ReadAllBytes(path);
                assembl = Assembly.Load(tmpAssem);
                CommonConstValue.loadedAssemblies[path] = assembl;
            }
            assembl = CommonConstValue.loadedAssemblies[path];
            var freqType = RetrunFrequency(assembl, freVerionEnum, null);
            if (freqType == null)
            {
                if (isTip)
                {
                    //该芯片不支持场频自适应{0}版本,请在箱体信息界面重新选择场频版本
                    NovaMessageBox.Show(ModeBase.GetLangStrEx("提示", "CabinetStr_Tip"), string.Format(ModeBase.GetLangStrEx("该芯片不支持场频自适应{0}版本,请在箱体信息界面重新选择场频版本!", "Cabinet_VersionNotMatch"), freVerionEnum.Description()), MessageBoxButton.OK);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports whether at least one .dll exists for the chip; unlike the loaders it does not
        /// load or cache the assembly.
        /// </summary>
        public static bool IsChipExists(string chipName)
        {
            chipName = ChipNameHelper.ChipRealNameToLogicalName(chipName);
            var fullName = $"{ConstValue.ChipDllPath}\\{chipName}_Dic";
            var chipPaths = FileHelper.GetAllFilePath(fullName).Where(x => x.EndsWith(".dll"));
            if (chipPaths.Count() == 0)
            {
                NovaMessageBox.Show(ModeBase.GetLangStrEx("芯片不存在，请检查芯片列表", "Cabinet_ChipNotExist"), NovaMessageBoxImage.Information);
                return false;
            }
            var path = chipPaths.ToList()[ReturnNewVersionIndex(chipPaths.ToArray())];
            // The chosen path comes from the non-empty file list, so this second message fires
            // only for an empty path string.
            if (string.IsNullOrEmpty(path))
            {
                NovaMessageBox.Show(ModeBase.GetLangStrEx("芯片不存在，请检查芯片列表", "Cabinet_ChipNotExist"), NovaMessageBoxImage.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 清理无效持久化不同芯片包的
        /// </summary>
        /// <param name="paths"></param>
        public static void ClearDicDll(string[] paths)
        {
            // Cache keys must match exactly, so doubled backslashes are first collapsed to single
            // ones; paths that are not cached are skipped, and the next load of a removed path
            // reads the file again.
            foreach (var item in paths)
            {
                var newItem = item.Replace(@"\\", @"\");
                if (CommonConstValue.loadedAssemblies.ContainsKey(newItem))
                    CommonConstValue.loadedAssemblies.Remove(newItem);
            }
        }
        #endregion
        #region 公共
        /// <summary>
        /// Deserializes JSON into a type known only at run time by closing
        /// JsonHelper.FromJson&lt;T&gt; over t; ChipToChipList uses it to convert card parameters.
        /// </summary>
        public static object GetValueByJson(string json, Type t)
        {

            var ty = typeof(JsonHelper);//调用JsonHelper的泛型方法
            MethodInfo method = ty.GetMethod("FromJson");
            var genericMethod = method.MakeGenericMethod(t);
           return genericMethod.Invoke(null, new object[] { json });
        }
       /// <summary>
        /// 获取芯片
        /// </summary>
        /// <returns></returns>
        public static List<ChipModel> GetAllChipAssemblys()
        {
            // Scans every .dll under ChipDllPath, loading and caching any not yet cached, and
            // returns one ChipModel per assembly that carries a ChipAttribute; assemblies without
            // it add nothing.
            var tempchipModels = new List<ChipModel>();
            var paths = FileHelper.GetAllFilePath(ConstValue.ChipDllPath).Where(x => x.EndsWith(".dll")).ToList();
            foreach (var item in paths)
            {
                if (CommonConstValue.loadedAssemblies.ContainsKey(item))
                {
                    GetAssemblyInfo(tempchipModels, item, CommonConstValue.loadedAssemblies[item]);
                }
                else
                {
                    var tmpAssem = File.ReadAllBytes(item);
                    Assembly assembl = Assembly.Load(tmpAssem);
                    CommonConstValue.loadedAssemblies[item] = assembl;
                    if (assembl != null)
                    {
                        GetAssemblyInfo(tempchipModels, item, assembl);
                    }
                }
            }
            return tempchipModels;
        }

        /// <summary>
        /// Opens the add-frequency window named by the plugin's AddFrequencyFullName ("file,type").
        /// It calls the constructor at index 2 of the public constructors with (frequencyEnum,
        /// chipCommon) and returns null when the type has fewer than three.
        /// </summary>
        public static Window CreateAddFrequency(IChipCommon chipCommon, FrequencyEnum frequencyEnum)
        {
            var assemblyStr = chipCommon.ChipPlugin.AddFrequencyFullName.Split(',');
            Type GoalType = Assembly.LoadFile(ConstValue.BasePath + @"\" + assemblyStr[0]).GetType(assemblyStr[1]);
            ConstructorInfo[] ctors = GoalType.GetConstructors();
            if (ctors != null && ctors.Length >= 3)
            {
                return ctors[2].Invoke(new object[] { frequencyEnum, chipCommon }) as Window;
            }
            return null;
        }

        /// <summary>
        /// Asks the chip's plugin .dll, through an assembly-level attribute, for the object that
        /// decides frequency support; without that attribute or its name, the by-name checker in
        /// ChipCommon.dll is used. The .dll must already be in loadedAssemblies, since the
        /// dictionary indexer is used.
        /// </summary>
        public static bool GetIsSupportFrequency(string chipType)
        {
            chipType = ChipNameHelper.ChipRealNameToLogicalName(chipType);
            var fullName = $"{ConstValue.ChipDllPath}\\{chipType}_Dic";
            var chipPaths = FileHelper.GetAllFilePath(fullName).Where(x => x.EndsWith(".dll"));
            var path = chipPaths.ToList()[ReturnNewVersionIndex(chipPaths.ToArray())];
            var assembly = CommonConstValue.loadedAssemblies[path];
            var attribute = assembly.GetCustomAttribute(typeof(GetIsSupportFrequencyAttribte)) as GetIsSupportFrequencyAttribte;
            if (attribute == null || string.IsNullOrEmpty(attribute.GetIsSupportFrequencyFullName))
            {
                IGetIsSupportFrequency getIsSupportFrequency = Assembly.LoadFrom(ConstValue.BasePath + @"\ChipCommon.dll").CreateInstance("ChipCommon.Instances.GetIsSupportFrequencyByName") as IGetIsSupportFrequency;
                return getIsSupportFrequency.GetIsSupportFrequency(chipType);
            }
            else
            {
                // The attribute value is "file,type", handled like MainFrmDllFullName: the file
                // under BasePath is loaded and the named type created.
                var assemblyStr = attribute.GetIsSupportFrequencyFullName.Split(',');
                IGetIsSupportFrequency getIsSupportFrequency = Assembly.LoadFile(ConstValue.BasePath + @"\" + assemblyStr[0]).CreateInstance(assemblyStr[1]) as IGetIsSupportFrequency;
                return getIsSupportFrequency.GetIsSupportFrequency(chipType);
            }
        }

        /// <summary>
        /// Decides support from the name alone with a new by-name checker; no .dll is looked up and
        /// the name is not converted to its logical form.
        /// </summary>
        public static bool GetChipIsSupportFrequency(string chipName)
        {
            IGetIsSupportFrequency getIsSupportFrequency = new GetIsSupportFrequencyByName();
            return getIsSupportFrequency.GetIsSupportFrequency(chipName);
        }

        /// <summary>
        /// 判断该类型中是否实现了接口 兼容接口无参数的情况
        /// </summary>
        /// <param name="classType">类</param>
        /// <param name="interfaceType">泛型接口 如果为泛型接口为泛型接口传入类型参数</param>
        public static bool HasImplementInterface(Type classType, Type interfaceType)
        {
            // An open generic such as IList<> is matched by generic type definition, so List<int>
            // counts as implementing it; a closed or non-generic interface must be equal, so
            // List<int> does not implement IList<string>.
            if (interfaceType == null) return false;
            var requireIsGenericType = interfaceType.IsGenericType;
            var requireIsEmptyGeneric = interfaceType.ContainsGenericParameters; //true 为空泛型类型 一个接口有多个泛型参数也是空的 false为已制定的定义泛型或者非泛型

            var allClassInterfaceTypes = classType.GetInterfaces().ToList();

            var implementInterface = allClassInterfaceTypes.Where(classInterface =>
                             {
                                 //非空泛型接口+精确匹配后的结果才是使用泛型+完全泛型的类的结果
                                 if (requireIsGenericType && requireIsEmptyGeneric)
                                 {
                                     return classInterface.IsGenericType && (classInterface.GetGenericTypeDefinition() == interfaceType);
                                 }

                                 //已经指定了泛泛型 非泛型判断的情况
                                 return classInterface == interfaceType;
                             }).FirstOrDefault(x => x.Name == interfaceType.Name);
            return implementInterface != null;
        }

        /// <summary>
        /// Scans the assembly's types in GetTypes order and returns the first with a
        /// ChipPluginAttribute that matches. A non-null isSupportFrequency compares only the
        /// attribute's IsSupportFrequency flag and ignores the version; otherwise Default accepts
        /// the first plugin class and other versions need an equal VsFreqVersion. Returns null when
        /// nothing matches.
        /// </summary>
        public static Type RetrunFrequency(Assembly assembly, FreVerionEnum freVerionEnum, bool? isSupportFrequency)
        {
            var types = assembly.GetTypes();
            foreach (var type in types)
            {
                //获取自定义属性
                var chipPlugin = type.GetCustomAttribute(typeof(ChipPluginAttribute)) as ChipPluginAttribute;
                if (chipPlugin != null)
                {
                    if (isSupportFrequency != null)
                    {
                        if (chipPlugin.IsSupportFrequency == isSupportFrequency)
                            return type;
                    }
                    else
                    {
                        if (freVerionEnum == FreVerionEnum.Default)
                            return type;
                        if (chipPlugin.VsFreqVersion == freVerionEnum)
                            return type;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Tests V1_0, V2_0 and V3_0 in that order without message boxes and returns the last one
        /// supported: with V1_0 and V2_0 supported the answer is V2_0. With none, including when
        /// the chip has no .dll, it is V1_0.
        /// </summary>
        public static FreVerionEnum GetLastFrequencyVersion(ModuleChipType chipType)
        {
            var freVerionEnums = new List<FreVerionEnum>() { FreVerionEnum.V1_0, FreVerionEnum.V2_0, FreVerionEnum.V3_0 };
            List<FreVerionEnum> frameRateVersion = new List<FreVerionEnum>();
            for (int i = 0; i < freVerionEnums?.Count; i++)
            {
                //如果不能取出最低支持版本，说明不支持
                if (IsSupportFreVersion(chipType.ToString(), freVerionEnums[i], false))
                {
                    frameRateVersion.Add(freVerionEnums[i]);
                }
            }
            if (frameRateVersion.Count > 0)
            {
                return frameRateVersion[frameRateVersion.Count - 1];
            }
            return FreVerionEnum.V1_0;
        }

        #endregion

        #region 私有
        /// <summary>
        /// 获取json当中的FrequeencyVersion
        /// </summary>
        /// <param name="receiverCard"></param>
        /// <returns></returns>
        private static FreVerionEnum GetFrequeencyVersionFromJson(ReceiverCard receiverCard)
        {
            // No card, no chip list or an empty one means nothing saved, so Default is returned.
            if (receiverCard == null || receiverCard.ChipList == null || receiverCard.ChipList.Count <= 0)
            {
                return FreVerionEnum.Default;
            }
            try
            {
                // Only the first ChipList entry is read; its string form must be a JSON object,
                // and its top-level VsFreqVersion is parsed as a float, so "2" and "2.0" both give
                // 2f and map to V2_0.
                var obj = (JObject)JsonConvert.DeserializeObject(receiverCard.ChipList[0].ToString());
                float childValue = 0f;
                foreach (var child in obj.Children())
                {
                    var childProperty = child as JProperty;
                    if (childProperty.Name.ToString() == "VsFreqVersion")
                    {
                        childValue = float.Parse(childProperty.Value.ToString());
                    }
                }
                // A missing property leaves 0, and any value other than 1, 2 or 3 also maps to
                // Default.
                if (childValue == 1f)
                {
                    return FreVerionEnum.V1_0;
                }
                else if (childValue == 2f)
                {
                    return FreVerionEnum.V2_0;
                }
                else if (childValue == 3f)
                {
                    return FreVerionEnum.V3_0;
                }
                else
                {
                    return FreVerionEnum.Default;
                }
            }
            catch (Exception ex)
            {
                // Parsing failures, such as a non-object entry or a non-numeric value, are logged
                // and Default is returned.
                LogHelper.WriteLog(new MsgInfo() { Caption = "ChipFactoryHelper", Content = "GetFrequeencyVersionFromJson Exception=" + ex.Message, ErrLevel = ErrLevel.Info });
            }
            return FreVerionEnum.Default;
        }

        /// <summary>
        /// 过芯片页面的传参数转化到suit
        /// </summary>
        /// <param name="chipCommon"></param>
        /// <param name="chipOld"></param>
        private static void ChipToChipList(IChipCommon chipCommon, object chipOld)
        {
            // Copies parameters from the previous chip object into the new one and then clears the
            // shared references. Card parameters are converted by a JSON round trip into the new
            // CardParam type, and registers are rebuilt from each saved group's RealRegisters. Any
            // exception is logged, and the shared IChip and card Chip are then left as they were.
            try
            {
                if (chipOld == null)
                    return;
                // For each property only the first custom attribute is checked, by type name; the
                // property is kept only if that attribute is a DataTypeAttribute.
                var dataTypePropertys = chipOld.GetType().GetProperties().Where(x =>
                {
                    var attributes = x.GetCustomAttributes();
                    foreach (var item in attributes)
                    {
                        if (item.GetType().Name == "DataTypeAttribute")
                            return true;
                        return false;
                    }
                    return false;
                });
                //芯片参数
                foreach (var item in dataTypePropertys)
                {
                    // Every kept property whose name contains "CardParam" is written to the new
                    // chip's single CardParam property, so with several such properties the last
                    // one processed wins.
                    if (item.Name.Contains("CardParam"))
                    {
                        var newPropertyInfo = chipCommon.GetType().GetProperty("CardParam");
                        if (newPropertyInfo != null)
                        {
                            //芯片参数
                            var cardParam = item.GetValue(chipOld) as IList;
                            //suit的参数定义
                            var newTypeValue = Activator.CreateInstance(newPropertyInfo.PropertyType) as IList;
                            newTypeValue = GetValueByJson(JsonHelper.ToJson(cardParam), newTypeValue.GetType()) as IList;
                            newPropertyInfo.SetValue(chipCommon, newTypeValue);
                        }
                    }
                }
                // The old chip is turned into a JObject, and each element of its Register array
                // gives its RealRegisters property as a JSON string for a List<Register>; groups
                // without it or with an empty list are skipped.
                var jobj = JObject.Parse(JsonHelper.ToJson(chipOld));
                List<RegisterModel> registers = new List<RegisterModel>();
                foreach (JToken registerGroup in jobj["Register"].Children())
                {
                    var realRegistersProperty = registerGroup["RealRegisters"]?.Parent;
                    var registerStr = (realRegistersProperty as JProperty)?.Value.ToString();
                    if (string.IsNullOrEmpty(registerStr))
                    {
                        continue;
                    }
                    var register = JsonHelper.FromJson<List<Register>>(registerStr);
                    if (register != null && register.Count > 0)
                    {
                        registers.Add(new RegisterModel() { Registers = register });
                    }
                }

                // The deserialized registers are replaced only when at least one group was
                // rebuilt.
                if (registers.Count > 0 && chipCommon != null)
                {
                    chipCommon.Register = registers;
                }
                // Clearing the shared old chip means its parameters are handed over once; the next
                // GetChipByJson without a plugin attribute finds null and copies nothing.
                CommonConstValue.Instance.IChip = null;
                CommonConstValue.Instance.ReceiverCardInstance.Chip = null;
            }
            catch (Exception ex)
            {
                DefaultLogger.Instance.Log("ChipFactoryHelper", "ChipToChipList Exception=" + ex.ToString());
                LogHelper.WriteLog(new MsgInfo() { Caption = "ChipFactoryHelper", Content = "ChipToChipList Exception=" + ex.Message, ErrLevel = ErrLevel.Info });
            }
        }

        /// <summary>
        /// 获取帧频列表
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static List<FreVerionEnum> GetFrameRateList(int chipId, string path)
        {
            // Reads the scan card ini JSON at path. With no functions section all three versions
            // are returned; with functions but no chip table the versions come from the function
            // flags; otherwise the chip's own V1.0/V2.0/V3.0 flags decide. An empty path gives
            // null, and an unreadable ini gives null after an error message.
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            var scanPcbIni = JsonHelper.FromJson<ScanCardIni>(GetJsonFile(path));
            if (scanPcbIni == null)
            {
                LogHelper.WriteLog(new MsgInfo() { Caption = "ChipFactoryHelper", Content = "GetFrameRateList 获取的Ini为null", ErrLevel = ErrLevel.Info });
                NovaMessageBox.ShowError(ModeBase.GetLangStrEx("获取帧频版本支持失败", "GetFrameVerFailTip"));
                return null;
            }
            else if (scanPcbIni.functions == null)
            {
                return new List<FreVerionEnum>() { FreVerionEnum.V1_0, FreVerionEnum.V2_0, FreVerionEnum.V3_0 };
            }
            else if (scanPcbIni.ChipSupports == null || scanPcbIni.ChipSupports.Count < 1)
            {
                return GetFrameByFunction(scanPcbIni.functions);
            }
            else
            {
                var frameLists = GetFrameByFunction(scanPcbIni.functions);
                var frameRateList = new List<FreVerionEnum>();
                //找到集合中芯片型号为扫描卡的同时码值和V1_0_PCB_Ini_Setting相应的位置
                var chipInfo = scanPcbIni.ChipSupports.Find(c => c.ChipType == 0 && Convert.ToInt32(c.ChipCode, 16) == chipId);
                if (chipInfo != null)
                {
                    // Only the keys "V1.0", "V2.0" and "V3.0" with a true value add a version, in
                    // the order the entries are listed; other keys are ignored.
                    foreach (var item in chipInfo?.FieldFreqAdaps)
                    {
                        if (item.Key == "V1.0")
                        {
                            if (item.Value)
                            {
                                frameRateList.Add(FreVerionEnum.V1_0);
                            }
                        }
                        else if (item.Key == "V2.0")
                        {
                            if (item.Value)
                            {
                                frameRateList.Add(FreVerionEnum.V2_0);
                            }
                        }
                        else if (item.Key == "V3.0")
                        {
                            if (item.Value)
                            {
                                frameRateList.Add(FreVerionEnum.V3_0);
                            }
                        }
                    }
                }
                return frameRateList;
            }
        }

        /// <summary>
        /// 函数用于找出满足条件的芯片支持的版本
        /// </summary>
        /// <param name="functions"></param>
        /// <returns></returns>
        private static List<FreVerionEnum> GetFrameByFunction(List<Function> functions)
        {
            // V1_0 is always in the result; V2_0 and V3_0 are added only when their function entry
            // exists and is enabled, so the list is ordered V1, V2, V3 and a missing entry counts
            // as unsupported.
            List<FreVerionEnum> freVerionEnums = new List<FreVerionEnum>();
            // 添加V1_0版本
            freVerionEnums.Add(FreVerionEnum.V1_0);
            //四代为长度为1、五代为长度为119
            if (functions?.Count > 0)
            {
                // 通过Byte和Bit属性找到特定的元素
                // 9.1   0x02000228(032, 042,043)
                var function_V3 = functions.Find(c => c.Byte == "0x02000228" && c.Bit == 4);
                //9.1 0x02000227 (037)
                var function_V2 = functions.Find(c => c.Byte == "0x02000227" && c.Bit == 7);
                // 检查Function属性信息是否为True
                if (function_V2?.Enable ?? false)
                {
                    // 添加V2_0版本
                    freVerionEnums.Add(FreVerionEnum.V2_0);
                }
                // 检查Function属性信息是否为True
                if (function_V3?.Enable ?? false)
                {
                    // 添加V3_0版本
                    freVerionEnums.Add(FreVerionEnum.V3_0);
                }
            }            
            // 返回构建好的芯片场频集合
            return freVerionEnums;
        }

        /// <summary>
        /// 获取Json文件内容
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private static string GetJsonFile(string filePath)
        {
            // OpenOrCreate creates an empty file when none exists and returns an empty string;
            // read-write sharing lets the file be opened while other handles hold it.
            string strJson = string.Empty;
            using (FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                {
                    strJson = sr.ReadToEnd().ToString();
                }
            }
            return strJson;
        }

        /// <summary>
        /// 获取芯片信息集合
        /// </summary>
        /// <param name="tempchipModels"></param>
        /// <param name="item"></param>
        /// <param name="assembly"></param>
        private static void GetAssemblyInfo(List<ChipModel> tempchipModels, string item, Assembly assembly)
        {
            // Builds a ChipModel from the assembly-level ChipAttribute and keeps the .dll path in
            // FullName. Type and company descriptions are passed through GetLangStrEx with the
            // description as both text and key. Exceptions are logged and nothing is added.
            try
            {
                var attr = assembly.GetCustomAttribute(typeof(ChipAttribute)) as ChipAttribute;
                if (attr != null)
                {
                    ChipModel chipModel = new ChipModel
                    {
                        ChipName = attr.ChipName,
                        ChipType = ModeBase.GetLangStrEx(attr.ChipType.Description(), attr.ChipType.Description()),
                        ChipCompany = ModeBase.GetLangStrEx(attr.ChipFactory.Description(), attr.ChipFactory.Description()),
                        ChipVersion = attr.ChipVersion,
                        ChipUpdateTime = attr.ChipCreateDateTime,
                        ChipDesc = attr.ChipDesc,
                        FullName = item
                    };
                    if (chipModel != null)
                    {
                        tempchipModels.Add(chipModel);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo() { Caption = "ChipFactoryHelper", Content = "GetAssemblyInfo Exception =" + ex.Message, ErrLevel = ErrLevel.Info });
            }
        }

        /// <summary>
        /// Always returns 0; the version is not consulted, so callers take the first .dll path in
        /// their list.
        /// </summary>
        private static int RetrurnIndexByVersion(string[] paths, string version)
        {
            return 0;
        }

        /// <summary>
        /// Always returns 0, so every caller uses the first .dll path found for the chip.
        /// </summary>
        private static int ReturnNewVersionIndex(string[] paths)
        {
            return 0;
        }

        #endregion
    }
}
