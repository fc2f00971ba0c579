namespace GardaTra.DataModels
{
  /// <summary>
  /// One row of the result window: an element, its category, and what was done to it. The grid
  /// builds its columns from these properties in this order.
  /// </summary>
  public class ResultItem
  {
    /// <summary>
    /// Property names for sort descriptions, so a renamed property is caught by the compiler.
    /// </summary>
    public static class ResultItemPropNames
    {
      public const string Category = nameof(ResultItem.Category);
    }

    public string Category { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// The element id; 0 or less means the row has no element to select or show.
    /// </summary>
    public int Id { get; set; }

    public string Result { get; set; }

    public OperationResult ResultType { get; set; }
  }
}
