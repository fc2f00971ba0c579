using Autodesk.Revit.UI;

namespace ExternalEvents
{
    /// <summary>
    /// Runs a request in Revit's API context. Raise keeps the request and raises the handler's
    /// external event; Revit then calls Execute, which hands the request on. A request raised
    /// before the last one ran replaces it.
    /// </summary>
    public abstract class ExternalHandler<T> : IExternalEventHandler
    {
        private readonly ExternalEvent externalEvent;
        private T request;

        /// <summary>
        /// The event is created here, so a handler must be built where Revit allows that, such as
        /// in OnStartup.
        /// </summary>
        protected ExternalHandler()
        {
            externalEvent = ExternalEvent.Create(this);
        }

        public void Raise(T request)
        {
            this.request = request;
            externalEvent.Raise();
        }

        public void Execute(UIApplication app) => Execute(app, request);

        public abstract void Execute(UIApplication app, T request);

        public string GetName() => GetType().Name;
    }
}
