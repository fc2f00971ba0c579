namespace GardaTra
{
    using App.TypeCallbacks;
    using Geometry.Operations;

    public static class UtilityHelper
    {
        /// <summary>
        /// Opens the address in the system's browser.
        /// </summary>
        public static void OpenLink(string link) => LinkOpener.Open(link);

        /// <summary>
        /// A copy that shares nothing with the source, so editing one leaves the other as it was.
        /// </summary>
        public static T DeepCopy<T>(T source) => Cloner.DeepClone(source);
    }
}
