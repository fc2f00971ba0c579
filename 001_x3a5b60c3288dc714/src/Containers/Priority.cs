/*
 * Six values numbered 0 to 5; default(Priority) is Value0.
 */
namespace Containers
{
    public enum Priority
    {
        Value0,
        Value1,
        Value2,
        Value3,
        Value4,
        Value5
    }
}
