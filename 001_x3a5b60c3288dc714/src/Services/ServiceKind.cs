/*
 * Seven values numbered 0 to 6; Value6 is the default kind argument in IServiceRegistry.
 */
namespace Services
{
	public enum ServiceKind
	{
		Value0,
		Value1,
		Value2,
		Value3,
		Value4,
		Value5,
		Value6
	}
}
