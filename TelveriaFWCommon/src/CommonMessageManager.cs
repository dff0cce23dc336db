using System;
using Telveria.FW.Common.Properties;

namespace Telveria.FW.Common
{
    /// <summary>
    /// Provides the localized texts of Telveria.FW.Common.
    /// </summary>
    public class CommonMessageManager
    {
        /// <summary>
        /// Internationalizes the message
        /// </summary>
        /// <param name="messageID">The message ID.</param>
        public static string GetMessage(string messageID)
        {
            var cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;

            String msg
                = Resources.ResourceManager.GetString(messageID, cultureInfo);

            // A missing resource key yields an empty string rather than null.
            if (msg == null)
                return String.Empty;

            return msg;
        }
    }
}
