namespace Logging
{
    public static partial class Logger
    {
        /// <summary>
        /// Warning and Warn reach the same output; Warning only forwards its message.
        /// </summary>
        public static void Warning(string message) => Warn(message);
    }
}
