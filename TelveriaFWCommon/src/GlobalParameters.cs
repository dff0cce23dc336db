/*
 * Works out, once per process, where the program keeps its data. The assembly's title, company,
 * product and version are read from attributes, and the per-user application-data and documents
 * paths are built from company and product. The static constructor then creates both folders, so
 * they exist after the first access to any member of this class.
 */
using System;
using System.IO;
using System.Reflection;

namespace Telveria.FW.Common
{
    /// <summary>
    /// Paths and assembly information of the running program. User data lives in the
    /// application-data folder, documents in the documents folder, both under company\product.
    /// </summary>
    public static class GlobalParameters
    {
        /// <summary>
        /// GetEntryAssembly can return null, for example under an unmanaged host, and then this
        /// library's own assembly is used instead.
        /// </summary>
        static readonly Assembly _assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

        public static readonly string AssemblyTitle = _assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? _assembly.GetName().Name;
        public static readonly string AssemblyCompany = _assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty;
        public static readonly string AssemblyProduct = _assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? string.Empty;
        public static readonly Version AssemblyVersion = _assembly.GetName().Version;

        /// <summary>
        /// Path.Combine skips empty segments, so without company or product attributes the data
        /// folder sits directly in the application-data root.
        /// </summary>
        public static readonly string SoftwareAppDataRoamingDirectoryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AssemblyCompany, AssemblyProduct);
        /// <summary>
        /// Static initializers run in textual order; these read the folder field above, and moving
        /// them before it would hand null to Path.Combine and fail the type's initialization.
        /// </summary>
        public static string DatabaseFilePath = Path.Combine(SoftwareAppDataRoamingDirectoryPath, "TelveriaCal.db3");
        public static string SettingsXMLFilePath = Path.Combine(SoftwareAppDataRoamingDirectoryPath, "Settings.config");
        public static string ProfileFilePath = Path.Combine(SoftwareAppDataRoamingDirectoryPath, "Profile.ini");
        /// <summary>
        /// Relative, so it resolves against the current working directory at the time of use, not
        /// the program's folder.
        /// </summary>
        public static readonly string SoftwareUpdateProfileFilePath = @"..\Config\SoftwareUpdate.ini";

        public static readonly string SoftwareMyDocumentsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), AssemblyCompany, AssemblyProduct);
        public static readonly string SoftwareMyDocumentsDirectoryPath = Path.Combine(SoftwareMyDocumentsPath, "Documents");

        static GlobalParameters()
        {
            // Program copies the database and settings here on first start, so the folders must exist.
            Directory.CreateDirectory(SoftwareAppDataRoamingDirectoryPath);
            Directory.CreateDirectory(SoftwareMyDocumentsDirectoryPath);
        }
    }
}
