// Stand-in for Revit's FilteredElementCollector: a lazy query over a document's elements, or over those a view shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FilteredElementCollector : IEnumerable<Element>, IDisposable
    {
        private readonly Document document;
        private readonly List<Func<Element, bool>> tests = new List<Func<Element, bool>>();

        public FilteredElementCollector(Document document) { this.document = document; }

        /// <summary>Only the elements the view shows.</summary>
        public FilteredElementCollector(Document document, ElementId viewId) : this(document)
        {
            var view = document.GetElement(viewId) as View ?? throw new ArgumentException("The id does not name a view.");
            tests.Add(view.Shows);
        }

        private FilteredElementCollector Where(Func<Element, bool> test) { tests.Add(test); return this; }

        public FilteredElementCollector OfClass(Type type) => WherePasses(new ElementClassFilter(type));
        public FilteredElementCollector OfCategory(BuiltInCategory category) => WherePasses(new ElementCategoryFilter(category));
        public FilteredElementCollector WhereElementIsElementType() => Where(e => e is ElementType);
        public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));
        public FilteredElementCollector WherePasses(ElementFilter filter) => Where(filter.PassesFilter);

        public FilteredElementCollector Excluding(ICollection<ElementId> idsToExclude)
        {
            var ids = new HashSet<ElementId>(idsToExclude);
            return Where(e => !ids.Contains(e.Id));
        }

        /// <summary>
        /// Revit throws when a collector with no filter is read; this stub returns every element.
        /// </summary>
        public IList<Element> ToElements() => this.ToList();
        public ICollection<ElementId> ToElementIds() => this.Select(e => e.Id).ToList();

        /// <summary>Runs the query afresh on each enumeration, in id order.</summary>
        public IEnumerator<Element> GetEnumerator() => document.Elements.Where(e => tests.All(t => t(e))).OrderBy(e => e.Id.Value).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Empty here; Revit's collector releases its native resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
