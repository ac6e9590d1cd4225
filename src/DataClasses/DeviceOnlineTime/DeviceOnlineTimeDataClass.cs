using System.Linq;
using IXVEVO.TouchpointAnalyticsClient.Commons.Objects;
using IXVEVO.TouchpointAnalyticsClient.Commons.Objects.Attributes;
using Newtonsoft.Json;

namespace IXVEVO.TouchpointAnalyticsClient.DataClasses.DeviceOnlineTime
{
    /// <summary>
    /// The JsonProperty names "1" to "4" are the serialized keys. Renaming a property keeps the
    /// output; changing a number does not.
    /// </summary>
    [DataClassKey("7.60")]
    public class DeviceOnlineTimeDataClass : DataClass
    { 

        /// <summary>
        /// Specifies what version of the data class that this is.
        /// </summary>
        public override string ClassVersion
        {
            get { return "1.0"; }
        }

        /// <summary>
        /// Specifies the DateTime of when the sample was taken.
        /// </summary>
        public override System.DateTime DateTime { get; set; }

        /// <summary>
        /// State from data class is state received from SleepStudy Tool (in xml, ScenarioInstance element, Type Attribute).
        /// </summary>
        [JsonProperty("1")]
        public string State { get; set; }

        /// <summary>
        /// Duration from DataClass is from State Passed from SleepsStudy Tool (in xml, ScenarioInstance element, Duration Attribute).
        /// </summary>
        [JsonProperty("2")]
        public long Duration { get; set; }

        /// <summary>
        /// Entry reason is reason for entering given state (in xml, ScenarioInstance element, EntryReason Attribute).
        /// </summary>
        [JsonProperty("3")]
        public string EntryReason { get; set; }

        /// <summary>
        /// Exit Reason is reason for leaving given state(in xml, ScenarioInstance element, ExitReason Attribute).
        /// </summary>
        [JsonProperty("4")]
        public string ExitReason { get; set; }

        /// <summary>
        /// The hash covers State, Duration and both reasons but not DateTime, matching Equals
        /// below.
        /// </summary>
        public override int GetHashCode()
        {
            return (((State != null ? State.GetHashCode() : 0) * 397 + Duration.GetHashCode()) * 397 + (EntryReason != null ? EntryReason.GetHashCode() : 0)) * 397 + (ExitReason != null ? ExitReason.GetHashCode() : 0);
        }

        protected bool Equals(DeviceOnlineTimeDataClass obj)
        {
            // Two records with the same state, duration and reasons compare equal even when their
            // times differ. Strings are compared by value.
            return (obj != null) && State == obj.State && Duration == obj.Duration && EntryReason == obj.EntryReason && ExitReason == obj.ExitReason;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // An exact type match is required, so an instance of a derived class never equals this
            // one.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((DeviceOnlineTimeDataClass)obj);
        }
    }
}
