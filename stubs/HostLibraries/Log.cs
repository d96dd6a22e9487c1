// Stand-in for the host's logging libraries (Common.Log and Nova.SampleFrameWork.Log): each entry
// is written as one line to standard error.
using System;

namespace Common.Log
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum ErrLevel
    {
        Info,
        Error
    }

    /// <summary>
    /// 日志内容
    /// </summary>
    public class MsgInfo
    {
        public string Caption { get; set; }

        public string Content { get; set; }

        public ErrLevel ErrLevel { get; set; }
    }

    /// <summary>
    /// 日志帮助类
    /// </summary>
    public class LogHelper
    {
        public static void WriteLog(MsgInfo msgInfo)
        {
            Console.Error.WriteLine("[{0}] {1}: {2}", msgInfo.ErrLevel, msgInfo.Caption, msgInfo.Content);
        }
    }
}

namespace Nova.SampleFrameWork.Log
{
    using global::Common.Log;

    /// <summary>
    /// 默认日志
    /// </summary>
    public class DefaultLogger
    {
        public static DefaultLogger Instance { get; } = new DefaultLogger();

        public void Log(string caption, string text)
        {
            LogHelper.WriteLog(new MsgInfo { Caption = caption, Content = text, ErrLevel = ErrLevel.Info });
        }
    }
}
