/*
 * Five values numbered 0 to 4; default(ViewKind) is Value0.
 */
namespace Units
{
	public enum ViewKind
	{
		Value0,
		Value1,
		Value2,
		Value3,
		Value4
	}
}
