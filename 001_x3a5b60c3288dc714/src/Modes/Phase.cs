/*
 * Four values numbered 0 to 3; default(Phase) is Value0.
 */
namespace Modes
{
    public enum Phase
    {
        Value0,
        Value1,
        Value2,
        Value3
    }
}
