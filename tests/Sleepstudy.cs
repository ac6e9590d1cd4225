using System;
using System.Globalization;
using System.IO;
using System.Linq;
using IXVEVO.TouchpointAnalyticsClient.Commons;
using Xunit;

// The tests share the client's one data folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXVEVO.TouchpointAnalyticsClient.Tests
{
    /// <summary>
    /// Lays out one run of the client: the sleep study report that powercfg's stand-in copies and,
    /// where given, the ReportGenerated.dat of an earlier run; then runs it as a user starts it.
    /// </summary>
    internal static class Sleepstudy
    {
        public const string DATE_TIME_FORMAT = "MM/dd/yyyy HH:mm:ss";

        /// <remarks>One second in the report's 100-nanosecond units</remarks>
        public const long Second = TimeSpan.TicksPerSecond;

        public static string DatFile
        {
            get { return Path.Combine(TouchpointAnalyticsClientConstants.DeviceOnlineXMLFolder, "ReportGenerated.dat"); }
        }

        /// <summary>
        /// One scenario instance element; rest closes it, with any reasons.
        /// </summary>
        public static string Instance(string name, DateTime time, string type, long duration, string rest = "/>")
        {
            return "<" + name + " LocalTimestamp=\"" + time.ToString("s") + "\" Type=\"" + type + "\" Duration=\"" + duration + "\"" + rest;
        }

        /// <summary>
        /// Clears the provider's folder, then writes the report and, given a last state, ReportGenerated.dat.
        /// </summary>
        public static void Write(string instances, DateTime? lastState = null, DateTime? reportTime = null)
        {
            DirectoryInfo folder = new DirectoryInfo(TouchpointAnalyticsClientConstants.DeviceOnlineXMLFolder);
            if (folder.Exists)
            {
                folder.Delete(true);
            }
            folder.Create();
            string report = Path.Combine(Path.GetTempPath(), "sleepstudy-test.xml");
            File.WriteAllText(report, "<SleepStudy><ScenarioInstances>" + instances + "</ScenarioInstances></SleepStudy>");
            Environment.SetEnvironmentVariable("SLEEPSTUDY_REPORT", report);
            if (lastState != null)
            {
                File.WriteAllText(DatFile, lastState.Value.ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture) + Environment.NewLine + reportTime.Value.ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Runs the client; returns the JSON lines of standard output, and its standard error as events.
        /// </summary>
        public static string[] Run(out string events)
        {
            StringWriter output = new StringWriter();
            StringWriter error = new StringWriter();
            Console.SetOut(output);
            Console.SetError(error);
            Program.Main();
            events = error.ToString();
            return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
