using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using IXVEVO.TouchpointAnalyticsClient.Commons.Interfaces;
using IXVEVO.TouchpointAnalyticsClient.Commons.Properties;
using IXVEVO.TouchpointAnalyticsClient.Commons.Utils;
using Newtonsoft.Json;

namespace IXVEVO.TouchpointAnalyticsClient.Commons.Objects
{
    /// <summary>
    /// Base of every provider: collects one kind of data class and hands the new records on.
    /// </summary>
    public abstract class Provider
    {
        /// <summary>
        /// Provider name
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Data class that this provider collects
        /// </summary>
        public abstract Type DataClassType { get; }

        /// <summary>
        /// Event id for a collection that fails
        /// </summary>
        public abstract WindowsEventCodes DefaultErrorCode { get; }

        /// <summary>
        /// The provider's own folder under the client's data folder.
        /// </summary>
        public string AdditionalDataFolder
        {
            get { return Path.Combine(TouchpointAnalyticsClientConstants.DataFolder, Name); }
        }

        /// <summary>
        /// Collects the records that are new since the last run and hands them to the collector.
        /// </summary>
        public abstract void CollectNewDataClasses(ProviderStateFile providerStateFile, IDataClassCollector dataClassCollector);

        /// <summary>
        /// Writes the message to the event log as an information entry with the code as its id.
        /// </summary>
        public void LogWindowsEventInformation(string message, WindowsEventCodes code)
        {
            EventLog.WriteEntry(TouchpointAnalyticsClientConstants.EventSource, message, EventLogEntryType.Information, (int)code);
        }

        /// <summary>
        /// Writes the message to the event log as a warning entry with the code as its id.
        /// </summary>
        public void LogWindowsEventWarning(string message, WindowsEventCodes code)
        {
            EventLog.WriteEntry(TouchpointAnalyticsClientConstants.EventSource, message, EventLogEntryType.Warning, (int)code);
        }

        /// <summary>
        /// Writes the message to the event log as an error entry with the code as its id.
        /// </summary>
        public void LogWindowsEventError(string message, WindowsEventCodes code)
        {
            EventLog.WriteEntry(TouchpointAnalyticsClientConstants.EventSource, message, EventLogEntryType.Error, (int)code);
        }

        /// <summary>
        /// Hands the collector each record that equals none of the previous collection, then saves
        /// the records given as the new state.
        /// </summary>
        protected void CollectOnlyNewDataclasses(IEnumerable<DataClass> dataClasses, ProviderStateFile providerStateFile, IDataClassCollector dataClassCollector)
        {
            // previous collection, none when there is no state file
            string previousState = FileSystemUtils.ReadLineWithPermission(providerStateFile.File);
            IEnumerable<DataClass> previousDataClasses = previousState != null ? (IEnumerable<DataClass>)JsonConvert.DeserializeObject(previousState, typeof(List<>).MakeGenericType(DataClassType)) : Enumerable.Empty<DataClass>();

            foreach (DataClass dataClass in dataClasses)
            {
                if (!previousDataClasses.Any(previous => previous.Equals(dataClass)))
                {
                    dataClassCollector.Collect(dataClass);
                }
            }

            FileVersioning.Instance.SetString(providerStateFile.File, JsonConvert.SerializeObject(dataClasses));
        }
    }
}
