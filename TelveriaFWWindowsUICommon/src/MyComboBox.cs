using System.Windows.Forms;

namespace Telveria.FW.WindowsUI.Common
{
    /// <summary>
    /// The project's combo box; the forms use it as a plain ComboBox.
    /// </summary>
    public class MyComboBox : ComboBox
    {
    }
}
