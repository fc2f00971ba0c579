namespace Views
{
    /// <summary>
    /// Marks a record that can be shown in a view.
    /// </summary>
    public interface IViewable
    {
    }

    /// <summary>
    /// Marks a record that carries measured values.
    /// </summary>
    public interface IMeasured
    {
    }
}
