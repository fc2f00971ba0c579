namespace Licensing
{
    /// <summary>
    /// The licence manager's link to its windows; it keeps the manager it was built for.
    /// </summary>
    public class UiCoordinator
    {
        private readonly LicenseManager manager;

        public UiCoordinator(LicenseManager manager)
        {
            this.manager = manager;
        }
    }
}
