using System.IO;

namespace IXVEVO.TouchpointAnalyticsClient.Commons.Utils
{
    /// <summary>
    /// Writes the files that the client keeps between runs.
    /// </summary>
    public class FileVersioning
    {
        private static readonly FileVersioning instance = new FileVersioning();

        private FileVersioning()
        {
        }

        /// <summary>
        /// The single instance.
        /// </summary>
        public static FileVersioning Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Replaces the file's whole content with the string, creating its folder.
        /// </summary>
        public void SetString(FileInfo file, string content)
        {
            file.Directory.Create();
            File.WriteAllText(file.FullName, content);
        }
    }
}
