namespace GardaTra.DataCollection
{
    using System.Reflection;

    public static class AssemblyInfoHelper
    {
        /// <summary>
        /// The assembly's simple name, such as GardaTra2026.RvDeepClean.
        /// </summary>
        public static string GetAssemblyName(Assembly assembly) => assembly.GetName().Name;
    }
}
