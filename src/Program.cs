using System;
using IXVEVO.TouchpointAnalyticsClient.Commons.Objects;
using IXVEVO.TouchpointAnalyticsClient.Providers.DeviceOnlineTime;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace IXVEVO.TouchpointAnalyticsClient
{
    /// <summary>
    /// Starts the client: one collection of device online time, its new records on standard output.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // the log goes to standard error, so standard output holds only the records
            ConsoleAppender appender = new ConsoleAppender { Target = ConsoleAppender.ConsoleError, Layout = new PatternLayout("%level %logger - %message%newline") };
            appender.ActivateOptions();
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Program).Assembly), appender);

            DeviceOnlineTimeProvider provider = new DeviceOnlineTimeProvider();
            try
            {
                provider.CollectNewDataClasses(new ProviderStateFile(provider), new JsonLineDataClassCollector());
            }
            catch (Exception e)
            {
                provider.LogWindowsEventError(e.Message, provider.DefaultErrorCode);
            }
        }
    }
}
