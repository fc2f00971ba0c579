namespace x0656fa0a0eba7c1b
{
    public static partial class Logger
    {
        public static void Warning(string message) => Warn(message);
    }
}
