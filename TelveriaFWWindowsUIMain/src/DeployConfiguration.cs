/*
 * Reads a deployment version number by reflection from a separate library that sits beside the
 * running assembly. It returns -1 when that library is missing, when the property value is null,
 * or when any step throws.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;

namespace Telveria.FW.WindowsUI.Main
{
    /// <summary>
    /// Deployment file information
    /// </summary>
    public class DeployConfiguration
    {
        #region External reference method

        /// <summary>
        /// External functions
        /// </summary>
        /// <returns>Return the deployment configuration file</returns>
        public static int GetDeployConfiguration()
        {
            int retvalue = -1;
            try
            {
                // The library is looked up only in the directory of the executing assembly, not on
                // any search path.
                string deployPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Telveria.FW.Common.Deploy.dll";
                if (!File.Exists(deployPath))
                {
                    retvalue = -1;
                    return retvalue;
                }
                Assembly assembly = Assembly.LoadFile(deployPath);
                Type type = assembly.GetType("Telveria.FW.Common.Deploy.DeployConfiguration");
                // Passing true lets a non-public parameterless constructor be used.
                object obj = Activator.CreateInstance(type, true);
                PropertyInfo field = type.GetProperty("DeployVersion");
                object retobj = field.GetValue(obj, null);
                if (retobj != null)
                {
                    // If the value is not a valid integer, TryParse sets retvalue to 0, so a
                    // non-numeric version yields 0 rather than -1.
                    int.TryParse(retobj.ToString(), out retvalue);
                }
            }
            catch (Exception)
            {
                // Covers a missing type or property, a load failure, or a constructor that throws.
                retvalue = -1;
            }
            return retvalue;
        }
        #endregion
    }
}
