using System.IO;

namespace IXVEVO.TouchpointAnalyticsClient.Commons.Objects
{
    /// <summary>
    /// Holds what a provider collected last time, in the client's data folder.
    /// </summary>
    public class ProviderStateFile
    {
        private readonly FileInfo file;

        public ProviderStateFile(Provider provider)
        {
            file = new FileInfo(Path.Combine(TouchpointAnalyticsClientConstants.DataFolder, provider.Name + ".json"));
        }

        /// <summary>
        /// The state file.
        /// </summary>
        public FileInfo File
        {
            get { return file; }
        }
    }
}
