using System;
using System.Collections.Generic;
using Markers;

namespace Services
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
            IQueryOptions options = null);

        IEnumerable<object> Enumerate(
            IItemSource source,
            ServiceScope scope = ServiceScope.Value0,
            IQueryOptions options = null);

        /// <summary>
        /// Two separate IQueryOptions arguments, options and compareOptions, are passed here, and each
        /// defaults to null.
        /// </summary>
        bool IsEquivalentTo(
            IServiceRegistry other,
            IItemSource source,
            ServiceScope scope = ServiceScope.Value0,
            IQueryOptions options = null,
            ServiceKind kind = ServiceKind.Value6,
            IQueryOptions compareOptions = null);

        int CountMatches(
            IItemSource source,
            IQueryOptions options = null);

        /// <summary>
        /// The result pairs a List&lt;object&gt; with a bool through IPairedResult.
        /// </summary>
        IPairedResult<List<object>, bool> Evaluate(
            IEvaluationInput input,
            IQueryOptions options = null);

        Type ServiceType { get; }

        IRegistryProvider Provider { get; }

        Dictionary<Type, object> Instances { get; }

        Dictionary<Type, List<Type>> Dependencies { get; }

        List<Type> ExportTypes { get; }

        Guid ContainerId { get; }
    }
}
