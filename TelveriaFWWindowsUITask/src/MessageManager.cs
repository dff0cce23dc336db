/*
 * Looks up localized strings in the assembly's resources for the current thread's UI culture.
 */
using System.Text;
using System.Globalization;
using System.Threading;

namespace Telveria.FW.WindowsUI.Task
{
    /// <summary>
    /// 提供一种访问程序集资源的便捷方式
    /// </summary>
    public class MessageManager
    {
        /// <summary>
        /// 从当前系统程序中集中程序集中加载资源文件
        /// </summary>
        /// <param name="messageID">资源标识</param>
        /// <returns>资源集中指定资源的值</returns>
        public static string GetMessage(string messageID)
        {
            CultureInfo cul = Thread.CurrentThread.CurrentUICulture;

            string pMsg = global::Telveria.FW.WindowsUI.Task.Properties.Resources.ResourceManager.GetString(messageID, cul);
            // A missing key yields an empty string instead of null, so callers can display or
            // format the result directly.
            if (pMsg == null)
            {
                pMsg = string.Empty;
            }
            return pMsg;
        }
    }
}
