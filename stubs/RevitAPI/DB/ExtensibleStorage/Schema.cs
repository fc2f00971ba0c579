// Stand-in for Revit's ExtensibleStorage: Schema, SchemaBuilder, Field, Entity, AccessLevel. Schemas are kept for the whole process.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum AccessLevel
    {
        Public,
        Vendor,
    }

    public class Field
    {
        internal Field(string fieldName, Type valueType)
        {
            FieldName = fieldName;
            ValueType = valueType;
        }

        public string FieldName { get; }
        public Type ValueType { get; }
    }

    public class Schema
    {
        private static readonly Dictionary<Guid, Schema> Registered = new Dictionary<Guid, Schema>();
        private readonly List<Field> fields;

        internal Schema(Guid guid, List<Field> fields)
        {
            GUID = guid;
            this.fields = fields;
        }

        public Guid GUID { get; }

        public static Schema Lookup(Guid guid)
        {
            lock (Registered) return Registered.TryGetValue(guid, out var schema) ? schema : null;
        }

        internal static Schema Register(Schema schema)
        {
            lock (Registered)
            {
                if (Registered.ContainsKey(schema.GUID)) throw new InvalidOperationException("A schema with this GUID exists already.");
                return Registered[schema.GUID] = schema;
            }
        }

        public Field GetField(string fieldName) => fields.FirstOrDefault(f => f.FieldName == fieldName);
    }

    public class SchemaBuilder
    {
        private readonly Guid guid;
        private readonly List<Field> fields = new List<Field>();
        private string name;
        private string vendorId;
        /// <summary>
        /// Access levels and the vendor id are stored but never enforced, unlike Revit.
        /// </summary>
        private AccessLevel readAccess = AccessLevel.Public;
        private AccessLevel writeAccess = AccessLevel.Public;

        public SchemaBuilder(Guid guid) { this.guid = guid; }

        public SchemaBuilder SetSchemaName(string schemaName) { name = schemaName; return this; }
        public SchemaBuilder SetVendorId(string vendor) { vendorId = vendor; return this; }
        public SchemaBuilder SetReadAccessLevel(AccessLevel level) { readAccess = level; return this; }
        public SchemaBuilder SetWriteAccessLevel(AccessLevel level) { writeAccess = level; return this; }

        /// <summary>
        /// Any type is taken and nothing is returned, unlike Revit, which allows a fixed set of
        /// value types and returns a FieldBuilder.
        /// </summary>
        public void AddSimpleField(string fieldName, Type fieldType)
        {
            if (fields.Any(f => f.FieldName == fieldName)) throw new ArgumentException("The schema has a field of that name.");
            fields.Add(new Field(fieldName, fieldType));
        }

        /// <summary>Registers the schema; a GUID can be registered once.</summary>
        public Schema Finish() => Schema.Register(new Schema(guid, fields.ToList()));
    }

    /// <summary>Field values of one schema; an entity without a schema is not valid.</summary>
    public class Entity
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Entity() { }
        public Entity(Schema schema) { Schema = schema; }

        public Schema Schema { get; }
        public bool IsValid() => Schema != null;

        public T Get<T>(string fieldName) { Check(fieldName, typeof(T)); return values.TryGetValue(fieldName, out var value) ? (T)value : default; }
        public void Set<T>(string fieldName, T value) { Check(fieldName, typeof(T)); values[fieldName] = value; }

        private void Check(string fieldName, Type type)
        {
            if (!IsValid()) throw new InvalidOperationException("The entity has no schema.");
            var field = Schema.GetField(fieldName) ?? throw new ArgumentException("The schema has no field " + fieldName + ".");
            if (field.ValueType != type) throw new ArgumentException("The field " + fieldName + " holds " + field.ValueType.Name + ".");
        }

        internal Entity Copy()
        {
            var copy = new Entity(Schema);
            foreach (var pair in values) copy.values[pair.Key] = pair.Value;
            return copy;
        }
    }
}
