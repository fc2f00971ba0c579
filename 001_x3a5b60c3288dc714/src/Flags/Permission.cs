/*
 * Three values numbered 0 to 2; default(Permission) is Value0.
 */
using System;

namespace Flags
{
    public enum Permission
    {
        Value0,
        Value1,
        Value2
    }
}
