// Stand-in for Revit's DataStorage: an element that only carries extensible storage.
namespace Autodesk.Revit.DB
{
    public class DataStorage : Element
    {
        public static DataStorage Create(Document document)
        {
            document.EnsureModifiable();
            return document.Add(new DataStorage());
        }
    }
}
