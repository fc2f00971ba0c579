/*
 * Six values numbered 0 to 5 in declaration order; default(Mode) is Value0.
 */
namespace App.TypeCallbacks
{
	public enum Mode
	{
		Value0,
		Value1,
		Value2,
		Value3,
		Value4,
		Value5
	}
}
