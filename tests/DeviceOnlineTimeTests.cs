using System;
using System.IO;
using IXVEVO.TouchpointAnalyticsClient.Commons;
using Xunit;
using static IXVEVO.TouchpointAnalyticsClient.Tests.Sleepstudy;

namespace IXVEVO.TouchpointAnalyticsClient.Tests
{
    public class DeviceOnlineTimeTests
    {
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
                + Instance("OsStateInstance", now.AddHours(-2), "Standby", 1800 * Second, " EntryReason=\"Lid\" ExitReason=\"Input\"/>")
                + Instance("DriverStateInstance", now.AddHours(-1), "Driver", 7200 * Second));

            string[] records = Run(out string events);

            Assert.Equal(3, records.Length);
            Assert.EndsWith("\"1\":\"Active\",\"2\":3600,\"3\":\"Power Button\",\"4\":\"Idle Timeout\"}", records[0]);
            Assert.EndsWith("\"1\":\"Standby\",\"2\":1800,\"3\":\"Lid\",\"4\":\"Input\"}", records[1]);
            Assert.EndsWith("\"1\":\"Driver\",\"2\":7200,\"3\":null,\"4\":null}", records[2]);
            string[] dat = File.ReadAllLines(DatFile);
            Assert.Equal(now.AddHours(-1).ToString(DATE_TIME_FORMAT), dat[0]);
            Assert.InRange(DateTime.ParseExact(dat[1], DATE_TIME_FORMAT, null), now.AddSeconds(-1), DateTime.Now);
        }
    }
}
