/*
 * Looks up a localized string from the project resources by ID, using the current thread's UI
 * culture.
 */
using System.Text;
using System.Threading;

namespace Telveria.FW.WindowsUI.UUT
{
    /// <summary>
    /// 本地化消息管理
    /// </summary>
    public class MessageManager
    {  /// <summary>
        ///  获取消息
        /// </summary>
        /// <param name="messageID"></param>
        /// <returns></returns>
        public static string GetMessage(string messageID)
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string message = Properties.Resources.ResourceManager.GetString(messageID, culture);
            // A missing ID yields an empty string rather than null, so callers can use the result
            // directly.
            if (message == null)
            {
                message = string.Empty;
            }
            return message;
        }
    }

}
