using System.Windows.Forms;

namespace Telveria.FW.WindowsUI.Base
{
    /// <summary>
    /// Base of the main window (001 MainForm).
    /// </summary>
    public class BaseForm : Form
    {
    }
}
