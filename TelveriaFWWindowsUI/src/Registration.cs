/*
 * Checks registration before use by loading a verifier executable from the assembly's own folder
 * and calling its static verification method through reflection. The install directory, company
 * and product are packed into a pipe-separated StringBuilder and passed to the verifier. A nonzero
 * result shows that builder's text to the user. Any failure returns false.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace Telveria.FW.WindowsUI
{
    /// <summary>
    /// Registration
    /// </summary>
    public class Registration
    {
        /// <summary>
        /// Validate
        /// </summary>
        /// <returns></returns>
        public static bool Validate()
        {
            bool bRegValidated = true;
            try
            {
                Assembly Asm = Assembly.GetExecutingAssembly();
                AssemblyCompanyAttribute companyAttr =
                             (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(Asm, typeof(AssemblyCompanyAttribute));
                AssemblyProductAttribute productAttr =
                             (AssemblyProductAttribute)Attribute.GetCustomAttribute(Asm, typeof(AssemblyProductAttribute));
                string strproductAttr = productAttr.Product;

                // The verifier must sit beside the executing assembly, since its path is built
                // from that assembly's directory.
                string strLibPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\SPATools.exe";
                if (!File.Exists(strLibPath))
                {
                    MessageBox.Show(string.Format("The Software file of {0} is corrupted or some files are missing, resulting in use can not continue, please reinstall it.", strproductAttr));
                    bRegValidated = false;
                    return bRegValidated;
                }
                StringBuilder strbTemPath = new StringBuilder();
                // The first field is empty, so the text starts with '|' followed by the directory,
                // company and product.
                strbTemPath.Append(string.Format("{0}|{1}|{2}|{3}",
                                                                                 "",
                                                                                 Path.GetDirectoryName(Asm.Location),
                                                                                 companyAttr.Company,
                                                                                 productAttr.Product));
                Assembly assemblyCD = Assembly.LoadFile(strLibPath);
                Type tCDKey = assemblyCD.GetType("CSTSN.UserInterface.CDKeyVerifierV1");
                // Passing the StringBuilder instance lets the invoked method change its contents,
                // and the text is read back after the call for display.
                Object typeResult = tCDKey.InvokeMember("VerifySoftware", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, new Object[] { strbTemPath });

                // Zero means verified; any other integer shows the message, and a non-numeric
                // result throws into the catch.
                int strIResult = int.Parse(typeResult.ToString());
                string strMessage = strbTemPath.ToString();

                if (strIResult == 0)
                {
                }
                else
                {
                    MessageBox.Show(strMessage);
                    bRegValidated = false;
                    return bRegValidated;
                }
            }
            catch (Exception ex)
            {

                // Reflection wraps errors from the invoked method in an inner exception, so only
                // that message is shown; other exceptions return false silently.
                if (ex.InnerException != null)
                    MessageBox.Show(ex.InnerException.Message);

                bRegValidated = false;
            }

            return bRegValidated;

        }
    }
}
