/*
 * Six values numbered 0 to 5; it shares its name with Models.ItemKind, so importing both
 * namespaces makes the name ambiguous.
 */
namespace Options
{
	public enum ItemKind
	{
		Value0,
		Value1,
		Value2,
		Value3,
		Value4,
		Value5
	}
}
