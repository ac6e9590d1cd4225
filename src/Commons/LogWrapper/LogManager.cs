using System;

namespace IXVEVO.TouchpointAnalyticsClient.Commons.LogWrapper
{
    /// <summary>
    /// Hands out loggers that pass each call on to log4net.
    /// </summary>
    public static class LogManager
    {
        public static ILog GetLogger(Type type)
        {
            return new Logger(log4net.LogManager.GetLogger(type));
        }

        /// <summary>
        /// Passes each call on to log4net's logger for one type.
        /// </summary>
        private class Logger : ILog
        {
            private readonly log4net.ILog log;

            public Logger(log4net.ILog log)
            {
                this.log = log;
            }

            public void Info(string message)
            {
                log.Info(message);
            }

            public void Warn(string message, Exception exception)
            {
                log.Warn(message, exception);
            }

            public void Error(string message)
            {
                log.Error(message);
            }
        }
    }
}
