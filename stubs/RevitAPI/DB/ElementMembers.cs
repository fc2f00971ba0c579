// Stand-in for Revit's Element (continued): category, parameters, geometry, views, groups, phases and storage of an element.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public partial class Element : IDisposable
    {
        /// <summary>The parameter values, by definition; every element has a type and a workset parameter.</summary>
        internal readonly Dictionary<Definition, (StorageType Storage, object Value)> Values = new Dictionary<Definition, (StorageType Storage, object Value)>
        {
            [new InternalDefinition(BuiltInParameter.ELEM_TYPE_PARAM)] = (StorageType.ElementId, ElementId.InvalidElementId),
            [new InternalDefinition(BuiltInParameter.ELEM_PARTITION_PARAM)] = (StorageType.Integer, 0),
        };
        private readonly Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();

        public Category Category { get; set; }
        public bool Pinned { get; set; }
        public ElementId OwnerViewId { get; set; } = ElementId.InvalidElementId;
        public bool ViewSpecific => OwnerViewId != ElementId.InvalidElementId;
        public ElementId GroupId { get; set; } = ElementId.InvalidElementId;
        public ElementId LevelId { get; set; } = ElementId.InvalidElementId;
        public Location Location { get; set; }
        public DesignOption DesignOption { get; set; }
        public ElementId CreatedPhaseId { get; set; } = ElementId.InvalidElementId;
        public ElementId DemolishedPhaseId { get; set; } = ElementId.InvalidElementId;
        public string UniqueId => $"{Document?.Key}-{Id.Value:x8}";
        public WorksetId WorksetId => new WorksetId(get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM)?.AsInteger() ?? 0);

        /// <summary>The model geometry the element hands out (set up by the host or a test).</summary>
        public List<GeometryObject> GeometryObjects { get; } = new List<GeometryObject>();
        /// <summary>Materials painted on the element's faces (set up by the host or a test).</summary>
        public HashSet<ElementId> PaintMaterialIds { get; } = new HashSet<ElementId>();

        public ParameterSet Parameters => new ParameterSet(Values.Keys.Select(d => new Parameter(this, d)));
        public Parameter get_Parameter(BuiltInParameter parameterId) =>
            Values.Keys.OfType<InternalDefinition>().Where(d => d.BuiltInParameter == parameterId && parameterId != BuiltInParameter.INVALID).Select(d => new Parameter(this, d)).FirstOrDefault();
        public Parameter get_Parameter(Definition definition) => Values.ContainsKey(definition) ? new Parameter(this, definition) : null;
        public Parameter LookupParameter(string name) => Values.Keys.Where(d => d.Name == name).Select(d => new Parameter(this, d)).FirstOrDefault();

        /// <summary>Gives the element a parameter, or a new value for one it has (set-up: needs no transaction).</summary>
        public Parameter AddParameter(Definition definition, StorageType storageType, object value)
        {
            Values[definition] = (storageType, value);
            return new Parameter(this, definition);
        }

        public Parameter AddParameter(BuiltInParameter parameterId, StorageType storageType, object value) => AddParameter(new InternalDefinition(parameterId), storageType, value);
        public Parameter AddParameter(string name, StorageType storageType, object value) => AddParameter(new InternalDefinition(name), storageType, value);

        public ElementId GetTypeId() => get_Parameter(BuiltInParameter.ELEM_TYPE_PARAM).AsElementId();
        public ElementId ChangeTypeId(ElementId typeId)
        {
            AddParameter(BuiltInParameter.ELEM_TYPE_PARAM, StorageType.ElementId, typeId);
            return Id;
        }

        internal virtual IEnumerable<GeometryObject> AllGeometry() => GeometryObjects;

        /// <summary>Null for an element with no geometry.</summary>
        public virtual GeometryElement get_Geometry(Options options) => AllGeometry().Any() ? new GeometryElement(AllGeometry()) : null;

        /// <summary>The box around the element's geometry and location, or null when it has neither; a new box on every call.</summary>
        public BoundingBoxXYZ get_BoundingBox(View view) => BoundingBoxXYZ.Around(BoxPoints());

        internal virtual IEnumerable<XYZ> BoxPoints() => GeometryElement.PointsOf(AllGeometry()).Concat(Location switch
        {
            LocationPoint p => new[] { p.Point },
            LocationCurve c => GeometryElement.PointsOf(new[] { c.Curve }),
            _ => Enumerable.Empty<XYZ>(),
        });

        /// <summary>Painted materials, or the materials named by the element's and its type's parameters.</summary>
        public ICollection<ElementId> GetMaterialIds(bool returnPaintMaterials)
        {
            if (returnPaintMaterials) return PaintMaterialIds.ToList();
            var owners = new[] { this, Document?.GetElement(GetTypeId()) }.Where(e => e != null);
            return owners.SelectMany(e => e.Values.Values).Select(v => v.Value as ElementId).Where(id => id != null && Document?.GetElement(id) is Material).Distinct().ToList();
        }

        public bool IsHidden(View view) => view.HiddenElementIds.Contains(Id);

        /// <summary>True when deleting the other element deletes this one: it is owned by it, of its type, or in it as a group.</summary>
        internal virtual bool DependsOn(Element other) => OwnerViewId == other.Id || GetTypeId() == other.Id || GroupId == other.Id;

        /// <summary>Everything deleting this element would delete with it, passed through the filter.</summary>
        public IList<ElementId> GetDependentElements(ElementFilter filter) =>
            Document.DependentsOf(this).Where(e => filter == null || filter.PassesFilter(e)).Select(e => e.Id).ToList();

        /// <summary>Phases are ordered as they were made; an element with no created phase has no status.</summary>
        public ElementOnPhaseStatus GetPhaseStatus(ElementId phaseId)
        {
            if (CreatedPhaseId == ElementId.InvalidElementId) return ElementOnPhaseStatus.None;
            long phase = phaseId.Value, created = CreatedPhaseId.Value;
            long demolished = DemolishedPhaseId == ElementId.InvalidElementId ? long.MaxValue : DemolishedPhaseId.Value;
            if (phase < created) return ElementOnPhaseStatus.Future;
            if (phase == created) return demolished == phase ? ElementOnPhaseStatus.Temporary : ElementOnPhaseStatus.New;
            return demolished == phase ? ElementOnPhaseStatus.Demolished : demolished < phase ? ElementOnPhaseStatus.Past : ElementOnPhaseStatus.Existing;
        }

        /// <summary>A copy of the stored entity, or an invalid entity when the element has none of that schema.</summary>
        public Entity GetEntity(Schema schema) => entities.TryGetValue(schema.GUID, out var entity) ? entity.Copy() : new Entity();

        public void SetEntity(Entity entity)
        {
            if (!entity.IsValid()) throw new ArgumentException("The entity has no schema.");
            Document?.EnsureModifiable();
            entities[entity.Schema.GUID] = entity.Copy();
        }

        /// <summary>Releases the managed handle only; the element stays in its document.</summary>
        public void Dispose()
        {
        }
    }

    public enum ElementOnPhaseStatus
    {
        None,
        Past,
        Existing,
        Demolished,
        New,
        Future,
        Temporary,
    }
}
