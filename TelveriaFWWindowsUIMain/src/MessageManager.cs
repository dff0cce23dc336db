/*
 * Looks up localized message text by resource key for the calling thread's UI culture, and returns
 * an empty string instead of null when the key is missing.
 */
using System.Text;
using System.Resources;
using System.Globalization;
using System.Threading;
using Telveria.FW.Common;
using Telveria.FW.WindowsUI.Main.Properties;
using Telveria.FW.WindowsUI.Common;
using System.Windows.Forms;

namespace Telveria.FW.WindowsUI.Main
{
    public class MessageManager
    {
        public static string GetMessage(string messageID)
        {
            // The culture comes from the calling thread, so a language change applied to that
            // thread changes the text returned; ResourceManager falls back to parent and neutral
            // resources before it gives null.
            CultureInfo _language = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string _message = Resources.ResourceManager.GetString(messageID, _language);
            // A missing key yields blank text, so message boxes show an empty string rather than
            // failing.
            if (_message == null)
            {
                _message = string.Empty;
            }
            return _message;
        }
    }
}
