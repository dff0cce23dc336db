using System.IO;

namespace Telveria.FW.Common
{
    /// <summary>
    /// Copies the updater's files over an older copy.
    /// </summary>
    public static class FileCover
    {
        /// <summary>
        /// Copies every file and folder of sourceDirectory into targetDirectory, overwriting.
        /// </summary>
        public static void SetUpdateFile(string sourceDirectory, string targetDirectory)
        {
            Directory.CreateDirectory(targetDirectory);
            foreach (string file in Directory.GetFiles(sourceDirectory))
                File.Copy(file, Path.Combine(targetDirectory, Path.GetFileName(file)), true);
            foreach (string directory in Directory.GetDirectories(sourceDirectory))
                SetUpdateFile(directory, Path.Combine(targetDirectory, Path.GetFileName(directory)));
        }
    }
}
