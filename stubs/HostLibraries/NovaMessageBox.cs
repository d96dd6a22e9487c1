// Stand-in for the host's dialog library Controls.MessageBox: nobody is there to answer, so the
// texts are written to standard output and a question is answered as Cancel.
using System;
using System.Windows;

namespace Controls.MessageBox
{
    /// <summary>
    /// 提示框图标
    /// </summary>
    public enum NovaMessageBoxImage
    {
        Information
    }

    /// <summary>
    /// 提示框
    /// </summary>
    public class NovaMessageBox
    {
        /// <summary>
        /// Declared before the overload that names a WPF type: Mono matches a call against the
        /// overloads in declaration order and cannot read that one's signature.
        /// </summary>
        public static void Show(string text, NovaMessageBoxImage image)
        {
            Console.WriteLine(text);
        }

        /// <summary>
        /// Returns false, as Cancel.
        /// </summary>
        public static bool Show(string caption, string text, MessageBoxButton button)
        {
            Console.WriteLine("{0}: {1}", caption, text);
            return false;
        }

        public static void ShowError(string text)
        {
            Console.WriteLine(text);
        }
    }
}
