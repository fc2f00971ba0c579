// Stand-in for Revit's Document: an in-memory store of elements by id.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private readonly Dictionary<ElementId, Element> elements = new Dictionary<ElementId, Element>();
        private long nextId = 1000;

        public string Title { get; set; } = string.Empty;
        public string PathName { get; set; } = string.Empty;

        /// <summary>Adds an element to the model and gives it the next free id.</summary>
        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(nextId++);
            element.Document = this;
            elements[element.Id] = element;
            return element;
        }

        public Element GetElement(ElementId id) => id != null && elements.TryGetValue(id, out var e) ? e : null;

        internal IEnumerable<Element> Elements => elements.Values.ToList();

        internal bool Remove(ElementId id) => id != null && elements.Remove(id);
    }
}
