using System;
using System.Globalization;
using System.IO;
using IXVEVO.TouchpointAnalyticsClient.Commons;
using IXVEVO.TouchpointAnalyticsClient.Commons.Properties;
using Xunit;
using static IXVEVO.TouchpointAnalyticsClient.Tests.Sleepstudy;

namespace IXVEVO.TouchpointAnalyticsClient.Tests
{
    public class DeviceOnlineTimeTests
    {
        /// <remarks>Closes an OsStateInstance with its reason attributes</remarks>
        private const string LidToInput = " EntryReason=\"Lid\" ExitReason=\"Input\"/>";

        public DeviceOnlineTimeTests()
        {
            // each test starts with no previous collection
            if (Directory.Exists(TouchpointAnalyticsClientConstants.DataFolder))
            {
                Directory.Delete(TouchpointAnalyticsClientConstants.DataFolder, true);
            }
        }

        [Fact]
        public void CollectsEachScenarioInstanceOfTheReport()
        {
            DateTime now = DateTime.Now;
            Write(Instance("RecentUsageInstance", now.AddHours(-3), "Active", 36005000000, "><EntryReason>Power Button</EntryReason><ScreenOnExitReason>Idle Timeout</ScreenOnExitReason></RecentUsageInstance>")
                + Instance("OsStateInstance", now.AddHours(-2), "Standby", 1800 * Second, LidToInput)
                + Instance("DriverStateInstance", now.AddHours(-1), "Driver", 7200 * Second));

            string[] records = Run(out _);

            Assert.Equal(3, records.Length);
            Assert.EndsWith("\"1\":\"Active\",\"2\":3600,\"3\":\"Power Button\",\"4\":\"Idle Timeout\"}", records[0]);
            Assert.EndsWith("\"1\":\"Standby\",\"2\":1800,\"3\":\"Lid\",\"4\":\"Input\"}", records[1]);
            Assert.EndsWith("\"1\":\"Driver\",\"2\":7200,\"3\":null,\"4\":null}", records[2]);
            string[] dat = File.ReadAllLines(DatFile);
            Assert.Equal(now.AddHours(-1).ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture), dat[0]);
            Assert.InRange(DateTime.ParseExact(dat[1], DATE_TIME_FORMAT, CultureInfo.InvariantCulture), now.AddSeconds(-1), DateTime.Now);
        }

        [Fact]
        public void RecordsAfterTheCutStartWithACopyOfTheInstanceRunningAcrossIt()
        {
            // a culture whose date separator is a dot still writes the .dat that the next run reads
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            DateTime day = DateTime.Today.AddDays(-1);
            Write(Instance("DriverStateInstance", day.AddHours(9), "Early", 3600 * Second)
                + Instance("DriverStateInstance", day.AddHours(10), "Across", 7200 * Second)
                + Instance("DriverStateInstance", day.AddHours(12), "Later", 600 * Second), day.AddHours(11.5), day.AddHours(11.5));

            string[] records = Run(out _);

            Assert.Equal(new[] { Record(day.AddHours(11.5), "Across", 1800), Record(day.AddHours(12), "Later", 600) }, records);
            string[] dat = File.ReadAllLines(DatFile);
            Assert.Equal(day.AddHours(12).ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture), dat[0]);
            Assert.InRange(DateTime.ParseExact(dat[1], DATE_TIME_FORMAT, CultureInfo.InvariantCulture), DateTime.Now.AddSeconds(-5), DateTime.Now);
        }

        [Fact]
        public void OnlyRecordsThatThePreviousCollectionLacksAreHandedOn()
        {
            DateTime now = DateTime.Now;
            Write(Instance("OsStateInstance", now.AddHours(-3), "Standby", 600 * Second, LidToInput));
            Run(out _);
            Write(Instance("OsStateInstance", now.AddHours(-2), "Standby", 600 * Second, LidToInput)
                + Instance("OsStateInstance", now.AddHours(-1), "Standby", 601 * Second, LidToInput)
                + Instance("OsStateInstance", now.AddMinutes(-30), "Standby", 600 * Second, " EntryReason=\"Lid\" ExitReason=\"Timer\"/>"));

            string[] records = Run(out _);

            Assert.Equal(2, records.Length);
            Assert.EndsWith("\"2\":601,\"3\":\"Lid\",\"4\":\"Input\"}", records[0]);
            Assert.EndsWith("\"2\":600,\"3\":\"Lid\",\"4\":\"Timer\"}", records[1]);
        }

        [Fact]
        public void DaysToReportOutsideTheirRangeAreLoggedOrEndTheRun()
        {
            DateTime now = DateTime.Now;
            string instance = Instance("DriverStateInstance", now.AddHours(-1), "Driver", 600 * Second);

            // more than 28 days back: logged, and the collection goes on
            Write(instance, now.AddDays(-40), now.AddDays(-40));
            Assert.Single(Run(out string events));
            Assert.Contains("Information " + (int)WindowsEventCodes.COLLECT_DEVICE_ONLINE_TIME_MAX_DURATION_EXCEEDED + " ", events);

            // more than half a day ahead: powercfg is not run and nothing is handed on
            Write(instance, now.AddDays(2), now);
            Assert.Empty(Run(out events));
            Assert.Contains("Information " + (int)WindowsEventCodes.COLLECT_DEVICE_ONLINE_TIME_DURATION_LESS_THAN_ZERO + " ", events);
            Assert.False(File.Exists(Path.Combine(TouchpointAnalyticsClientConstants.DeviceOnlineXMLFolder, "Sleepxml.xml")));
        }

        [Fact]
        public void AnEmptyReportIsLoggedAndLeavesTheDatFileAsItWas()
        {
            Write("", DateTime.Now.AddHours(-1), DateTime.Now.AddHours(-1));
            string dat = File.ReadAllText(DatFile);

            Run(out string events);

            int zeroRecords = events.IndexOf("Information " + (int)WindowsEventCodes.COLLECT_DEVICE_ONLINE_TIME_COUNT_ZERO_RECORDS + " ");
            Assert.InRange(zeroRecords, 0, events.IndexOf("Warning " + (int)WindowsEventCodes.COLLECT_DEVICE_ONLINE_TIME_ERROR + " "));
            Assert.Equal(dat, File.ReadAllText(DatFile));
        }

        /// <summary>
        /// The JSON line of a record with no reasons.
        /// </summary>
        private static string Record(DateTime time, string state, long duration)
        {
            return "{\"ClassVersion\":\"1.0\",\"DateTime\":\"" + time.ToString("s") + "\",\"1\":\"" + state + "\",\"2\":" + duration + ",\"3\":null,\"4\":null}";
        }
    }
}
