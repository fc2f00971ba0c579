// Stand-in for Revit's Definition, InternalDefinition, ParameterElement and SharedParameterElement: what names a parameter.
namespace Autodesk.Revit.DB
{
    public abstract class Definition
    {
        public abstract string Name { get; }
        public abstract ForgeTypeId GetDataType();
    }

    /// <summary>A built-in definition is known by its BuiltInParameter; any other by its own identity.</summary>
    public class InternalDefinition : Definition
    {
        private readonly string name;
        private readonly ForgeTypeId dataType;

        public InternalDefinition(BuiltInParameter builtInParameter) : this(builtInParameter.ToString(), null) { BuiltInParameter = builtInParameter; }
        public InternalDefinition(string name, ForgeTypeId dataType = null) { this.name = name; this.dataType = dataType; }
        internal InternalDefinition(ParameterElement owner, string name, ForgeTypeId dataType) : this(name, dataType) { Owner = owner; }

        public override string Name => name;
        public BuiltInParameter BuiltInParameter { get; } = BuiltInParameter.INVALID;
        /// <summary>The id of the parameter element that defines it, or the built-in parameter's value.</summary>
        public ElementId Id => Owner?.Id ?? (BuiltInParameter != BuiltInParameter.INVALID ? new ElementId((long)BuiltInParameter) : ElementId.InvalidElementId);
        internal ParameterElement Owner { get; }

        /// <summary>An unset data type reads as an empty id.</summary>
        public override ForgeTypeId GetDataType() => dataType ?? new ForgeTypeId(string.Empty);

        public override bool Equals(object obj) => BuiltInParameter == BuiltInParameter.INVALID
            ? ReferenceEquals(this, obj)
            : obj is InternalDefinition other && other.BuiltInParameter == BuiltInParameter;

        public override int GetHashCode() => BuiltInParameter == BuiltInParameter.INVALID ? base.GetHashCode() : BuiltInParameter.GetHashCode();
    }

    public class ParameterElement : Element
    {
        private readonly InternalDefinition definition;

        public ParameterElement(string name, ForgeTypeId dataType = null)
        {
            Name = name;
            definition = new InternalDefinition(this, name, dataType);
        }

        public InternalDefinition GetDefinition() => definition;
    }

    public class SharedParameterElement : ParameterElement
    {
        public SharedParameterElement(string name, ForgeTypeId dataType = null) : base(name, dataType) { }
    }
}
