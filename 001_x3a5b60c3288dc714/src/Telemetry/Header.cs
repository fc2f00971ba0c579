#nullable disable
namespace Telemetry
{
  /// <summary>
  /// A finding carrying a name, label, description and untyped payload and context; every property
  /// is settable and starts null.
  /// </summary>
  public class Header : Finding, BindingContext
  {
    private string name;
    private string label;
    private object payload;
    private object context;
    private string description;

    public virtual string Name
    {
      get => this.name;
      set => this.name = value;
    }

    public virtual string Label
    {
      get => this.label;
      set => this.label = value;
    }

    public virtual object Payload
    {
      get => this.payload;
      set => this.payload = value;
    }

    public virtual object Context
    {
      get => this.context;
      set => this.context = value;
    }

    public virtual string Description
    {
      get => this.description;
      set => this.description = value;
    }
  }
}
