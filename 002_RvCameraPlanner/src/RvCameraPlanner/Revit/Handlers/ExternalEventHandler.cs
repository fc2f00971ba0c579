namespace RvCameraPlanner.Revit.Handlers
{
    /// <summary>
    /// The add-in's name for the framework's external-event handler.
    /// </summary>
    public abstract class ExternalEventHandler<T> : ExternalEvents.ExternalHandler<T>
    {
    }
}
