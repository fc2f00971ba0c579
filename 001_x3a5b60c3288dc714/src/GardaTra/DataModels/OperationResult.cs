namespace GardaTra.DataModels
{
  /// <summary>
  /// The outcome of one step or row. Undefined is 0, so a row nobody marked reads as Undefined.
  /// </summary>
  public enum OperationResult
  {
    Undefined,
    Successful,
    Failed,
    Cancel
  }
}
