/*
 * Extension that logs an exception through the app's error logger, tagged with the executing
 * assembly's version string.
 */
namespace ErrorHandling
{
    using System;
    using System.Reflection;

    public static class ExceptionExtensions
    {
        public static void ReportError(this Exception exception)
        {
            {
                var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                RvDeepClean.App.Context.ErrorLogger.LogError(exception, version, true);
            }
        }
    }
}
