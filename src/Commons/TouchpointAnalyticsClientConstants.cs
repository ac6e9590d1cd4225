using System;
using System.IO;

namespace IXVEVO.TouchpointAnalyticsClient.Commons
{
    /// <summary>
    /// Folders and names that the whole client shares.
    /// </summary>
    public static class TouchpointAnalyticsClientConstants
    {
        /// <summary>
        /// The client's data folder.
        /// </summary>
        public static string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "IXVEVO", "TouchpointAnalyticsClient"); }
        }

        /// <summary>
        /// Source of the client's entries in the Windows event log.
        /// </summary>
        public static string EventSource
        {
            get { return "TouchpointAnalyticsClient"; }
        }

        /// <summary>
        /// Where powercfg writes the sleep study report: the DeviceOnlineTime provider's own folder.
        /// </summary>
        public static string DeviceOnlineXMLFolder
        {
            get { return Path.Combine(DataFolder, "DeviceOnlineTime"); }
        }
    }
}
