/*
 * Ten values numbered 0 to 9; an unset SortOrder field holds Value0.
 */
namespace Options
{
	public enum SortOrder
	{
		Value0,
		Value1,
		Value2,
		Value3,
		Value4,
		Value5,
		Value6,
		Value7,
		Value8,
		Value9
	}
}
