/*
 * Seven values numbered 0 to 6; default(Tier) is Value0.
 */
using Microsoft.Win32;

namespace Tags
{
    public enum Tier
    {
        Value0,
        Value1,
        Value2,
        Value3,
        Value4,
        Value5,
        Value6
    }
}
