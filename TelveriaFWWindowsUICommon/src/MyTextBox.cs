using System.Windows.Forms;

namespace Telveria.FW.WindowsUI.Common
{
    /// <summary>
    /// The project's text box; the forms use it as a plain TextBox.
    /// </summary>
    public class MyTextBox : TextBox
    {
    }
}
