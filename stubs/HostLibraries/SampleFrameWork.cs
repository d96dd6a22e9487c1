// Stand-in for the host's framework library Nova.SampleFrameWork: the helpers that ChipCommon calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 枚举扩展
    /// </summary>
    public static class EnumExtension
    {
        /// <summary>
        /// The value's [Description] text, else its name.
        /// </summary>
        public static string Description(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
            return attribute?.Description ?? value.ToString();
        }
    }
}

namespace Nova.SampleFrameWork.Utilities.Helper
{
    /// <summary>
    /// 文件帮助类
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// Every file in the folder and its subfolders, in one separator form; none when the folder
        /// does not exist.
        /// </summary>
        public static List<string> GetAllFilePath(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return new List<string>();
            }
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(x => x.Replace('\\', Path.DirectorySeparatorChar)).ToList();
        }
    }

    /// <summary>
    /// Json帮助类
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// default(T) for empty or unreadable text.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return default(T);
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (JsonException)
            {
                return default(T);
            }
        }

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}

namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// 单例
    /// </summary>
    public class NormalSingleton<T> where T : new()
    {
        private static readonly Lazy<T> instance = new Lazy<T>(() => new T());

        public static T Instance => instance.Value;
    }
}

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// 数值类型（十/十六）进制
    /// </summary>
    public enum EnumNumberTypes
    {
        Decimal,
        Hexadecimal
    }

    /// <summary>
    /// 校验方式
    /// </summary>
    public enum VerifyModeEnum
    {
        LimitedValue
    }
}
