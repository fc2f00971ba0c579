// Stand-in for Revit's Document (continued): settings, bindings, worksets, warnings, deleting, saving and closing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Changes through the API (Delete, the Create methods, Parameter.Set, SetEntity) need an open transaction;
    /// setting elements up with Add, AddParameter and property setters does not.
    /// </summary>
    public partial class Document
    {
        private readonly Guid key = Guid.NewGuid();
        private Settings settings;
        private BindingMap parameterBindings;
        private Creation.Document create;
        private Units units = new Units();
        internal readonly List<Workset> Worksets = new List<Workset>();
        internal readonly List<FailureMessage> Warnings = new List<FailureMessage>();
        internal readonly List<FailureMessage> PendingFailures = new List<FailureMessage>();
        internal Transaction OpenTransaction;

        public Autodesk.Revit.ApplicationServices.Application Application { get; set; }
        public bool IsFamilyDocument { get; set; }
        public bool IsLinked { get; set; }
        public bool IsWorkshared { get; set; }
        public bool IsDetached { get; set; }
        public bool IsModified { get; internal set; }
        public bool IsModifiable => OpenTransaction != null;
        public View ActiveView { get; set; }
        public Settings Settings => settings ??= new Settings(this);
        public BindingMap ParameterBindings => parameterBindings ??= new BindingMap();
        public Creation.Document Create => create ??= new Creation.Document(this);
        internal string Key => key.ToString("N");

        public Units GetUnits() => units.Copy();
        public void SetUnits(Units newUnits) => units = newUnits.Copy();
        public WorksetTable GetWorksetTable() => new WorksetTable(this);

        /// <summary>The warnings kept after the transactions that raised them were committed.</summary>
        public IList<FailureMessage> GetWarnings() => Warnings.ToList();

        public void PostFailure(FailureMessage failure)
        {
            EnsureModifiable();
            PendingFailures.Add(failure);
        }

        internal void EnsureModifiable()
        {
            if (!IsModifiable) throw new InvalidOperationException("The document can only be changed inside a transaction.");
        }

        internal ElementId NewId() => new ElementId(nextId++);

        internal IEnumerable<Element> DependentsOf(Element element)
        {
            var found = new List<Element>();
            var queue = new Queue<Element>(new[] { element });
            while (queue.Count > 0)
            {
                var current = queue.Dequeue();
                foreach (var dependent in Elements.Where(e => e != element && !found.Contains(e) && e.DependsOn(current)))
                {
                    found.Add(dependent);
                    queue.Enqueue(dependent);
                }
            }
            return found;
        }

        public ICollection<ElementId> Delete(ElementId elementId) => Delete(new List<ElementId> { elementId });

        /// <summary>Deletes the elements and all that depends on them; returns every id removed.</summary>
        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            EnsureModifiable();
            var missing = elementIds.FirstOrDefault(id => GetElement(id) == null);
            if (missing != null) throw new ArgumentException($"Element {missing} is not in the document.");
            var removed = new List<ElementId>();
            foreach (var element in elementIds.Select(GetElement).Where(e => e != null).ToList())
                foreach (var doomed in new[] { element }.Concat(DependentsOf(element)).ToList())
                {
                    if (!Remove(doomed.Id)) continue;
                    removed.Add(doomed.Id);
                    if (doomed is Viewport viewport) viewport.Unplace();
                    if (doomed is ParameterElement parameter) ParameterBindings.Remove(parameter.GetDefinition());
                }
            return removed;
        }

        /// <summary>A document never saved has no path to save to.</summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(PathName)) throw new InvalidOperationException("The document has not been saved before; use SaveAs.");
            IsModified = false;
        }

        /// <summary>Takes the new path and title; no file is written.</summary>
        public void SaveAs(string filepath, SaveAsOptions options)
        {
            if (IsModifiable) throw new InvalidOperationException("A document cannot be saved while a transaction is open.");
            PathName = filepath;
            Title = Path.GetFileNameWithoutExtension(filepath);
            IsModified = false;
        }

        public void SynchronizeWithCentral(TransactWithCentralOptions transactOptions, SynchronizeWithCentralOptions syncOptions)
        {
            if (!IsWorkshared || IsDetached) throw new InvalidOperationException("Only a workshared document attached to its central model can synchronise.");
            IsModified = false;
        }

        /// <summary>Raises the application's DocumentClosing event.</summary>
        public bool Close(bool saveModified)
        {
            Application?.OnDocumentClosing(new Events.DocumentClosingEventArgs(this));
            if (saveModified && IsModified) Save();
            return true;
        }
    }
}
