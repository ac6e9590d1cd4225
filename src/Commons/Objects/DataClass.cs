namespace IXVEVO.TouchpointAnalyticsClient.Commons.Objects
{
    /// <summary>
    /// Base of every record that a provider collects.
    /// </summary>
    public abstract class DataClass
    {
        /// <summary>
        /// Version of the data class.
        /// </summary>
        public abstract string ClassVersion { get; }

        /// <summary>
        /// When the sample was taken.
        /// </summary>
        public abstract System.DateTime DateTime { get; set; }
    }
}
