/*
 * Three values numbered 0 to 2; default(Flag) is Value0.
 */
namespace Containers
{
    public enum Flag
    {
        Value0,
        Value1,
        Value2
    }
}
