/*
 * Service contract mapping a sequence of TInput value sets to TOutput ones; its in and out
 * variance lets a converter for base inputs and derived outputs stand in for narrower ones.
 */
using System;
using System.Collections.Generic;
using Markers;

namespace Services
{
    public interface IConverter<in TInput, out TOutput> : IService
        where TInput : IValueSet
        where TOutput : IValueSet
    {
		IEnumerable<TOutput> Convert(
            IEnumerable<TInput> items);
    }
}
