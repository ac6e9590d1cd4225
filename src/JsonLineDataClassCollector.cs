using System;
using IXVEVO.TouchpointAnalyticsClient.Commons.Interfaces;
using IXVEVO.TouchpointAnalyticsClient.Commons.Objects;
using Newtonsoft.Json;

namespace IXVEVO.TouchpointAnalyticsClient
{
    /// <summary>
    /// Writes each record that it receives as one JSON line to standard output.
    /// </summary>
    public class JsonLineDataClassCollector : IDataClassCollector
    {
        public void Collect(DataClass dataClass)
        {
            Console.Out.WriteLine(JsonConvert.SerializeObject(dataClass));
        }
    }
}
