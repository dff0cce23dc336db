/*
 * Looks up a localized string by resource ID for the current thread's UI culture, and returns an
 * empty string instead of null when no entry exists.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telveria.FW.WindowsUI.Common.Properties;

namespace Telveria.FW.WindowsUI.Common
{
    /// <summary>
    /// Provides localized messages.
    /// </summary>
    public class MessageManager
    {
        /// <summary>
        /// Internationalizes the message
        /// </summary>
        /// <param name="messageID">The message ID.</param>
        public static string GetMessage(string messageID)
        {
            // The UI culture (not CurrentCulture) picks the resource set, so message language
            // follows the user's display language.
            var cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;

            String msg
                = Resources.ResourceManager.GetString(messageID, cultureInfo);

            if (msg == null)
                return String.Empty;

            return msg;
        }
    }
}
