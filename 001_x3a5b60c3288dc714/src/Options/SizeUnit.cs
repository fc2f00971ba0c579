/*
 * Seven values numbered 0 to 6; default(SizeUnit) is Value0.
 */
namespace Options
{
	public enum SizeUnit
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
