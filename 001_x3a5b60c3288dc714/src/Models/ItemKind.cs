/*
 * Three values numbered 0 to 2, with Default naming Value0.
 */
namespace Models
{
    public enum ItemKind
    {
        Value0,
        Value1,
        Value2,
        Default = Value0
    }
}
