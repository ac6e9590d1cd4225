namespace IXVEVO.TouchpointAnalyticsClient.Commons.Properties
{
    /// <summary>
    /// Event ids of the entries that the client writes to the Windows event log.
    /// </summary>
    public enum WindowsEventCodes
    {
        COLLECT_DEVICE_ONLINE_TIME_ERROR = 7600,
        COLLECT_DEVICE_ONLINE_TIME_MAX_DURATION_EXCEEDED = 7601,
        COLLECT_DEVICE_ONLINE_TIME_DURATION_LESS_THAN_ZERO = 7602,
        COLLECTION_DEVICE_ONLINE_TIME_XML_NOT_FOUND = 7603,
        COLLECT_DEVICE_ONLINE_TIME_SINGLE_RECORD_FOUND = 7604,
        COLLECT_DEVICE_ONLINE_TIME_COUNT_ZERO_RECORDS = 7605
    }
}
