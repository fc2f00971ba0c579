namespace App.TypeCallbacks
{
	/// <summary>
	/// The start and end of a layout record.
	/// </summary>
	public struct ah
	{
	}

	/// <summary>
	/// The source of a layout record.
	/// </summary>
	public struct aH
	{
	}
}
