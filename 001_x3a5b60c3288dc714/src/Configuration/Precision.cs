/*
 * Four values numbered 0 to 3; an unset Precision field holds Value0.
 */
namespace Configuration
{
    public enum Precision
    {
        Value0,
        Value1,
        Value2,
        Value3
    }
}
