using System.Diagnostics;

namespace Logging
{
    /// <summary>
    /// Writes the framework's errors and warnings to the trace listeners.
    /// </summary>
    public static partial class Logger
    {
        public static void Error(string message) => Trace.TraceError(message);

        public static void Warn(string message) => Trace.TraceWarning(message);

        public static void LogError(string message) => Error(message);

        public static void LogWarning(string message) => Warn(message);

        /// <summary>
        /// Logs a call that cannot go on, such as one given a null argument.
        /// </summary>
        public static void Fail(string message) => Error(message);
    }
}
