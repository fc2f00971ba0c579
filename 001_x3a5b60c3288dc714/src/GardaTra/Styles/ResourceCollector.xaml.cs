/*
 * Exposes one shared instance, created eagerly in a static field, whose constructor loads its XAML
 * content.
 */
namespace GardaTra.Styles
{
  public partial class ResourceCollector
  {
    private static readonly ResourceCollector _instance = new ResourceCollector();

    public static ResourceCollector Instance
    {
      get { return _instance; }
    }


    public ResourceCollector()
    {
      InitializeComponent();
    }
  }
}
