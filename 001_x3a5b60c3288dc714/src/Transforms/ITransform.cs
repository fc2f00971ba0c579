/*
 * Service contract turning one IValueSet sequence into another; the signature sets no rule on the
 * result's length or order.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Markers;

namespace Transforms
{
    public interface ITransform : Services.IService
    {
        IEnumerable<IValueSet> Transform(IEnumerable<IValueSet> values);
    }
}
