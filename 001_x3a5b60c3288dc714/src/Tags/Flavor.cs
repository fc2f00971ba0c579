/*
 * Two values, 0 and 1; default(Flavor) is Value0.
 */
using Microsoft.Win32;

namespace Tags
{
    public enum Flavor
    {
        Value0,
        Value1
    }
}
