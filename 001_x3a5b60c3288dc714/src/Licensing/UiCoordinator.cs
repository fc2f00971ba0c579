namespace Licensing
{
    /// <summary>
    /// The licence manager's link to its windows; the manager builds it with itself.
    /// </summary>
    public class UiCoordinator
    {
        public UiCoordinator(LicenseManager manager)
        {
        }
    }
}
