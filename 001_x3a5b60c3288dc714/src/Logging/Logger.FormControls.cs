using System.Diagnostics;

namespace Logging
{
    /// <summary>
    /// Writes the framework's log lines to the trace listeners.
    /// </summary>
    public static partial class Logger
    {
        public static void Log(string message) => Trace.WriteLine(message);

        public static void WriteLine(string message) => Trace.WriteLine(message);

        public static void Write(string message) => Trace.WriteLine(message);
    }
}
