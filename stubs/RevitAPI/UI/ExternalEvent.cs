// Stand-in for Revit's ExternalEvent, IExternalEventHandler and ExternalEventRequest: Raise runs the handler at once with the host's UI application.
namespace Autodesk.Revit.UI
{
    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    public enum ExternalEventRequest
    {
        Accepted,
        Denied,
    }

    public class ExternalEvent
    {
        private readonly IExternalEventHandler handler;

        private ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }

        /// <summary>The running host's UI application (set by the host or a test).</summary>
        public static UIApplication HostApplication { get; set; }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);

        /// <summary>Denied when no host application is set.</summary>
        public ExternalEventRequest Raise()
        {
            if (HostApplication == null) return ExternalEventRequest.Denied;
            handler.Execute(HostApplication);
            return ExternalEventRequest.Accepted;
        }
    }
}
