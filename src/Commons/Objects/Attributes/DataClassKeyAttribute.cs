using System;

namespace IXVEVO.TouchpointAnalyticsClient.Commons.Objects.Attributes
{
    /// <summary>
    /// Names the key under which a data class is known.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataClassKeyAttribute : Attribute
    {
        private readonly string key;

        public DataClassKeyAttribute(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// The data class's key.
        /// </summary>
        public string Key
        {
            get { return key; }
        }
    }
}
