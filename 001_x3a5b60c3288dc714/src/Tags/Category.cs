using Microsoft.Win32;
using x54890d86a5d5e708;
using x6a2cd1f8a574f009;

namespace Tags
{
    /// <summary>
    /// Six members, 0 to 5. default(Category) is Value0.
    /// </summary>
    public enum Category
    {
        Value0,
        Value1,
        Value2,
        Value3,
        Value4,
        Value5
    }
}
