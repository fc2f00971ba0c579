/*
 * Static extension helpers for a Revit camera-planning add-in. They convert lengths between
 * meters, Revit's internal feet and the project's display unit, load saved settings from
 * extensible storage, and work out a camera's elevation. They also build the sorted lists the UI
 * offers (filled region types, model categories, documents, parameter names and view filters),
 * create a default camera card, build 2D frames from views and planes, and collect the element ids
 * visible in a view. Several helpers read shared state rather than parameters: the session's
 * active document, AppSettings.Current and FieldOfViewBuilder.LinkInstancesByName. Link ids
 * therefore resolve only for paths already stored in that map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using RvCameraPlanner;
using RvCameraPlanner.Objects;
using RvCameraPlanner.WPF.DataModels;
using Geometry;
using RvCameraPlanner.Views;

namespace CameraFieldOfView;

public static class CameraExtensions
{
    /// <summary>
    /// Bounds used by ClampCoordinate; values are limited as given, with no unit conversion.
    /// </summary>
    private const double MaxCoordinate = 10000;
    private const double MinCoordinate = -10000;
    /// <summary>
    /// Angles are limited, not wrapped, to plus or minus one revolution. For example, 7.0 becomes
    /// 2π, about 6.2832, while -1.0 is kept as it is.
    /// </summary>
    private const double MaxAngle = 2 * Math.PI; // one full revolution in radians
    private const double MinAngle = -2 * Math.PI;
    /// <summary>
    /// Lower-cases the Revit label of the unit from GetProjectLengthUnit, so a project shown in
    /// feet and fractional inches gets the plain feet label.
    /// </summary>
    public static string GetLengthUnitLabel()
    {
        ForgeTypeId unitId = GetProjectLengthUnit();
        string label = LabelUtils.GetLabelForUnit(unitId);
        return label.ToLower();
    }

    public static ForgeTypeId GetProjectLengthUnit()
    {
        // Reads the session's active document, not a passed-in one, so an active document must
        // exist when any unit helper runs.
        FormatOptions formatOptions = RvCameraPlanner.App.Session.ActiveDocument.GetUnits().GetFormatOptions(SpecTypeId.Length);
        ForgeTypeId unitId = formatOptions.GetUnitTypeId();
        // Feet with fractional inches is mapped to decimal feet, so conversions and labels use
        // feet for that format. Every other unit is returned unchanged.
        if (unitId.TypeId == UnitTypeId.FeetFractionalInches.TypeId)
        {
            unitId = UnitTypeId.Feet;
        }

        return unitId;
    }
    /// <summary>
    /// Scans every DataStorage element and returns the first valid schema entity that holds
    /// non-empty JSON. Null is returned for a null document, a schema that isn't registered, no
    /// matching entity, or any exception, because exceptions are swallowed.
    /// </summary>
    public static AppSettings LoadAppSettings(this Document document)
    {
        if (document == null) return null;
        try
        {
            // Schema.Lookup returns null when the schema isn't in memory for this session; no
            // entity can be read then, so null is returned.
            Schema schema = Schema.Lookup(FieldOfViewBuilder.SchemaGuid);
            if (schema == null) return null;

            FilteredElementCollector collector = new FilteredElementCollector(document);
            var storages = collector.OfClass(typeof(DataStorage));

            foreach (DataStorage storage in storages)
            {
                var entity = storage.GetEntity(schema);
                if (entity.IsValid())
                {
                    string json = entity.Get<string>(Resources.StringPool.GetString144());
                    if (!string.IsNullOrEmpty(json))
                    {
                        // StringEnumConverter lets enum properties be read from their names.
                        // NullValueHandling.Ignore skips JSON nulls, so those properties keep
                        // their default values.
                        Newtonsoft.Json.JsonSerializerSettings serializerSettings = new Newtonsoft.Json.JsonSerializerSettings
                        {
                            Converters = new List<Newtonsoft.Json.JsonConverter> { new Newtonsoft.Json.Converters.StringEnumConverter() },
                            NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                        };

                        var settings = Newtonsoft.Json.JsonConvert.DeserializeObject<AppSettings>(json, serializerSettings);
                        // The card's filter objects are linked again by name against the active
                        // document. If the JSON is the literal null, settings is null and
                        // RestoreSelectedFilters returns at once.
                        settings.RestoreSelectedFilters();
                        return settings;
                    }
                }
            }
        }
        catch (Exception)
        {
        }

        return null;
    }

    /// <summary>
    /// A card is matched only if it has no SelectedFilter yet but has a saved name. It gets the
    /// first option with that exact name from GetParameterFilters, and a name with no match leaves
    /// SelectedFilter null.
    /// </summary>
    static void RestoreSelectedFilters(this AppSettings settings)
    {
        if (settings == null) return;

        // The options include the default entry that GetParameterFilters adds first, so a saved
        // name equal to that entry's label links back to it.
        var filters = CameraExtensions.GetParameterFilters(RvCameraPlanner.App.Session.ActiveDocument);

        foreach (var card in settings.CameraConfigCards)
        {
            if (card.SelectedFilter != null || string.IsNullOrEmpty(card.SelectedFilterName))
                continue;
            card.SelectedFilter = filters.Where(filter => filter.Name == card.SelectedFilterName).FirstOrDefault();
        }
    }

    /// <summary>
    /// NaN and infinity become 0, and finite values are limited to [-10000, 10000]. For example,
    /// 12500 becomes 10000 and -3 stays -3.
    /// </summary>
    public static double ClampCoordinate(this double value)
    {
        if (double.IsNaN(value) || double.IsInfinity(value)) return 0;

        return Math.Max(MinCoordinate,Math.Min(MaxCoordinate, value));
    }

    /// <summary>
    /// Same pattern with angle bounds. For example, -7.0 becomes -2π and NaN becomes 0.
    /// </summary>
    public static double ClampAngle(this double value)
    {
        if (double.IsNaN(value) || double.IsInfinity(value)) return 0;

        return Math.Max(MinAngle,Math.Min(MaxAngle, value));
    }

    /// <summary>
    /// Returns an elevation in internal feet. In LocationPoint mode it is the point's Z. The two
    /// offset modes use the chosen level's ProjectElevation plus the meter offset from settings,
    /// converted to feet. When no level is found, it falls back to the point's Z.
    /// </summary>
    public static double GetCameraElevation(this FamilyInstance camera)
    {
        var settings = AppSettings.Current;
        var location = ElementGeometryHelper.GetLocationPoint(camera, false);

        // Si c'est LocationPoint, utiliser directement la valeur Z
        if (settings.CameraElevationMode == RvCameraPlanner.Enums.CameraElevationMode.LocationPoint)
        {
            return location.Z;
        }

        // Déterminer le niveau de référence selon le mode
        Level level = null;
        double offset = 0;

        // This mode works only when the active view is a plan view; sections and 3D views leave
        // level null and use the fallback.
        if (settings.CameraElevationMode == RvCameraPlanner.Enums.CameraElevationMode.OffsetFromViewLevel)
        {
            var activeView = ActiveViewProvider.GetActiveView(RvCameraPlanner.App.Session.ActiveDocument);
            if (activeView is ViewPlan viewPlan)
            {
                level = viewPlan.GenLevel;
                // Example: a view level at 10 ft with ElevationOffsetFromLevel = 2.5 m gives 10 +
                // 2.5 × 3.28084 = 18.2021 ft.
                offset = CameraExtensions.MetersToFeet(settings.ElevationOffsetFromLevel); // Convertir mètres en pieds
            }
        }
        else if (settings.CameraElevationMode == RvCameraPlanner.Enums.CameraElevationMode.OffsetFromCameraLevel)
        {
            // GetElementLevelId returns null when neither the element's own level, an MEP
            // reference level nor a listed parameter names a Level.
            var levelId = camera.GetElementLevelId();
            if (levelId != null)
            {
                // The 'as' cast leaves level null for any non-Level element, which sends control
                // to the location fallback.
                level = camera.Document.GetElement(levelId) as Level;
                offset = CameraExtensions.MetersToFeet(settings.OffsetFromCameraLevel); // Convertir mètres en pieds
            }
        }

        if (level != null)
        {
            // ProjectElevation and the offset are both in feet, matching location.Z in the other
            // branches.
            return level.ProjectElevation + offset;
        }

        // Fallback : toujours retourner une valeur valide
        return location.Z;
    }

    /// <summary>
    /// Meters are scaled to Revit's internal feet, then converted to the project display unit.
    /// Example: 1 m in a millimetre project gives 3.28084 ft, about 1000 mm.
    /// </summary>
    public static double ConvertMetersToDisplayLength(double meters)
    {
        double feet = meters * 3.28084;
        ForgeTypeId unitId = GetProjectLengthUnit();
        return UnitUtils.ConvertFromInternalUnits(feet, unitId);
    }

    /// <summary>
    /// The inverse of ConvertMetersToDisplayLength, using the same 3.28084 factor, so a round trip
    /// returns the starting value apart from floating-point rounding.
    /// </summary>
    public static double ConvertDisplayLengthToMeters(double displayValue)
    {
        ForgeTypeId unitId = GetProjectLengthUnit();
        double feet = UnitUtils.ConvertToInternalUnits(displayValue, unitId);
        return feet / 3.28084;
    }

    /// <summary>
    /// Uses the same 3.28084 factor as the display conversions, so settings in meters and the
    /// converted lengths stay consistent.
    /// </summary>
    public static double MetersToFeet(double meters)
    {
        return meters * 3.28084;
    }

    public static double FeetToMeters(double feet)
    {
        return feet / 3.28084;
    }

    // Obtenir l'identifiant de l'instance de lien d'un document lié
    public static long GetLinkedDocumentId(this Document document)
    {
        // Returns -1 for a host (non-linked) document, and for a link whose PathName isn't in
        // LinkInstancesByName or whose instance is null or no longer valid. Otherwise it returns
        // the numeric id of the link instance.
        if (!document.IsLinked) return -1L;

        RevitLinkInstance linkInstance = null;
        // The key is the linked file's PathName, so every instance of the same file resolves to
        // the single instance stored for that path.
        if (!FieldOfViewBuilder.LinkInstancesByName.TryGetValue(document.PathName, out linkInstance)) return -1L;

        if (linkInstance == null || !linkInstance.IsValidObject) return -1L;

        return ElementGeometryHelper.GetIdValue(linkInstance.Id);
    }

    // Vérifie si au moins une carte de caméra est activée avant de lancer la création
    public static bool ValidateCameraConfigs(this AppSettings settings)
    {
        // Null settings or a null card list count as having no enabled card. The user then sees a
        // dialog and gets false.
        bool hasEnabledCard = settings?.CameraConfigCards != null && settings.CameraConfigCards.Any(c => c.Enabled);

        if (!hasEnabledCard)
        {
            TaskDialog.Show(Resources.StringPool.GetString161(), Resources.StringPool.GetString162());
            return false;
        }

        return true;
    }

    // Vérifie si une instance de RevitLinkInstance est liée de manière imbriquée
    static bool IsNestedLink(this RevitLinkInstance linkInstance)
    {
        // The link type is read from the document that owns the instance; its IsNestedLink flag
        // tells whether the link is loaded through another link.
        RevitLinkType linkType = linkInstance.Document.GetElement(linkInstance.GetTypeId()) as RevitLinkType;
        return linkType.IsNestedLink;
    }

    // Obtenir le niveau d'un élément
    static ElementId GetElementLevelId(this Element element)
    {
        // 1. Priorité : Le LevelId natif de l'instance
        ElementId levelId = element.LevelId;
        // IsValidId treats both null and InvalidElementId as missing, so each step below runs only
        // when the earlier ones found nothing.
        if (levelId.IsValidId()) return levelId;

        // 2. Cas des conduits et tubes (MEPCurve)
        if (element is MEPCurve mepCurve)
        {
            // The null-conditional gives a null id when there is no reference level, which
            // IsValidId rejects.
            levelId = mepCurve.ReferenceLevel?.Id;
            if (levelId.IsValidId()) return levelId;
        }

        // 3. Recherche dans les paramètres prioritaires
        var levelParameters = new List<BuiltInParameter>
        {
            BuiltInParameter.FAMILY_LEVEL_PARAM,
            BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM,
            BuiltInParameter.FAMILY_BASE_LEVEL_PARAM,
            BuiltInParameter.RBS_START_LEVEL_PARAM,
            BuiltInParameter.RBS_CURVE_LEVEL_PARAM,
            BuiltInParameter.ELEM_CATEGORY_PARAM_MT,
            BuiltInParameter.ROOF_LEVEL_PARAM,
            BuiltInParameter.HOST_LEVEL_PARAM,
            BuiltInParameter.SCHEDULE_BASE_LEVEL_PARAM,
            BuiltInParameter.LEVEL_CEILING_T_LINKED_PARAM,
            BuiltInParameter.FLOOR_LEVEL_PARAM,
            BuiltInParameter.WALL_BASE_CONSTRAINT,
            BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM,
            BuiltInParameter.RBS_FAMILY_HEIGHT_PARAM,
            BuiltInParameter.RBS_START_OFFSET_PARAM
        };

        // Parameters are tried in list order and the first value that is a level's id wins;
        // parameters stored as anything but ElementId, or naming another element, are skipped.
        foreach (var builtInParameter in levelParameters)
        {
            var parameter = element.get_Parameter(builtInParameter);
            if (parameter != null && parameter.StorageType == StorageType.ElementId)
            {
                levelId = parameter.AsElementId();
                if (levelId.IsValidId() && element.Document.GetElement(levelId) is Level) return levelId;
            }
        }

        // Null means no level was found; GetCameraElevation then uses the location point's Z.
        return null;
    }

    /// <summary>
    /// Lets callers test the result of a null-conditional id lookup without a separate null check.
    /// </summary>
    static bool IsValidId(this ElementId id)
    {
        return id != null && id != ElementId.InvalidElementId;
    }

    // Vérifie si l'élément correspond à la catégorie définie dans la carte
    public static bool PassesCameraCategoryFilter(this CameraConfigCard card, Document document, Element element)
    {
        // Validations de sécurité
        if (document == null || element == null) return false;

        // Construire un filtre par catégorie
        var categoryFilter = new ElementCategoryFilter(card.CameraCategory);
        // ElementCategoryFilter compares the element's category with card.CameraCategory, so only
        // elements of that category pass; a null document or element gives false before this
        // point.
        if (categoryFilter == null) return false;

        // Tester si l'élément passe le filtre
        return categoryFilter.PassesFilter(element);
    }

    // Récupérer les types de region remplie disponibles
    public static List<FilledRegionItem> GetFilledRegionTypes(Document document)
    {
        // Returns an empty list for a null document; otherwise it holds one item per
        // FilledRegionType, sorted by name.
        List<FilledRegionItem> items = new List<FilledRegionItem>();
        if (document == null) return items;

        // Récupérer tous les types de région remplie
        FilteredElementCollector collector = new FilteredElementCollector(document)
            .OfClass(typeof(FilledRegionType));

        foreach (Element element in collector)
        {
            if (element is FilledRegionType filledRegionType)
            {
                items.Add(new FilledRegionItem(filledRegionType));
            }
        }

        // string.Compare is culture-sensitive and sorts a null name before any other name.
        items.Sort((first, second) => string.Compare(first?.Name, second?.Name));
        return items;
    }

    // Récupérer les categories disponibles pour le filtre 
    public static List<CategoryItem> GetCategoryItems(Document document)
    {
        // Construire la liste des catégories disponibles pour les filtres paramètre
        List<CategoryItem> items = new List<CategoryItem>();
        // Settings.Categories lists top-level categories; only Model ones are kept, so annotation
        // and analytical categories are left out.
        if (document == null) return items;

        foreach (Category category in document.Settings.Categories)
        {
            if (category == null || category.CategoryType != CategoryType.Model) continue;

            items.Add(new CategoryItem(category));
        }

        // Trier par nom pour l'affichage
        items.Sort((first, second) => string.Compare(first?.Name, second?.Name));
        return items;
    }

    // Récupérer les noms de documents disponibles
    public static List<DocumentItem> GetDocumentNamesWithLinks(Document document)
    {
        // The host title is always first, followed by one entry per link instance with a loaded
        // document. Unloaded links are skipped, and a file linked twice appears twice.
        List<DocumentItem> items = new List<DocumentItem>();
        if (document == null) return items;

        // Ajoute le document hôte
        items.Add(new DocumentItem { Name = document.Title });

        // Ajoute les noms des RevitLinkInstance du document hôte
        List<RevitLinkInstance> linkInstances = new FilteredElementCollector(document)
            .OfClass(typeof(RevitLinkInstance))
            .Cast<RevitLinkInstance>()
            .ToList();

        foreach (RevitLinkInstance linkInstance in linkInstances)
        {
            Document linkDocument = linkInstance.GetLinkDocument();
            if (linkDocument != null) items.Add(new DocumentItem { Name = linkDocument.Title });
        }

        return items;
    }

    // Récupérer les noms de paramètres des instances de la catégorie (pour appliquer les filtres)
    public static List<ParameterNameItem> GetParameterNamesForCategory(Document document, BuiltInCategory category)
    {
        // The set removes duplicate names across all instances and their types. Only
        // FamilyInstance elements of the category are read, so a category with no placed families
        // gives an empty list.
        HashSet<string> names = new HashSet<string>();
        if (document == null) return new List<ParameterNameItem>();

        FilteredElementCollector collector = new FilteredElementCollector(document)
            .OfClass(typeof(FamilyInstance))
            .OfCategory(category);

        foreach (Element element in collector)
        {
            if (element == null) continue;

            // 1) On lit d'abord les paramètres visibles côté instance
            foreach (Parameter p in element.Parameters)
            {
                if (p == null) continue;
                // Shared parameters with no definition are skipped, since no name can be read from
                // them.
                if (p.IsShared && p.Definition == null) continue;

                // Ne garder que les types utiles au filtre
                if (p.StorageType == StorageType.None) continue; // champ vide techniquement inutile

                string name = p.Definition?.Name;
                if (string.IsNullOrWhiteSpace(name)) continue;

                names.Add(name);
            }

            // 2) On lit ensuite les paramètres type
            ElementId typeId = element.GetTypeId();
            if (typeId != ElementId.InvalidElementId)
            {
                Element eType = document.GetElement(typeId);
                // 'continue' moves on to the next element; names already taken from this instance
                // stay in the set.
                if (eType == null) continue;

                foreach (Parameter p in eType.Parameters)
                {
                    if (p == null) continue;
                    if (p.IsShared && p.Definition == null) continue;
                    if (p.StorageType == StorageType.None) continue;

                    string name = p.Definition?.Name;
                    if (string.IsNullOrWhiteSpace(name)) continue;

                    names.Add(name);
                }
            }
        }

        // Names are sorted with the default culture-sensitive string comparison before being
        // wrapped for the UI.
        List<ParameterNameItem> items = names
            .OrderBy(name => name)
            .Select(name => new ParameterNameItem(name))
            .ToList();

        return items;
    }

    // Récupérer les filtres d'affichage disponibles
    public static List<ParameterFilterOption> GetParameterFilters(Document document)
    {
        List<ParameterFilterOption> options = new List<ParameterFilterOption>();
        if (document == null) return options;

        FilteredElementCollector collector = new FilteredElementCollector(document)
            .OfClass(typeof(ParameterFilterElement));

        List<ParameterFilterElement> filters = collector.Cast<ParameterFilterElement>().ToList();
        // Filters with the same name are merged, keeping the first one collected, so each name
        // appears once in the options.
        List<ParameterFilterElement> uniqueFilters = filters
            .GroupBy(filter => filter.Name)
            .Select(group => group.First())
            .OrderBy(filter => filter.Name)
            .ToList();

        // A default option marked true always comes first; the named filters follow in name order,
        // each marked false.
        options.Add(new ParameterFilterOption(Resources.StringPool.GetString59(), true));
        foreach (ParameterFilterElement filter in uniqueFilters)
        {
            options.Add(new ParameterFilterOption(filter.Name, false));
        }

        return options;
    }

    // Création d'une carte de paramètre par défaut
    public static CameraConfigCard CreateDefaultCameraConfigCard()
    {
        // Initialiser les valeurs par défaut;
        var card = new CameraConfigCard
        {
            Enabled = true,
            DisplayName = Resources.StringPool.GetString163(),
            CameraCategory = BuiltInCategory.OST_SecurityDevices,
            CameraCategoryName = Resources.StringPool.GetString58(),
            RegionConfigMode = RvCameraPlanner.Enums.RegionConfigurationMode.CustomValues,
            CustomCameraRotationAngleRad = 0,
            XRegionOffsetDistance = 0,
            YRegionOffsetDistance = 0
        };

        // Créer une configuration de région avec des valeurs par défaut;
        card.RegionConfigs.Add(new RegionConfigItem
        {
            FilledRegionTypeName = Resources.StringPool.GetString59(),
            UseElementParameter = false,
            DistanceFromCamera = 0,
            VisionAngleDegrees = 0
        });

        // Créer une configuration de paramètre avec des noms par défaut;
        card.ParameterConfigs.Add(new ParameterConfigItem
        {
            FilledRegionTypeName = Resources.StringPool.GetString59(),
            ViewDistanceParameterName = Resources.StringPool.GetString59(),
            VisionAngleParameterName = Resources.StringPool.GetString59()
        });

        // The card has one region config and one parameter config, both set to the same default
        // label that GetParameterFilters uses for its first option.
        return card;
    }
    /// <summary>
    /// Plan views always get the Plan orientation, whatever their ViewDirection is. Other views
    /// take their orientation from ViewDirection, and the view origin becomes the frame's 2D
    /// origin.
    /// </summary>
    public static CameraFrame GetViewFrame(this View view)
    {
        FrameOrientation orientation = null;
        // Déterminer l'orientation de la caméra selon le type de vue
        if (view is ViewPlan)
        {
            orientation = FrameOrientation.Plan; // Vue en plan
        }
        else
        {
            XYZ viewDirection = view.ViewDirection;
            orientation = OrientationConverter.FromDirection(VectorConverter.ToFrameVector(viewDirection));
        }

        XYZ origin = view.Origin;
        Point2D originPoint = VectorConverter.ToPoint(origin);

        CameraFrame frame = new CameraFrame();
        frame.SetOrigin(originPoint);
        frame.SetOrientation(orientation);

        return frame;
    }

    /// <summary>
    /// Returns null for a null plane; otherwise the frame is built from the plane's origin as a 2D
    /// point and its normal as a frame vector.
    /// </summary>
    public static CameraFrame GetPlaneFrame(this Plane plane)
    {
        if (plane == null) return null;

        XYZ origin = plane.Origin;
        var originPoint = VectorConverter.ToPoint(origin);

        XYZ normal = plane.Normal;
        var normalVector = VectorConverter.ToFrameVector(normal);

        return FrameFactory.FromOriginAndNormal(originPoint, normalVector);
    }
    /// <summary>
    /// Runs a CustomExporter over this single view and returns visible element ids grouped by
    /// document. Geometric objects are left out, annotations are included, and errors don't stop
    /// the export.
    /// </summary>
    public static Dictionary<Document, HashSet<ElementId>> GetVisibleElementIdsByDocument(this Document document, View view)
    {
        // Configuration de l'exporteur
        ViewRenderExporter context = new ViewRenderExporter(document, null, view);
        CustomExporter exporter = new CustomExporter(document, context)
        {
            ShouldStopOnError = false,
            IncludeGeometricObjects = false,
            Export2DIncludingAnnotationObjects = true
        };

        // Exporter uniquement la vue donnée
        exporter.Export(new List<ElementId> { view.Id });

        // The context holds the results only after Export has returned, so it must be read after
        // that call.
        return ((IViewGeometryResult)context).GetVisibleElementIds();
    }
    /// <summary>
    /// Crée un dictionnaire qui établit la correspondance entre les ID des documents (doc.ID) et les ID de leurs éléments visibles (et leurs déclinaisons CAT ID)
    /// </summary>
    /// <param name="hostDocument">The active Revit document.</param>
    /// <param name="data">Data about the model that will receive new tags.</param>
    /// <returns>IDs of elements visible in the active view, indexed by their Revit document's ID.</returns>
    [ParameterDescription("hostDocument", "The active Revit document.")]
    [ParameterDescription("data", "Data about the model that will receive new tags.")]
    [MemberDescription("visibleIdsByDocId", "IDs of elements visible in the active view, indexed by their Revit document's ID.")]
    static Dictionary<long, List<long>> GetVisibleIdsByDocumentId(this Document hostDocument, Dictionary<Document, HashSet<ElementId>> data)
    {
        // The host document's ids are stored under key -1. Each link is keyed by the id of its
        // instance, and a link whose instance can't be resolved is dropped. If two documents map
        // to the same key, the later one overwrites the earlier.
        Dictionary<long, List<long>> idsByDocumentId = new Dictionary<long, List<long>>();

        foreach (KeyValuePair<Document, HashSet<ElementId>> entry in data)
        {
            Document document = entry.Key;
            long documentId = document.GetLinkedDocumentId();

            if (documentId == -1 && document.IsLinked) continue;

            List<ElementId> elementIds = entry.Value.ToList();
            // ElementIds are turned into plain long values with GetIdValue.
            idsByDocumentId[documentId] = elementIds.Select(id => ElementGeometryHelper.GetIdValue(id)).ToList();
        }

        return idsByDocumentId;
    }

    /// <summary>
    /// Crée un dictionnaire qui établit la correspondance entre les chemins des fichiers liés et leurs instances.
    /// </summary>
    /// <param name="doc">The document containing Revit links.</param>
    [ParameterDescription("doc", "The document containing Revit links.")]
    [MemberDescription("revitLinksByPathNames", "A dictionary of Revit link instances indexed by their path names.")]
    public static Dictionary<string, RevitLinkInstance> GetRevitLinksByPath(this Document doc, Dictionary<Document, HashSet<ElementId>> visibleIdsByDocument = null)
    {
        // When a visibility map is given, it must contain doc as a key, since its indexer throws
        // KeyNotFoundException otherwise. Link instances missing from that set are then ignored.
        HashSet<ElementId> visibleIds = null;

        if(visibleIdsByDocument != null)
            visibleIds = visibleIdsByDocument[doc];

        Dictionary<string, List<RevitLinkInstance>> linksByPath = new Dictionary<string, List<RevitLinkInstance>>();

        foreach (RevitLinkInstance linkInstance in new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)))
        {
            if (visibleIds != null && !visibleIds.Contains(linkInstance.Id)) continue;
            Document linkDocument = linkInstance.GetLinkDocument();
            if (linkDocument == null) continue;

            // Instances whose link document is loaded are collected into one list per linked file
            // path.
            PolyCurveExtensions.AddToDictionaryList(linksByPath, linkDocument.PathName, linkInstance);
        }

        Dictionary<string, RevitLinkInstance> result = new Dictionary<string, RevitLinkInstance>();

        // Choisir l'instance racine si elle existe, sinon première
        foreach (var entry in linksByPath)
        {
            // A link instance that isn't nested is preferred. If every instance of the path is
            // nested, the first one collected is used, so each path maps to exactly one instance.
            RevitLinkInstance selected = entry.Value.FirstOrDefault(x => !x.IsNestedLink());
            if (selected == null) selected = entry.Value.First();
            result[entry.Key] = selected;
        }

        return result;
    }
}
