using System;

namespace IXVEVO.TouchpointAnalyticsClient.Commons.LogWrapper
{
    /// <summary>
    /// The client's logger.
    /// </summary>
    public interface ILog
    {
        void Info(string message);

        void Warn(string message, Exception exception);

        void Error(string message);
    }
}
