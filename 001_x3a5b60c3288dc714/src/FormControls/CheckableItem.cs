namespace FormControls
{
    /// <summary>
    /// An item of a list whose checked entries can be moved or removed together.
    /// </summary>
    public class CheckableItem
    {
        public bool IsChecked { get; set; }
    }
}
