/*
 * Four values numbered 0 to 3; an unset Stage field holds Value0.
 */
using Microsoft.Win32;

namespace Tags
{
    public enum Stage
    {
        Value0,
        Value1,
        Value2,
        Value3
    }
}
