// Stand-in for Revit's Workset, WorksetId, WorksetKind, WorksetTable and FilteredWorksetCollector: a document's worksets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class WorksetId : IEquatable<WorksetId>
    {
        public WorksetId(int id) { IntegerValue = id; }

        public int IntegerValue { get; }

        public bool Equals(WorksetId other) => other is not null && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as WorksetId);
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();

        public static bool operator ==(WorksetId a, WorksetId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(WorksetId a, WorksetId b) => !(a == b);
    }

    /// <summary>
    /// Revit also has family, standard, view and other kinds; worksets here are only user ones.
    /// </summary>
    public enum WorksetKind
    {
        UserWorkset,
    }

    public class Workset
    {
        internal Workset(WorksetId id, string name, WorksetKind kind)
        {
            Id = id;
            Name = name;
            Kind = kind;
        }

        public WorksetId Id { get; }
        public string Name { get; }
        public WorksetKind Kind { get; }
        /// <summary>
        /// Read-only in Revit, which changes it through WorksetDefaultVisibilitySettings; settable
        /// here.
        /// </summary>
        public bool IsVisibleByDefault { get; set; } = true;

        /// <summary>A new user workset with a name not yet used; needs a workshared document and an open transaction.</summary>
        public static Workset Create(Document document, string name)
        {
            document.EnsureModifiable();
            if (!document.IsWorkshared) throw new InvalidOperationException("The document is not workshared.");
            if (document.Worksets.Any(w => w.Name == name)) throw new ArgumentException("A workset of that name exists.");
            var workset = new Workset(new WorksetId(document.Worksets.Select(w => w.Id.IntegerValue).DefaultIfEmpty(0).Max() + 1), name, WorksetKind.UserWorkset);
            document.Worksets.Add(workset);
            return workset;
        }
    }

    public class WorksetTable
    {
        private readonly Document document;

        internal WorksetTable(Document document) { this.document = document; }

        public Workset GetWorkset(WorksetId id) => document.Worksets.FirstOrDefault(w => w.Id == id);
    }

    public class FilteredWorksetCollector : IEnumerable<Workset>
    {
        private readonly Document document;
        private WorksetKind? kind;

        public FilteredWorksetCollector(Document document) { this.document = document; }

        public FilteredWorksetCollector OfKind(WorksetKind worksetKind) { kind = worksetKind; return this; }

        public IEnumerator<Workset> GetEnumerator() => document.Worksets.Where(w => kind == null || w.Kind == kind).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
