/*
 * Nine values numbered 0 to 8; an unset LoadMode field holds Value0.
 */
namespace Options
{
	public enum LoadMode
	{
		Value0,
		Value1,
		Value2,
		Value3,
		Value4,
		Value5,
		Value6,
		Value7,
		Value8
	}
}
