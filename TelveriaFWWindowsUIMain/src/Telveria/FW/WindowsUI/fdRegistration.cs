/*
 * Checks at run time whether the installed software passes an external validator, returning true
 * only when it does. Validate reads this assembly's company and product attributes and looks for
 * the validator executable in the same directory. It then loads that executable by reflection and
 * calls its static verifying method with a pipe-separated input. A missing file, a nonzero result
 * or any exception shows a message box and yields false.
 */
using System;
using System.Windows;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Resources;


namespace Telveria.FW.WindowsUI
{
    public class fdRegistration
    {

        public static bool Validate()
        {
            bool Ret = true;

            try
            {
            // get the product and company strings
            Assembly assembly = Assembly.GetExecutingAssembly();
            // If either attribute is absent the cast yields null, so reading its property throws
            // and the catch returns false.
            AssemblyCompanyAttribute companyAttr = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute));
            AssemblyProductAttribute productAttr = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));

            string strProduct = productAttr.Product;

            // load the validator dll
            // first got the directory where this exe is located
            string exeLocation = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\SPATools.exe";

            if (!File.Exists(exeLocation))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(Main.MessageManager.GetMessage("MESSAGE_ERROR_SOFTWARE_FILES_CORRUPTED_MISSING_REINSTALL_IT"), strProduct));
                Ret = false;
                return Ret;
            }
                    
            // create the input string
            System.Text.StringBuilder inString = new System.Text.StringBuilder();
            // Field order is empty, directory, company, product, so the text always begins with
            // "|".
            inString.Append (string.Format("{0}|{1}|{2}|{3}", "", System.IO.Path.GetDirectoryName(assembly.Location), companyAttr.Company, productAttr.Product)); 
            
            // load the validator assembly
            Assembly assemblyInst = System.Reflection.Assembly.LoadFile(exeLocation);
            Type type = assemblyInst.GetType("CSTSN.UserInterface.CDKeyVerifierV1");
                       
            // The builder itself is passed, not its text, so the validator receives the same
            // object that is read back afterwards.
            object objRet = type.InvokeMember("VerifySoftware", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Static, null, null, new object[] { inString });
            int iRet = Int32.Parse(objRet.ToString());
            // The builder's text after the call is what the message box shows when verification
            // fails.
            string strError = inString.ToString();
            // Zero means the check passed; any other integer fails, and non-numeric text throws in
            // the parse above.
            if(iRet != 0) // bad
            {
                    System.Windows.Forms.MessageBox.Show(strError);
                    Ret = false;
                    return Ret;
            }
                              
            }
            catch (Exception ex)
            {
                    // Exceptions thrown inside the invoked method arrive wrapped, so the inner
                    // message is shown; with no inner exception nothing is displayed but false is
                    // still returned.
                    if (ex.InnerException != null)
                         System.Windows.Forms.MessageBox.Show(ex.InnerException.Message);
                    Ret = false;
                
            }

            return Ret;
        }

        
    }
}
