using System;
using System.Collections.Generic;

#nullable disable
namespace Telemetry
{
  /// <summary>
  /// Mutable rule settings; enabled and visible start true, strict starts false, and the policy
  /// starts as a fresh default evaluation context.
  /// </summary>
  public class RuleOptions : BindingContext
  {
    private bool enabled = true;
    private bool strict;
    private bool visible = true;
    private List<Func<object, object, IEvaluationContext, List<Finding>>> handlers = new List<Func<object, object, IEvaluationContext, List<Finding>>>();
    private IEvaluationContext policy = (IEvaluationContext) new DefaultEvaluationContext();

    public virtual IEvaluationContext Policy
    {
      get => this.policy;
      set => this.policy = value;
    }

    public virtual bool Enabled
    {
      get => this.enabled;
      set => this.enabled = value;
    }

    public virtual bool Visible
    {
      get => this.visible;
      set => this.visible = value;
    }

    public virtual bool Strict
    {
      get => this.strict;
      set => this.strict = value;
    }

    /// <summary>
    /// Each handler takes two objects and a policy context and returns findings; the list starts
    /// empty and can be replaced whole.
    /// </summary>
    public virtual List<Func<object, object, IEvaluationContext, List<Finding>>> Handlers
    {
      get => this.handlers;
      set => this.handlers = value;
    }
  }
}
