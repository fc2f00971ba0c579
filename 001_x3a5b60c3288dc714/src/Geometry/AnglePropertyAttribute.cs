using System;

namespace Geometry
{
    /// <summary>
    /// Marks a property that holds an angle in radians.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AnglePropertyAttribute : Attribute
    {
    }
}
