// The instrument records name this attribute too, without importing this namespace.
global using ParameterAttribute = Annotations.ParameterAttribute;

using System;

namespace Annotations
{
    /// <summary>
    /// Marks a property that holds an input value.
    /// </summary>
    public class ParameterAttribute : Attribute
    {
    }
}
