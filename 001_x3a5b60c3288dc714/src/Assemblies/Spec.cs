using Profiles;

namespace Assemblies
{
    /// <summary>
    /// The main part of an assembly, given by its profile.
    /// </summary>
    public class Spec : Wrapper
    {
    }
}
