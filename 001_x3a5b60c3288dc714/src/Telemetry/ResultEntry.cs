using System.Collections.Generic;

#nullable disable
namespace Telemetry
{
  /// <summary>
  /// One result keyed by an arbitrary object, with its findings kept in a list that starts empty.
  /// </summary>
  public class ResultEntry : BindingContext
  {
    private object key;
    private List<Finding> children = new List<Finding>();
    private object value;

    public virtual object Key
    {
      get => this.key;
      set => this.key = value;
    }

    public virtual object Value
    {
      get => this.value;
      set => this.value = value;
    }

    public virtual List<Finding> Children
    {
      get => this.children;
      set => this.children = value;
    }
  }
}
