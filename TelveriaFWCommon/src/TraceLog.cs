using System;
using System.IO;
using System.IO.Compression;

namespace Telveria.FW.Common
{
    /// <summary>
    /// Where the trace log is kept.
    /// </summary>
    public enum LogConfigFileLocation
    {
        /// <summary>
        /// In the application-data folder of the program.
        /// </summary>
        App = 0
    }

    /// <summary>
    /// Writes errors to a log file and exports the logs as a zip.
    /// </summary>
    public static class TraceLog
    {
        static readonly object _lock = new object();
        static bool _enabled = true;
        static readonly string _logDirectory = Path.Combine(GlobalParameters.SoftwareAppDataRoamingDirectoryPath, "Logs");

        static readonly string _logFilePath = Path.Combine(_logDirectory, "TraceLog.log");

        public static void Initialize(bool enabled, LogConfigFileLocation location)
        {
            _enabled = enabled;
            Directory.CreateDirectory(_logDirectory);
        }

        public static void Exception(Exception ex)
        {
            if (!_enabled || ex == null)
                return;
            lock (_lock)
            {
                Directory.CreateDirectory(_logDirectory);
                File.AppendAllText(_logFilePath, string.Format("{0:s} {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Zips the log folder into the documents folder and returns the zip's path.
        /// </summary>
        public static string ExportErrorLogsToZip()
        {
            string zipPath = Path.Combine(GlobalParameters.SoftwareMyDocumentsDirectoryPath, string.Format("ErrorLogs_{0:yyyyMMddHHmmss}.zip", DateTime.Now));
            lock (_lock)
            {
                Directory.CreateDirectory(_logDirectory);
                if (File.Exists(zipPath))
                    File.Delete(zipPath);
                ZipFile.CreateFromDirectory(_logDirectory, zipPath);
            }
            return zipPath;
        }
    }
}
