/*
 * Fills the About dialog from the assembly attributes held in GlobalParameters, after the designer
 * has set the default captions.
 */
using System;
using System.Windows.Forms;
using Telveria.FW.Common;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// Shows the product, version and company of the program's assembly.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            this.CenterToParent();
            this.Text = string.Format("{0} {1}", this.Text, GlobalParameters.AssemblyProduct);
            lblProduct.Text = GlobalParameters.AssemblyProduct;
            lblVersion.Text = string.Format("{0} {1}", lblVersion.Text, GlobalParameters.AssemblyVersion.ToString(3));
            lblCompany.Text = GlobalParameters.AssemblyCompany;
        }
    }
}
