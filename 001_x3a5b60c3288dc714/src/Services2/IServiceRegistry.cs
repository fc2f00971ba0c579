using System;
using System.Collections.Generic;
using Markers;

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
            IItemSource source,
            ServiceScope scope = ServiceScope.Value0,
            FA options = null);

        /// <summary>
        /// Two separate FA arguments, options and compareOptions, are passed here, and each
        /// defaults to null.
        /// </summary>
        bool IsEquivalentTo(
            IServiceRegistry other,
            IItemSource source,
            ServiceScope scope = ServiceScope.Value0,
            FA options = null,
            ServiceKind kind = ServiceKind.Value6,
            FA compareOptions = null);

        int CountMatches(
            IItemSource source,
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
