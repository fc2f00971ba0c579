using System.IO;
using System.Reflection;

namespace RvCameraPlanner
{
    public static class AssemblyLocator
    {
        /// <summary>
        /// The folder the assembly was loaded from.
        /// </summary>
        public static string GetExecutingAssemblyDirectory(Assembly assembly) => Path.GetDirectoryName(assembly.Location);
    }
}
