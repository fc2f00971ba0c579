/*
 * Six values numbered 0 to 5; an unset Category field holds Value0.
 */
using Microsoft.Win32;
using Markers;

namespace Tags
{
    public enum Category
    {
        Value0,
        Value1,
        Value2,
        Value3,
        Value4,
        Value5
    }
}
