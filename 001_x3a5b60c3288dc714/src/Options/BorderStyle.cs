/*
 * Six values numbered 0 to 5; an unset BorderStyle field holds Value0.
 */
namespace Options
{
	public enum BorderStyle
	{
		Value0,
		Value1,
		Value2,
		Value3,
		Value4,
		Value5
	}
}
