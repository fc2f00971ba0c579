namespace App.TypeCallbacks
{
	/// <summary>
	/// The start and end of a layout record.
	/// </summary>
	public struct LayoutEnd
	{
	}

	/// <summary>
	/// The source of a layout record.
	/// </summary>
	public struct LayoutSource
	{
	}
}
