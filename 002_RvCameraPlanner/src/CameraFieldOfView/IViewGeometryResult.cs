using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace CameraFieldOfView
{
    /// <summary>
    /// What an export of a view found: the ids of the elements it shows, by the document they
    /// belong to (the host or a linked model).
    /// </summary>
    public interface IViewGeometryResult
    {
        Dictionary<Document, HashSet<ElementId>> GetVisibleElementIds();
    }
}
