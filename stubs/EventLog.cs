// Stand-in for the Windows event log, which .NET lacks off Windows: each entry is written as one
// line "type id source: message" to standard error. Compiled into the client only off Windows.
namespace System.Diagnostics
{
    /// <summary>
    /// Kinds of event log entry that the client writes.
    /// </summary>
    public enum EventLogEntryType
    {
        Error = 1,
        Warning = 2,
        Information = 4
    }

    /// <summary>
    /// Writes event log entries to standard error.
    /// </summary>
    public static class EventLog
    {
        public static void WriteEntry(string source, string message, EventLogEntryType type, int eventID)
        {
            Console.Error.WriteLine(type + " " + eventID + " " + source + ": " + message);
        }
    }
}
