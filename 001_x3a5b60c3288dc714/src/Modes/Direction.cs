/*
 * Two values, 0 and 1; an unset Direction field holds Value0.
 */
namespace Modes
{
    public enum Direction
    {
        Value0,
        Value1
    }
}
