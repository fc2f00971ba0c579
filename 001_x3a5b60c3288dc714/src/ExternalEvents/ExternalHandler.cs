using Autodesk.Revit.UI;

namespace ExternalEvents
{
    /// <summary>
    /// Runs work on Revit's thread on behalf of a window: Raise stores the request and raises the
    /// external event, and Revit then calls Execute with the request.
    /// </summary>
    public abstract class ExternalHandler<T> : IExternalEventHandler
    {
        private readonly ExternalEvent externalEvent;
        private T request;

        protected ExternalHandler()
        {
            externalEvent = ExternalEvent.Create(this);
        }

        public void Raise(T request)
        {
            this.request = request;
            externalEvent.Raise();
        }

        public void Execute(UIApplication app)
        {
            Execute(app, request);
        }

        public abstract void Execute(UIApplication app, T request);

        public string GetName()
        {
            return GetType().Name;
        }
    }
}
