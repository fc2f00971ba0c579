// Stand-in for Revit's Transaction, TransactionGroup and TransactionStatus: a rollback puts the document back as it was at Start.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        RolledBack,
        Committed,
    }

    /// <summary>One transaction at a time per document; changes to the model need one (see Document.EnsureModifiable).</summary>
    public class Transaction : IDisposable
    {
        private readonly Document document;
        private DocumentState state;
        private TransactionStatus status = TransactionStatus.Uninitialized;

        public Transaction(Document document, string name) { this.document = document; }

        public TransactionStatus Start()
        {
            if (document.OpenTransaction != null) throw new InvalidOperationException("Another transaction is open in this document.");
            state = new DocumentState(document);
            document.OpenTransaction = this;
            return status = TransactionStatus.Started;
        }

        /// <summary>Failures posted during the transaction are processed first; they may roll it back.</summary>
        public TransactionStatus Commit()
        {
            if (status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            if (!FailuresAccessor.Process(document, document.PendingFailures)) return RollBack();
            document.OpenTransaction = null;
            document.IsModified = true;
            return status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            state.Restore();
            document.OpenTransaction = null;
            return status = TransactionStatus.RolledBack;
        }

        /// <summary>A transaction left open is rolled back.</summary>
        public void Dispose()
        {
            if (status == TransactionStatus.Started) RollBack();
        }
    }

    /// <summary>Groups transactions; rolling the group back undoes all of them.</summary>
    public class TransactionGroup : IDisposable
    {
        private readonly Document document;
        private DocumentState state;
        private TransactionStatus status = TransactionStatus.Uninitialized;

        public TransactionGroup(Document document, string name) { this.document = document; }

        public TransactionStatus Start()
        {
            if (document.OpenTransaction != null) throw new InvalidOperationException("A transaction group cannot start inside a transaction.");
            state = new DocumentState(document);
            return status = TransactionStatus.Started;
        }

        /// <summary>Commits the group as one undo step.</summary>
        public TransactionStatus Assimilate() => End(TransactionStatus.Committed);

        public TransactionStatus RollBack()
        {
            if (document.OpenTransaction != null) throw new InvalidOperationException("A transaction in the group is still open.");
            state?.Restore();
            return End(TransactionStatus.RolledBack);
        }

        private TransactionStatus End(TransactionStatus result)
        {
            if (status != TransactionStatus.Started) throw new InvalidOperationException("The transaction group has not been started.");
            return status = result;
        }

        public void Dispose()
        {
            if (status == TransactionStatus.Started && document.OpenTransaction == null) RollBack();
        }
    }

    /// <summary>
    /// A copy of the document's state: the values of the document's, its bindings' and every element's fields, with
    /// their lists, sets and dictionaries copied. The document's open transaction is left out.
    /// </summary>
    internal sealed class DocumentState
    {
        private readonly List<(object Owner, FieldInfo Field, object Value)> saved = new List<(object, FieldInfo, object)>();

        internal DocumentState(Document document)
        {
            Save(document, typeof(Document));
            Save(document.ParameterBindings, typeof(BindingMap));
            foreach (var element in document.Elements) Save(element, typeof(Element));
        }

        internal void Restore()
        {
            foreach (var (owner, field, value) in saved) field.SetValue(owner, Copy(value));
        }

        private void Save(object owner, Type root)
        {
            for (var type = owner.GetType(); type != root.BaseType; type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.FieldType != typeof(Transaction)) saved.Add((owner, field, Copy(field.GetValue(owner))));
        }

        private static readonly Type[] Collections = { typeof(List<>), typeof(HashSet<>), typeof(Dictionary<,>) };

        private static object Copy(object value) =>
            value != null && value.GetType().IsGenericType && Collections.Contains(value.GetType().GetGenericTypeDefinition())
                ? Activator.CreateInstance(value.GetType(), value)
                : value;
    }
}
