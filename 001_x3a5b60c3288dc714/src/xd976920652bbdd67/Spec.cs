using x3ecf6ea431353cf3;

namespace xd976920652bbdd67
{
    /// <summary>
    /// The main part of an assembly, given by its profile.
    /// </summary>
    public class Spec : Wrapper
    {
    }
}
