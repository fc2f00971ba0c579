// The instrument records name this attribute too, without importing this namespace.
global using ParameterAttribute = xe757c215f0858c52.ParameterAttribute;

using System;

namespace xe757c215f0858c52
{
    /// <summary>
    /// Marks a property that holds an input value.
    /// </summary>
    public class ParameterAttribute : Attribute
    {
    }
}
