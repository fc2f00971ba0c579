/*
 * Single value 0, the default scope argument of IServiceRegistry's Enumerate and IsEquivalentTo.
 */
namespace Services
{
    public enum ServiceScope
    {
        Value0
    }
}
