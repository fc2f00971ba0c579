using System;
using System.Collections.Generic;
using x54890d86a5d5e708;
using x6a2cd1f8a574f009;

namespace Services2
{
    /// <summary>
    /// Optional parameter defaults are compiled into each caller. Changing "", Value6 or null here
    /// takes effect only after every caller is rebuilt.
    /// </summary>
    public interface IServiceRegistry
    {
        List<object> Collect(
            IEnumerable<object> items,
            string filter = "",
            ServiceKind kind = ServiceKind.Value6,
            FA options = null);

        IEnumerable<object> Enumerate(
            fB source,
            ServiceScope scope = ServiceScope.Value0,
            FA options = null);

        /// <summary>
        /// Two separate FA arguments, options and compareOptions, are passed here, and each
        /// defaults to null.
        /// </summary>
        bool IsEquivalentTo(
            IServiceRegistry other,
            fB source,
            ServiceScope scope = ServiceScope.Value0,
            FA options = null,
            ServiceKind kind = ServiceKind.Value6,
            FA compareOptions = null);

        int CountMatches(
            fB source,
            FA options = null);

        /// <summary>
        /// The result pairs a List&lt;object&gt; with a bool through gf.
        /// </summary>
        gf<List<object>, bool> Evaluate(
            ey input,
            FA options = null);

        Type ServiceType { get; }

        aN Provider { get; }

        Dictionary<Type, object> Instances { get; }

        Dictionary<Type, List<Type>> Dependencies { get; }

        List<Type> ExportTypes { get; }

        Guid ContainerId { get; }
    }
}
