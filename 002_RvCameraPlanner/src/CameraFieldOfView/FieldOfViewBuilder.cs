/*
 * Turns selected camera family instances into filled regions in a plan view that show what each
 * camera sees, and can instead create a perspective 3D view per camera. Each camera is matched
 * against the configured cards to get its view wedges. Obstacles near all wedges, from the host
 * and from links, go into a 2D spatial index. Each wedge's arc minus the obstacle footprints at
 * camera height becomes a contour, and these are computed in batches. Boundaries are cleaned into
 * Revit curve loops and written in one transaction, with one result row per camera.
 * CreateFieldOfViewRegions sets the shared static state that the private helpers read.
 */
using RvCameraPlanner.Enums;
using RvCameraPlanner.Objects;
using RvCameraPlanner.Views;
using RvCameraPlanner.WPF.DataModels;
using GardaTra.DataModels;
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Line = Autodesk.Revit.DB.Line;
using View = Autodesk.Revit.DB.View;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Geometry;
using Geometry.Arcs;
using Geometry.Contours;
using Geometry.Operations;
using LicenseWindows;
using Logging;
using LineSegment = Geometry.LineSegment;

namespace CameraFieldOfView
{
    /// <summary>
    /// Every member is static, so the state one run sets stays in place until the next run resets
    /// it, and two runs at the same time would share it.
    /// </summary>
    public static class FieldOfViewBuilder
    {
        /// <summary>
        /// Set from the first camera's document at the start of CreateFieldOfViewRegions. Most
        /// private helpers read it instead of taking a document argument, including the fill type,
        /// line style, parameter and obstacle lookups, so they depend on that assignment having
        /// happened.
        /// </summary>
        private static Document currentDocument;
        /// <summary>
        /// Holds the first FilledRegionType found in the document. GetFilledRegionType returns it
        /// when a configured type name is blank, equals the GetString59 value, or matches no type.
        /// </summary>
        private static FilledRegionType defaultFilledRegionType;
        /// <summary>
        /// Non-null only while region boundaries are being computed. ProcessRegion reports to it
        /// only when it is set, and progressLock keeps those reports one at a time when batches run
        /// together.
        /// </summary>
        private static IProgressTracker progressTracker;
        /// <summary>
        /// The caches are static and keyed by UniqueId. They are cleared at the start of every run,
        /// so a run sees the model as it is and cameras in one run share what was read.
        /// </summary>
        private static Dictionary<string, List<Solid>> solidCache = new Dictionary<string, List<Solid>>(); private static Dictionary<string, List<FootprintData>> footprintCache = new Dictionary<string, List<FootprintData>>(); private static readonly object progressLock = new object();
        /// <summary>
        /// Rebuilt on every regions run from the links found among the active view's visible
        /// elements.
        /// </summary>
        public static Dictionary<string, RevitLinkInstance> LinkInstancesByName { get; set; }
        /// <summary>
        /// Polylines and Segments are reset to empty lists at the start of each regions run.
        /// </summary>
        public static List<Polyline> Polylines { get; set; }
        public static List<LineSegment> Segments { get; set; }
        /// <summary>
        /// Builds the category part of the obstacle query from the settings. With no categories
        /// configured it returns null, and CollectObstacles then filters by bounds alone (plus
        /// phase for links), so every category counts. One category gives a plain category filter,
        /// and two or more are OR-ed, so walls plus columns matches an element of either.
        /// </summary>
        private static ElementFilter GetObstacleCategoryFilter()
        {
            AppSettings settings = AppSettings.Current;
            List<BuiltInCategory> categories = settings.ObstacleCategories ?? new List<BuiltInCategory>();
            if (categories.Count == 0) return null;
            List<ElementFilter> filters = categories.Select(category => new ElementCategoryFilter(category)).Cast<ElementFilter>().ToList();
            if (filters.Count == 1) return filters[0];
            return new LogicalOrFilter(filters);
        }
        /// <summary>
        /// The schema GUID comes from a pooled string. GetOrCreateSchema and FindDataStorage both
        /// key on it, so a different value would leave previously saved settings out of reach of
        /// this code.
        /// </summary>
        public static Guid SchemaGuid { get; set; } = new Guid(Resources.StringPool.GetString159());
        /// <summary>
        /// Passed to the batch runner as the per-batch callback. Each region is processed on its
        /// own, so an exception in one region leaves the others in the batch untouched.
        /// </summary>
        private static void ProcessRegions(List<CoverageRegion> regions)
        {
            foreach (CoverageRegion region in regions)
            {
                ProcessRegion(region);
            }
        }
        private static void ProcessRegion(CoverageRegion region)
        {
            // A region with no source arc keeps a null Boundary and produces no filled region.
            if (region == null || region.Source == null) return;
            try
            {
                // Each region advances the progress twice here and once more when its filled
                // region is written. That is why the second progress phase is sized at three steps
                // per region.
                if (progressTracker != null) { lock (progressLock) { progressTracker.Increment(Resources.StringPool.GetString104() + region.Parent.OwnerId + Resources.StringPool.GetString105() + region.Parent.Label); } }
                // The contour is built from the camera arc and the obstruction polylines gathered
                // earlier, with SmallTolerance passed for both tolerance arguments.
                var shape = ContourBuilder.BuildContour(region.Source, region.Entries, Tolerances.SmallTolerance, Tolerances.SmallTolerance);
                // Only shapes with more than three curves are simplified. With a null shape the
                // null-conditional comparison is false, so the null reaches Boundary unchanged.
                if (shape?.GetCurves().Count > 3) shape = PolyCurveExtensions.SimplifyPolyCurve(shape, region.Source, 0.01, 0.01);
                // A null Boundary, whether set here or by the catch below, means the region is
                // skipped when filled regions are written and is not counted in its camera's
                // region total.
                region.Boundary = shape;
                if (progressTracker != null) { lock (progressLock) { progressTracker.Increment(Resources.StringPool.GetString106() + region.Parent.OwnerId + Resources.StringPool.GetString105() + region.Parent.Label); } }
            }
            catch (Exception ex) { region.Boundary = null; LogException(ex); }
        }
        /// <summary>
        /// Every enabled card that passes both its category filter and its optional parameter
        /// filter contributes, not just the first one. Each valid config line adds one frustum.
        /// Lines with a non-positive or NaN distance, or a non-positive or NaN angle, are skipped
        /// silently. Custom distances are stored in meters and converted to feet here. A camera
        /// matching no card still gets a setup with an empty item list, so it produces no regions
        /// and no result row.
        /// </summary>
        private static CameraSetup BuildCameraSetup(this FamilyInstance familyInstance) { double height = double.NaN; List<FrustumCorners> frustums = new List<FrustumCorners>(); AppSettings settings = AppSettings.Current; List<ParameterFilterElement> parameterFilters = new FilteredElementCollector(currentDocument).OfClass(typeof(ParameterFilterElement)).Cast<ParameterFilterElement>().ToList(); List<CameraConfigCard> matchingCards = new List<CameraConfigCard>(); if (settings.CameraConfigCards != null && settings.CameraConfigCards.Count > 0) { foreach (var candidate in settings.CameraConfigCards) { if (!candidate.Enabled) continue; if (!CameraExtensions.PassesCameraCategoryFilter(candidate, currentDocument, familyInstance)) continue; if (candidate.SelectedFilter != null && !candidate.SelectedFilter.IsEmpty) { var parameterFilter = parameterFilters.FirstOrDefault(filter => filter.Name == candidate.SelectedFilter.Name); if (parameterFilter == null) continue; var elementFilter = parameterFilter.GetElementFilter(); if (!elementFilter.PassesFilter(currentDocument, familyInstance.Id)) continue; } matchingCards.Add(candidate); } } if (matchingCards.Count == 0) return new CameraSetup { OwnerId = familyInstance.Id, Label = familyInstance.Name, Items = new List<FrustumCorners>() }; foreach (var card in matchingCards) { if (card.RegionConfigMode == RegionConfigurationMode.Parameters) { var parameterConfigs = card.ParameterConfigs; if (parameterConfigs == null || parameterConfigs.Count == 0) continue; foreach (var parameterConfig in parameterConfigs) { if (parameterConfig == null) continue; var fillType = GetFilledRegionType(parameterConfig.FilledRegionTypeName); var lineStyleId = GetLineStyleId(parameterConfig.LineStyleName); var viewDistance = GetParameterValue(familyInstance, parameterConfig.ViewDistanceParameterName); if (double.IsNaN(viewDistance) || viewDistance <= 0) continue; var visionAngle = GetAngleParameterValue(familyInstance, parameterConfig.VisionAngleParameterName); if (double.IsNaN(visionAngle) || visionAngle <= 0) continue; double chordLength = GetChordLength(viewDistance, visionAngle); var frustum = ViewConeExtensions.CreateViewCone(familyInstance, viewDistance, chordLength, height, fillType, card, lineStyleId); frustums.Add(frustum); } } else { var regionConfigs = card.RegionConfigs; if (regionConfigs == null || regionConfigs.Count == 0) continue; foreach (var regionConfig in regionConfigs) { if (regionConfig == null) continue; var fillType = GetFilledRegionType(regionConfig.FilledRegionTypeName); var lineStyleId = GetLineStyleId(regionConfig.LineStyleName); var distance = CameraExtensions.MetersToFeet(regionConfig.DistanceFromCamera); if (double.IsNaN(distance) || distance <= 0) continue; if (regionConfig.VisionAngleDegrees <= 0) continue; double visionAngle = regionConfig.VisionAngleDegrees * Math.PI / 180d; double chordLength = GetChordLength(distance, visionAngle); var frustum = ViewConeExtensions.CreateViewCone(familyInstance, distance, chordLength, height, fillType, card, lineStyleId); frustums.Add(frustum); } } } return new CameraSetup() { OwnerId = familyInstance.Id, Label = familyInstance.Name, Items = frustums }; }
        /// <summary>
        /// Resolves a fill type by exact name, starting from defaultFilledRegionType. A blank name,
        /// the GetString59 value or an unknown name therefore all fall back to the document's first
        /// fill type. The list of fill types is collected again on every call.
        /// </summary>
        private static FilledRegionType GetFilledRegionType(string typeName)
        { FilledRegionType fillType = defaultFilledRegionType; if (!string.IsNullOrWhiteSpace(typeName) && typeName != Resources.StringPool.GetString59()) { var fillTypes = new FilteredElementCollector(currentDocument).OfClass(typeof(FilledRegionType)).Cast<FilledRegionType>().ToList(); var match = fillTypes.FirstOrDefault(regionType => regionType.Name == typeName); if (match != null) fillType = match; } return fillType; }
        /// <summary>
        /// Picks among the line styles Revit allows for filled regions. A given name is tried
        /// first. If the name is blank or not found, the style whose name equals GetString107 is
        /// tried. Failing that, the first valid id is returned, which is null only when Revit
        /// reports no valid styles.
        /// </summary>
        private static ElementId GetLineStyleId(string lineStyleName)
        { var validIds = FilledRegion.GetValidLineStyleIdsForFilledRegion(currentDocument); if (string.IsNullOrWhiteSpace(lineStyleName)) { foreach (var id in validIds) { var element = currentDocument.GetElement(id); if (element is GraphicsStyle style && style.Name == Resources.StringPool.GetString107()) return id; } return validIds.FirstOrDefault(); } foreach (var id in validIds) { var element = currentDocument.GetElement(id); if (element is GraphicsStyle style && style.Name == lineStyleName) return id; } foreach (var id in validIds) { var element = currentDocument.GetElement(id); if (element is GraphicsStyle style && style.Name == Resources.StringPool.GetString107()) return id; } return validIds.FirstOrDefault(); }
        /// <summary>
        /// Looks the parameter up on the instance first and on its type only if the instance has
        /// none. Doubles come back in Revit internal units and integers as their value. Strings are
        /// parsed with the current culture, and a failed parse yields 0, which the caller's
        /// non-positive check rejects. NaN stands for no usable name, no parameter, no value, or an
        /// ElementId parameter.
        /// </summary>
        private static double GetParameterValue(Element element, string parameterName) { if (string.IsNullOrWhiteSpace(parameterName) || parameterName == Resources.StringPool.GetString59()) return double.NaN; var parameter = element.LookupParameter(parameterName); if (parameter == null && element.GetTypeId() != ElementId.InvalidElementId) { var elementType = currentDocument.GetElement(element.GetTypeId()); if (elementType != null) parameter = elementType.LookupParameter(parameterName); } if (parameter != null && parameter.HasValue) { switch (parameter.StorageType) { case StorageType.Double: return parameter.AsDouble(); case StorageType.Integer: return parameter.AsInteger(); case StorageType.String: double.TryParse(parameter.AsString(), out double parsed); return parsed; } } return double.NaN; }
        /// <summary>
        /// Returns an angle in radians. A parameter whose data type is the angle spec already holds
        /// radians internally and passes through. Any other number or string is taken as degrees,
        /// so an integer 90 becomes 90·π/180 ≈ 1.5708. NaN marks a missing name, parameter or
        /// value, or an unsupported storage kind.
        /// </summary>
        private static double GetAngleParameterValue(Element element, string parameterName)
        {
            if (string.IsNullOrWhiteSpace(parameterName) || parameterName == Resources.StringPool.GetString59()) return double.NaN;
            var parameter = element.LookupParameter(parameterName);
            // This is the same instance-then-type lookup as GetParameterValue, so a type parameter
            // is used only when the instance has no parameter of that name.
            if (parameter == null && element.GetTypeId() != ElementId.InvalidElementId) { var elementType = currentDocument.GetElement(element.GetTypeId()); if (elementType != null) parameter = elementType.LookupParameter(parameterName); }
            if (parameter == null || !parameter.HasValue) return double.NaN;
            double value;
            switch (parameter.StorageType)
            {
                case StorageType.Double: value = parameter.AsDouble(); break;
                case StorageType.Integer: value = parameter.AsInteger(); break;
                case StorageType.String: double.TryParse(parameter.AsString(), out value); break;
                default: return double.NaN;
            }
            // Only the exact Angle spec counts as already being in radians. Numbers, integers and
            // text parameters all go through the degree conversion.
            ForgeTypeId dataType = parameter.Definition.GetDataType();
            bool isAngle = dataType != null && dataType == SpecTypeId.Angle;
            if (isAngle) return value;
            return value * Math.PI / 180d;
        }
        /// <summary>
        /// Returns the width across the wedge's opening for a radius and an angle in radians, and
        /// BuildCameraSetup passes this to CreateViewCone. Up to π it is the true chord
        /// 2r·sin(a/2), so r = 10 and a = π/2 give about 14.14. Above π the result is twice
        /// r·sin((a−π)/2) plus r·π/2, so a = 3π/2 gives 2·(7.07 + 15.71) ≈ 45.56. A full circle,
        /// within 1e-6 of 2π of either sign, gives the circumference 2πr.
        /// </summary>
        private static double GetChordLength(double radius, double angle) { if (Math.Abs(Math.Abs(angle) - 2 * Math.PI) < 0.000001) return 2 * radius * Math.PI; else if (angle > Math.PI) return 2 * (radius * Math.Sin((angle - Math.PI) / 2) + radius * Math.PI / 2); else return 2 * radius * Math.Sin(angle / 2); }
        /// <summary>
        /// Runs in a fixed order. It validates the settings and input, resets the static state,
        /// reads the active view and builds the camera setups. It then gathers obstacles once for
        /// all cameras, computes boundaries in batches, writes every filled region in one
        /// transaction and shows the results. Any return before the transaction leaves the model
        /// unchanged.
        /// </summary>
        [ParameterInfo("cameraDevices", "Security devices to create the field of view for.")]
        public static void CreateFieldOfViewRegions(this List<FamilyInstance> cameraDevices)
        {
            AppSettings settings = AppSettings.Current;
            // Only checks that some card has a usable config line. Whether a card is enabled, or
            // matches a given camera, is decided later per camera.
            if (!HasValidConfiguration(settings)) { TaskDialog.Show(Resources.StringPool.GetString108(), Resources.StringPool.GetString109()); return; }
            if (cameraDevices == null || cameraDevices.Count == 0) { MessageBox.Show(Resources.StringPool.GetString110()); return; }
            // All cameras are taken to be in the first camera's document, and the static helpers
            // use that document from here on.
            currentDocument = cameraDevices[0].Document;
            // Geometry cached by a previous run is dropped here, so each run reads solids and
            // footprints afresh.
            solidCache.Clear(); footprintCache.Clear();
            Segments = new List<LineSegment>();
            Polylines = new List<Polyline>();
            // The view frame later becomes the projection plane for every boundary. visibleIds
            // restricts obstacles to elements visible in this view, held separately for the host
            // and for each link document.
            View activeView = ActiveViewProvider.GetActiveView(currentDocument);
            Plane2 viewFrame = CameraExtensions.GetViewFrame(activeView);
            Dictionary<Document, HashSet<ElementId>> visibleIds = CameraExtensions.GetVisibleElementIdsByDocument(currentDocument, activeView);
            LinkInstancesByName = CameraExtensions.GetRevitLinksByPath(currentDocument, visibleIds);
            // Regions are drawn as view-specific filled regions, so only a plan view is accepted.
            if (!(activeView is ViewPlan)) { MessageBox.Show(Resources.StringPool.GetString111()); return; }
            List<FilledRegionType> fillTypes = new FilteredElementCollector(currentDocument).OfClass(typeof(FilledRegionType)).Cast<FilledRegionType>().ToList();
            // With no fill types in the document, GetFilledRegionType has nothing to fall back to,
            // so the run stops here.
            defaultFilledRegionType = fillTypes.FirstOrDefault();
            if (defaultFilledRegionType == null) { MessageBox.Show(Resources.StringPool.GetString112()); return; }
            var progress = AddinSession.CreateProgressTracker();
            // The first progress phase covers building setups. BuildCameraSetups advances it once
            // per camera and returns null on cancel.
            progress.Start(RvCameraPlanner.App.Session, Resources.StringPool.GetString113(), cameraDevices.Count * 4, Resources.StringPool.GetString114());
            var setups = BuildCameraSetups(cameraDevices, progress);
            // A null result means the user cancelled while the setups were being built.
            if (setups == null) { progress.Close(); return; }
            if (setups.Count == 0) { progress.Close(); return; }
            progress.Close();
            // Cameras without frustums are left out of the bounds. Each frustum box is a flat
            // square at the camera's height, and the union of all of them drives a single obstacle
            // query for the whole run.
            var boundingBoxes = setups.Where(setup => setup.Items != null && setup.Items.Count > 0).Select(setup => FieldOfViewBuilder.GetBoundingBox(setup)).Where(box => box != null).ToList();
            BoundingBoxXYZ overallBox = boundingBoxes.Count > 0 ? ElementGeometryHelper.Union(boundingBoxes) : null;
            // With no frustums at all there is no query, the obstacle dictionary is empty and
            // BuildSpatialIndex returns null, so every wedge is unobstructed.
            Dictionary<ElementId, List<Element>> obstacles = overallBox != null ? overallBox.CollectObstacles(visibleIds) : new Dictionary<ElementId, List<Element>>();
            SpatialIndex<ElementPlacement> spatialIndex = BuildSpatialIndex(obstacles);
            List<CoverageRegion> regions = new List<CoverageRegion>();
            foreach (var setup in setups)
            {
                // Creates one CoverageRegion per frustum. Index keeps its position in the camera's
                // list, and Parent ties it back to the camera for progress text and result
                // grouping. Obstructions, and the solid and footprint caches, are filled here in
                // this sequential loop before any batch runs.
                for (int index = 0; index < setup.Items.Count; index++)
                {
                    var frustum = setup.Items[index];
                    var obstructions = frustum.GetObstructions(spatialIndex);
                    var source = frustum.ToCameraSource();
                    // RegionType is the frustum's fill type. RegionId is its SymbolId, which is
                    // applied below as the line style of the created region.
                    var region = new CoverageRegion { Source = source, Entries = obstructions, RegionType = frustum.FillType, RegionId = frustum.SymbolId, Parent = setup, Index = index };
                    regions.Add(region);
                }
            }
            // The second phase counts two steps per region inside ProcessRegion and one while
            // writing, so four regions give twelve steps.
            progress.Start(RvCameraPlanner.App.Session, Resources.StringPool.GetString113(), regions.Count * 3, Resources.StringPool.GetString114());
            progressTracker = progress;
            // progressTracker is set only for the batch run and cleared afterwards, so
            // ProcessRegion called at any other time reports nothing.
            ParallelBatchRunner.Instance.RunInBatches(regions, ProcessRegions);
            progressTracker = null;
            var results = new List<ResultItem>();
            // All filled regions go into one transaction. Cancelling at any region rolls back
            // everything created so far and returns without showing a result window.
            using (var transaction = new Transaction(currentDocument, Resources.StringPool.GetString115()))
            {
                transaction.Start();
                var resultsByOwner = new Dictionary<ElementId, ResultItem>();
                foreach (var region in regions)
                {
                    var owner = region.Parent;
                    if (progress.Increment(Resources.StringPool.GetString116() + owner.OwnerId + Resources.StringPool.GetString117() + owner.Label + Resources.StringPool.GetString118()) == ProgressStatus.Cancelled) { progress.Close(); transaction.RollBack(); return; }
                    // The first region of each camera creates that camera's ResultItem, which
                    // stays marked successful until a region of that camera fails. Later regions
                    // of the same camera reuse the same row.
                    if (!resultsByOwner.TryGetValue(owner.OwnerId, out var result)) { var ownerElement = currentDocument.GetElement(owner.OwnerId); result = new ResultItem { Name = owner.Label, Category = ownerElement.Category.Name, Id = (int)ElementGeometryHelper.GetIdValue(owner.OwnerId), ResultType = OperationResult.Successful }; resultsByOwner[owner.OwnerId] = result; results.Add(result); }
                    try
                    {
                        if (region.Boundary != null)
                        {
                            // The boundary is first converted with gap bridging. If Revit rejects
                            // that loop, the same boundary is retried as a loop of straight
                            // tessellated segments, and only a failure of the retry marks the
                            // camera as failed. A null loop from either converter skips the region
                            // without marking anything.
                            var curveLoop = ToCleanCurveLoop(region.Boundary, viewFrame, true);
                            if (curveLoop == null) continue;
                            FilledRegion filledRegion = null;
                            try { filledRegion = FilledRegion.Create(currentDocument, region.RegionType.Id, activeView.Id, new List<CurveLoop>() { curveLoop }); }
                            catch (Exception) { curveLoop = ToTessellatedCurveLoop(region.Boundary, viewFrame); if (curveLoop == null) continue; try { filledRegion = FilledRegion.Create(currentDocument, region.RegionType.Id, activeView.Id, new List<CurveLoop>() { curveLoop }); } catch (Exception ex2) { result.Result = Resources.StringPool.GetString119(); result.ResultType = OperationResult.Failed; LogException(ex2); } }
                            // The line style is applied only when a region was created and the
                            // frustum carries a valid id.
                            if (filledRegion != null && region.RegionId != null && region.RegionId != ElementId.InvalidElementId) filledRegion.SetLineStyleId(region.RegionId);
                        }
                    }
                    catch (Exception ex) { result.Result = Resources.StringPool.GetString119(); result.ResultType = OperationResult.Failed; LogException(ex); }
                }
                // After all regions are written, each successful camera's result text becomes the
                // number of its regions that have a computed boundary, followed by a pooled
                // suffix. Another suffix is appended when that number is 0. Failed cameras keep
                // the failure text set above.
                foreach (var ownerResult in resultsByOwner)
                {
                    // Every key came from a region whose Parent is one of the setups, so First
                    // always finds a match.
                    var setup = setups.First(candidate => candidate.OwnerId == ownerResult.Key);
                    var regionCount = regions.Count(region => region.Parent.OwnerId == setup.OwnerId && region.Boundary != null);
                    var resultItem = ownerResult.Value;
                    if (resultItem.ResultType == OperationResult.Successful) { resultItem.Result = $"{regionCount}{Resources.StringPool.GetString120()}"; if (regionCount == 0) resultItem.Result += Resources.StringPool.GetString121(); }
                }
                transaction.Commit();
            }
            progress.Close();
            RvCameraPlanner.App.Session.Results = results;
            // The summary is made of the success, failure and total counts placed between pooled
            // strings.
            var successCount = results.Count(item => item.ResultType == OperationResult.Successful);
            var failCount = results.Count(item => item.ResultType == OperationResult.Failed);
            var summary = $"{Resources.StringPool.GetString122()}{successCount}{Resources.StringPool.GetString123()}{failCount}{Resources.StringPool.GetString124()}{results.Count}{Resources.StringPool.GetString125()}";
            RvCameraPlanner.App.Session.ShowWindow(new ResultWindow(RvCameraPlanner.App.Session, new List<SortDescription>(), summary), true);
        }
        /// <summary>
        /// Returns true as soon as one card passes IsCardConfigured. Disabled cards count too, so a
        /// run can pass this check and still match no camera.
        /// </summary>
        private static bool HasValidConfiguration(AppSettings settings)
        {
            if (settings == null || settings.CameraConfigCards == null || settings.CameraConfigCards.Count == 0) return false;
            foreach (var card in settings.CameraConfigCards) { if (IsCardConfigured(card)) return true; }
            return false;
        }
        /// <summary>
        /// A parameter-mode card is usable when one of its lines names a fill type, a distance
        /// parameter and an angle parameter, none blank or equal to GetString59. A custom-mode card
        /// needs one line with such a fill type and a positive distance and angle. Only names and
        /// signs are checked here; whether the parameters exist is found out per camera.
        /// </summary>
        private static bool IsCardConfigured(CameraConfigCard card)
        {
            if (card == null) return false;
            if (card.RegionConfigMode == RegionConfigurationMode.Parameters)
            {
                var parameterConfigs = card.ParameterConfigs;
                if (parameterConfigs == null) return false;
                foreach (var parameterConfig in parameterConfigs) { if (parameterConfig == null) continue; if (!string.IsNullOrWhiteSpace(parameterConfig.FilledRegionTypeName) && parameterConfig.FilledRegionTypeName != Resources.StringPool.GetString59() && !string.IsNullOrWhiteSpace(parameterConfig.ViewDistanceParameterName) && parameterConfig.ViewDistanceParameterName != Resources.StringPool.GetString59() && !string.IsNullOrWhiteSpace(parameterConfig.VisionAngleParameterName) && parameterConfig.VisionAngleParameterName != Resources.StringPool.GetString59()) { return true; } }
                return false;
            }
            else
            {
                var regionConfigs = card.RegionConfigs;
                if (regionConfigs == null) return false;
                foreach (var regionConfig in regionConfigs) { if (regionConfig == null) continue; if (!string.IsNullOrWhiteSpace(regionConfig.FilledRegionTypeName) && regionConfig.FilledRegionTypeName != Resources.StringPool.GetString59() && regionConfig.DistanceFromCamera > 0 && regionConfig.VisionAngleDegrees > 0) { return true; } }
                return false;
            }
        }
        /// <summary>
        /// Builds one setup per camera in input order and advances the progress once per camera. On
        /// cancel it closes the tracker and returns null rather than a partial list.
        /// </summary>
        private static List<CameraSetup> BuildCameraSetups(List<FamilyInstance> cameraDevices, IProgressTracker progress)
        {
            List<CameraSetup> setups = new List<CameraSetup>();
            foreach (var camera in cameraDevices)
            {
                var setup = camera.BuildCameraSetup();
                setups.Add(setup);
                if (progress.Increment(Resources.StringPool.GetString126() + camera.Id) == ProgressStatus.Cancelled) { progress.Close(); return null; }
            }
            return setups;
        }
        /// <summary>
        /// Creates a perspective 3D view at each camera, looking along its hand orientation, with
        /// the far clip set to its viewing distance. Every input element gets a result row,
        /// including failures. All views are made in one transaction, so cancelling rolls them all
        /// back. After commit, the last created view becomes active when a UI document is given.
        /// </summary>
        public static void CreateCameraViews(this List<Element> elements, UIDocument uiDocument)
        {
            if (elements == null || elements.Count == 0) return;
            Document document = elements[0].Document;
            AppSettings settings = AppSettings.Current;
            // With no UI document the early returns are silent, so the method can run without
            // showing dialogs.
            if (settings.CameraConfigCards == null || settings.CameraConfigCards.Count == 0) { if (uiDocument != null) TaskDialog.Show(Resources.StringPool.GetString4(), Resources.StringPool.GetString127()); return; }
            // Checks only that some card, enabled or not, has a distance source: either a named
            // distance parameter, or a positive custom distance together with a fill type.
            bool hasDistanceConfig = false; foreach (var card in settings.CameraConfigCards) { if (card.RegionConfigMode == RegionConfigurationMode.Parameters) { var parameterConfigs = card.ParameterConfigs; if (parameterConfigs != null && parameterConfigs.Any(config => config != null && !string.IsNullOrWhiteSpace(config.ViewDistanceParameterName) && config.ViewDistanceParameterName != Resources.StringPool.GetString59())) { hasDistanceConfig = true; break; } } else { var regionConfigs = card.RegionConfigs; if (regionConfigs != null && regionConfigs.Any(config => config != null && config.DistanceFromCamera > 0 && !string.IsNullOrWhiteSpace(config.FilledRegionTypeName) && config.FilledRegionTypeName != Resources.StringPool.GetString59())) { hasDistanceConfig = true; break; } } }
            if (!hasDistanceConfig) { if (uiDocument != null) TaskDialog.Show(Resources.StringPool.GetString4(), Resources.StringPool.GetString128()); return; }
            // The first 3D view family type is used for every new view. Without one, nothing is
            // created and no results are shown.
            var viewFamilyType = new FilteredElementCollector(document).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>().FirstOrDefault(type => type.ViewFamily == ViewFamily.ThreeDimensional);
            if (viewFamilyType == null) return;
            // Custom distances are pooled across every custom-mode card, enabled or not. Card A
            // with 5 m and 10 m and card B with 20 m give a maximum of 20 m, about 65.6 ft. That
            // value is then used for every camera whose matched card is in custom mode, card A
            // included.
            double maxCustomDistance = 0; foreach (var card in settings.CameraConfigCards) { if (card.RegionConfigMode == RegionConfigurationMode.CustomValues) { double candidateDistance = GetMaxCustomDistance(card.RegionConfigs); if (candidateDistance > maxCustomDistance) maxCustomDistance = candidateDistance; } }
            bool useCustomDistance = maxCustomDistance > 0;
            var progress = AddinSession.CreateProgressTracker();
            progress.Start(RvCameraPlanner.App.Session, Resources.StringPool.GetString129(), elements.Count, Resources.StringPool.GetString114());
            List<ResultItem> results = new List<ResultItem>();
            // Parameter filters are collected once here and matched by name for each camera.
            List<ParameterFilterElement> parameterFilters = new FilteredElementCollector(document).OfClass(typeof(ParameterFilterElement)).Cast<ParameterFilterElement>().ToList();
            using (var transaction = new Transaction(document, Resources.StringPool.GetString130()))
            {
                // lastView tracks the most recent successful view so that it can be activated
                // after commit.
                transaction.Start(); View3D lastView = null;
                foreach (var element in elements)
                {
                    if (progress.Increment(Resources.StringPool.GetString131() + element.Id) == ProgressStatus.Cancelled) { progress.Close(); transaction.RollBack(); return; }
                    var result = new ResultItem { Name = element.Name, Category = element.Category?.Name ?? Resources.StringPool.GetString132(), Id = (int)ElementGeometryHelper.GetIdValue(element.Id) };
                    // Elements that are not family instances, and instances without a point
                    // location, are reported as failed rather than skipped.
                    if (!(element is FamilyInstance camera)) { result.ResultType = OperationResult.Failed; result.Result = Resources.StringPool.GetString133(); results.Add(result); continue; }
                    if (!(camera.Location is LocationPoint location)) { result.ResultType = OperationResult.Failed; result.Result = Resources.StringPool.GetString134(); results.Add(result); continue; }
                    CameraConfigCard matchedCard = null;
                    // The first enabled card whose category filter and optional parameter filter
                    // pass decides the camera's distance, as for regions. Card order therefore
                    // matters.
                    foreach (var card in settings.CameraConfigCards) { if (!card.Enabled || !CameraExtensions.PassesCameraCategoryFilter(card, document, camera)) continue; if (card.SelectedFilter != null && !card.SelectedFilter.IsEmpty) { var parameterFilter = parameterFilters.FirstOrDefault(filter => filter.Name == card.SelectedFilter.Name); if (parameterFilter == null || !parameterFilter.GetElementFilter().PassesFilter(document, camera.Id)) continue; } matchedCard = card; break; }
                    if (matchedCard == null) { result.ResultType = OperationResult.Failed; result.Result = Resources.StringPool.GetString135(); results.Add(result); continue; }
                    // viewDistance starts at 0, so the maximum over the card's distance parameters
                    // has to be positive. Parameters that are missing or unparsable read as 0 and
                    // never become the maximum.
                    double viewDistance = 0;
                    if (matchedCard.RegionConfigMode == RegionConfigurationMode.Parameters)
                    {
                        if (matchedCard.ParameterConfigs != null && matchedCard.ParameterConfigs.Count > 0)
                        {
                            foreach (var parameterConfig in matchedCard.ParameterConfigs)
                            { if (parameterConfig == null) continue; var parameterName = parameterConfig.ViewDistanceParameterName; if (string.IsNullOrWhiteSpace(parameterName) || parameterName == Resources.StringPool.GetString59()) continue; var value = GetDistanceParameterValue(camera, parameterConfig.ViewDistanceParameterName); if (value > viewDistance) viewDistance = value; }
                        }
                        if (viewDistance <= 0) { result.ResultType = OperationResult.Failed; result.Result = Resources.StringPool.GetString136(); results.Add(result); continue; }
                    }
                    else { if (useCustomDistance) { viewDistance = maxCustomDistance; } else { viewDistance = GetMaxCustomDistance(matchedCard.RegionConfigs); if (viewDistance <= 0) { result.ResultType = OperationResult.Failed; result.Result = Resources.StringPool.GetString137(); results.Add(result); continue; } } }
                    try
                    {
                        // The camera's hand orientation is used as its viewing direction, and its
                        // location point as the eye.
                        var eye = location.Point; var forward = camera.HandOrientation;
                        // A non-zero card rotation is applied through the inverse of a rotation
                        // about Z, which turns the direction by minus that angle. NaN and
                        // near-zero angles are ignored. OfPoint gives the right result on a
                        // direction here because a rotation about the origin has no translation.
                        double rotation = matchedCard.CustomCameraRotationAngleRad; if (!double.IsNaN(rotation) && Math.Abs(rotation) > 1e-9) { var rotationTransform = Transform.CreateRotation(XYZ.BasisZ, rotation); forward = rotationTransform.Inverse.OfPoint(forward); }
                        // A missing or zero-length direction falls back to +Y, so the orientation
                        // can still be built.
                        if (forward == null || forward.IsZeroLength()) forward = XYZ.BasisY;
                        forward = forward.Normalize();
                        var up = XYZ.BasisZ;
                        var view3D = View3D.CreatePerspective(document, viewFamilyType.Id);
                        if (view3D == null) { result.ResultType = OperationResult.Failed; result.Result = Resources.StringPool.GetString138(); results.Add(result); continue; }
                        // Up is world Z, and ViewOrientation3D needs forward to be perpendicular
                        // to it. A tilted hand orientation makes this throw, and the camera is
                        // then reported through the catch below.
                        view3D.SetOrientation(new ViewOrientation3D(eye, up, forward));
                        // The far clip offset is set to the distance in internal units, which both
                        // the parameter path and the meters-to-feet conversion produce.
                        var farClip = view3D.get_Parameter(BuiltInParameter.VIEWER_BOUND_OFFSET_FAR);
                        if (farClip != null) farClip.Set(viewDistance);
                        // The name is a pooled prefix plus the camera's id value, made unique
                        // against all existing view names.
                        var baseName = $"{Resources.StringPool.GetString139()}{ElementGeometryHelper.GetIdValue(camera.Id)}";
                        var viewName = GetUniqueViewName(document, baseName);
                        view3D.Name = viewName;
                        // The camera itself is hidden so that its own geometry does not fill the
                        // view.
                        var hiddenIds = new List<ElementId> { camera.Id };
                        view3D.HideElements(hiddenIds);
                        lastView = view3D;
                        result.ResultType = OperationResult.Successful;
                        result.Result = Resources.StringPool.GetString140() + viewName;
                        results.Add(result);
                    }
                    catch (Exception ex) { result.ResultType = OperationResult.Failed; result.Result = Resources.StringPool.GetString119(); results.Add(result); LogException(ex); }
                }
                // The id is read before commit. After commit the view is fetched again and checked
                // with IsValidObject before it is activated, since Revit changes the active view
                // only when no transaction is open.
                var lastViewId = lastView?.Id;
                transaction.Commit();
                if (lastViewId != null && uiDocument != null) { var activeView = document.GetElement(lastViewId) as View; if (activeView != null && activeView.IsValidObject) uiDocument.ActiveView = activeView; }
            }
            progress.Close();
            RvCameraPlanner.App.Session.Results = results;
            var successCount = results.Count(item => item.ResultType == OperationResult.Successful);
            var failCount = results.Count(item => item.ResultType == OperationResult.Failed);
            var summary = $"{Resources.StringPool.GetString141()}{successCount}{Resources.StringPool.GetString123()}{failCount}{Resources.StringPool.GetString124()}{results.Count}{Resources.StringPool.GetString125()}";
            RvCameraPlanner.App.Session.ShowWindow(new ResultWindow(RvCameraPlanner.App.Session, new List<SortDescription>(), summary), true);
        }
        /// <summary>
        /// Returns the largest positive configured distance converted from meters to feet. Null,
        /// empty and all-non-positive lists give 0. Lines with a distance of 0 or less are skipped
        /// before conversion.
        /// </summary>
        private static double GetMaxCustomDistance(IEnumerable<RegionConfigItem> regionConfigs) { double maxDistance = 0; if (regionConfigs != null && regionConfigs.Any()) { foreach (var regionConfig in regionConfigs) { if (regionConfig == null) continue; if (regionConfig.DistanceFromCamera <= 0) continue; double distance = CameraExtensions.MetersToFeet(regionConfig.DistanceFromCamera); if (distance > maxDistance) maxDistance = distance; } } return maxDistance; }
        /// <summary>
        /// Unlike GetParameterValue, this scans parameters by definition name and reports missing
        /// or unusable values as 0 instead of NaN, which suits its caller's running maximum. The
        /// type is searched when the instance has no parameter of that name, and also when the
        /// instance parameter has another storage type. Values are read without a HasValue check.
        /// </summary>
        private static double GetDistanceParameterValue(Element element, string parameterName) { if (element == null || string.IsNullOrWhiteSpace(parameterName)) return 0; var parameter = element.Parameters.Cast<Parameter>().FirstOrDefault(candidate => candidate.Definition != null && candidate.Definition.Name == parameterName); if (parameter != null) { if (parameter.StorageType == StorageType.Double) return parameter.AsDouble(); if (parameter.StorageType == StorageType.Integer) return parameter.AsInteger(); if (parameter.StorageType == StorageType.String) { double.TryParse(parameter.AsString(), out double parsed); return parsed; } } var typeId = element.GetTypeId(); if (typeId != ElementId.InvalidElementId) { var elementType = element.Document.GetElement(typeId); if (elementType != null) { var typeParameter = elementType.Parameters.Cast<Parameter>().FirstOrDefault(candidate => candidate.Definition != null && candidate.Definition.Name == parameterName); if (typeParameter != null) { if (typeParameter.StorageType == StorageType.Double) return typeParameter.AsDouble(); if (typeParameter.StorageType == StorageType.Integer) return typeParameter.AsInteger(); if (typeParameter.StorageType == StorageType.String) { double.TryParse(typeParameter.AsString(), out double parsed); return parsed; } } } } return 0; }
        /// <summary>
        /// Loads settings from the document's stored data only when its current settings hold no
        /// cards. A document that already has cards keeps them, and a null load changes nothing.
        /// </summary>
        public static void MigrateSettings(this Document document)
        {
            AppSettings settings = AppSettings.GetForDocument(document);
            bool hasNoCards = settings.CameraConfigCards == null || settings.CameraConfigCards.Count == 0;
            if (hasNoCards)
            {
                AppSettings loadedSettings = CameraExtensions.LoadAppSettings(document);
                if (loadedSettings != null) AppSettings.SetForDocument(document, loadedSettings);
            }
        }
        /// <summary>
        /// Converts the geometry segments to Revit lines and delegates to the overload below.
        /// </summary>
        public static DetailCurveArray ToDetailCurveArray(this Document document, List<LineSegment> lines, View view = null, bool needTransaction = true)
        {
            return ToDetailCurveArray(document, lines.Select(line => VectorConverter.ToRevit(line)).ToList(), view, needTransaction);
        }
        [ParameterInfo("doc", "The current Revit document.")]
        [ParameterInfo("lines", "A set of lines whose geometry we want to see in the active view.")]
        [ParameterInfo("needTransaction", "Whether to open a new transaction when creating elements.")]
        [ReturnInfo("detailCurveArray", "Detail lines in the active view to help preview a set of lines' geometry.")]
        public static DetailCurveArray ToDetailCurveArray(this Document document, List<Line> lines, View view = null, bool needTransaction = true)
        {
            // The projection plane passes through the view origin, normal to the view direction,
            // so lines at other heights land in the view plane. Curves whose projection comes back
            // null are dropped.
            if (view == null) view = ActiveViewProvider.GetActiveView(document);
            // An empty list returns null before any transaction is opened.
            if (!lines.Any()) return null;
            var curves = new CurveArray();
            var viewPlane = Plane.CreateByNormalAndOrigin(view.ViewDirection, view.Origin);
            foreach (var line in lines) { var projected = RevitCurveExtensions.Project(line, viewPlane); if (projected != null) curves.Append(projected); }
            // With needTransaction false, the caller must already have a transaction open, because
            // Revit creates elements only inside one.
            if (needTransaction) { using (var transaction = new Transaction(document, Resources.StringPool.GetString142())) { transaction.Start(); var detailCurves = document.Create.NewDetailCurveArray(view, curves); transaction.Commit(); return detailCurves; } }
            else { return document.Create.NewDetailCurveArray(view, curves); }
        }
        [ParameterInfo("doc", "The current Revit document.")]
        [ParameterInfo("pLine", "A polyline whose geometry we want to see in the active view.")]
        [ParameterInfo("needTransaction", "Whether to open a new transaction when creating elements.")]
        [ReturnInfo("detailCurveArray", "Detail curves in the active view to help preview a polyline' geometry.")]
        public static DetailCurveArray PolylineToDetailCurveArray(this Document document, Polyline polyline, View view = null, bool needTransaction = true)
        {
            if (view == null) view = ActiveViewProvider.GetActiveView(document);
            // Sub-parts no longer than the fixed length threshold are dropped before conversion to
            // Revit lines.
            var lines = Converter.SubParts(polyline).Where(segment => Converter.SegmentLength(segment) > 0.000780368637062501).Select(segment => VectorConverter.ToRevit(segment)).ToList();
            return document.ToDetailCurveArray(lines, view, needTransaction);
        }
        /// <summary>
        /// When needTransaction is true, all polylines share one transaction, and each inner call
        /// is told not to open its own. Empty input returns an empty list without opening a
        /// transaction.
        /// </summary>
        public static List<DetailCurveArray> PolylinesToDetailCurveArrays(this Document document, List<Polyline> polylines, View view = null, bool needTransaction = true)
        {
            if (view == null) view = ActiveViewProvider.GetActiveView(document);
            var detailCurveArrays = new List<DetailCurveArray>();
            if (!polylines.Any()) return detailCurveArrays;
            if (needTransaction) { using (var transaction = new Transaction(document, Resources.StringPool.GetString142())) { transaction.Start(); polylines.ForEach(polyline => detailCurveArrays.Add(document.PolylineToDetailCurveArray(polyline, view, false))); transaction.Commit(); } }
            else { polylines.ForEach(polyline => detailCurveArrays.Add(document.PolylineToDetailCurveArray(polyline, view, false))); }
            return detailCurveArrays;
        }
        /// <summary>
        /// Reports the exception to the session's error handler together with the executing
        /// assembly's version.
        /// </summary>
        public static void LogException(this Exception exception)
        {
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            RvCameraPlanner.App.Session.ErrorHandler.Report(exception, version, true);
        }
        /// <summary>
        /// Writes the settings as one JSON string into an extensible-storage entity. Enums are
        /// written by name and null members are omitted, so readers must cope with absent fields.
        /// An existing DataStorage holding this schema is reused and its entity replaced; otherwise
        /// a new one is created. Exceptions are logged, and the uncommitted transaction rolls back
        /// when disposed.
        /// </summary>
        public static void SaveSettings(this Document document, AppSettings settings)
        {
            if (document == null || settings == null) return;
            try
            {
                using (Transaction transaction = new Transaction(document, Resources.StringPool.GetString143()))
                {
                    transaction.Start();
                    var schema = GetOrCreateSchema();
                    var dataStorage = FindDataStorage(document, schema);

                    if (dataStorage == null)
                    {
                        dataStorage = DataStorage.Create(document);
                    }

                    // Serialize settings to JSON
                    var serializerSettings = new JsonSerializerSettings { Converters = new List<JsonConverter> { new StringEnumConverter() }, NullValueHandling = NullValueHandling.Ignore, Formatting = Formatting.None };
                    string json = JsonConvert.SerializeObject(settings, serializerSettings);
                    Entity entity = new Entity(schema);
                    entity.Set<string>(Resources.StringPool.GetString144(), json);
                    // The timestamp is local time in a pooled format. The third field falls back
                    // to a pooled value when AppName is null.
                    entity.Set<string>(Resources.StringPool.GetString145(), DateTime.Now.ToString(Resources.StringPool.GetString146()));
                    entity.Set<string>(Resources.StringPool.GetString147(), settings.AppName ?? Resources.StringPool.GetString99());
                    dataStorage.SetEntity(entity);

                    transaction.Commit();
                }
            }
            catch (Exception ex) { LogException(ex); }
        }
        /// <summary>
        /// Builds the schema only when no schema with SchemaGuid is registered. Its three field
        /// names must match the ones SaveSettings sets, or Entity.Set fails. Reading and writing
        /// are both limited to the given vendor id.
        /// </summary>
        private static Schema GetOrCreateSchema()
        {
            Schema schema = Schema.Lookup(SchemaGuid);
            if (schema == null)
            {
                SchemaBuilder schemaBuilder = new SchemaBuilder(SchemaGuid);
                schemaBuilder.SetSchemaName(Resources.StringPool.GetString148());
                schemaBuilder.SetReadAccessLevel(AccessLevel.Vendor);
                schemaBuilder.SetWriteAccessLevel(AccessLevel.Vendor);
                schemaBuilder.SetVendorId(Resources.StringPool.GetString149());
                schemaBuilder.AddSimpleField(Resources.StringPool.GetString144(), typeof(string));
                schemaBuilder.AddSimpleField(Resources.StringPool.GetString145(), typeof(string));
                schemaBuilder.AddSimpleField(Resources.StringPool.GetString147(), typeof(string));
                schema = schemaBuilder.Finish();
            }
            return schema;
        }
        /// <summary>
        /// Returns the first DataStorage that carries a valid entity of this schema, or null if
        /// there is none. SaveSettings therefore overwrites the same element on every save instead
        /// of adding new ones.
        /// </summary>
        private static DataStorage FindDataStorage(Document document, Schema schema)
        {
            FilteredElementCollector collector = new FilteredElementCollector(document);
            FilteredElementCollector dataStorages = collector.OfClass(typeof(DataStorage));
            foreach (DataStorage dataStorage in dataStorages)
            {
                Entity entity = dataStorage.GetEntity(schema);
                if (entity.IsValid())
                {
                    return dataStorage;
                }
            }
            return null;
        }
        /// <summary>
        /// Turns a frustum into the arc used by the contour builder. The origin is MinPoint, which
        /// the rest of this class treats as the camera position, and the target is MaxPoint. The
        /// view angle is twice the angle between the StartPoint and MaxPoint directions, so a
        /// StartPoint 30° off the MaxPoint axis gives a 60° arc.
        /// </summary>
        private static Arc2 ToCameraSource(this FrustumCorners frustum)
        {
            var origin = frustum.MinPoint; var maxPoint = frustum.MaxPoint;
            var startDirection = (frustum.StartPoint - origin).Normalize(); var maxDirection = (maxPoint - origin).Normalize();
            var viewAngle = startDirection.AngleTo(maxDirection) * 2;
            var source = new Arc2();
            source.SetOrigin(VectorConverter.ToPoint(origin));
            source.SetTarget(VectorConverter.ToPoint(maxPoint));
            source.SetViewAngle(viewAngle);
            return source;
        }
        /// <summary>
        /// Returns a closed 2D polyline from a curve loop's points, or null when fewer than three
        /// usable points remain. Points with a NaN coordinate, or that fail 2D conversion, are
        /// dropped. The first point is appended again to close the shape, so a square's four points
        /// become five.
        /// </summary>
        private static Polyline ToPolyline(this CurveLoop curveLoop)
        {
            var loopPoints = ElementGeometryHelper.GetPoints(curveLoop);
            if (loopPoints == null || loopPoints.Count < 3) return null;
            var points = loopPoints.Where(point => point != null && !double.IsNaN(point.X) && !double.IsNaN(point.Y) && !double.IsNaN(point.Z)).Select(point => VectorConverter.ToPoint(point)).Where(point => point != (Point2D)null).ToList();
            if (points.Count < 3) return null;
            points.Add(points[0]);
            return Builder.CreatePolyline(points);
        }
        /// <summary>
        /// Converts a computed boundary into a Revit CurveLoop in stages, and each stage can return
        /// null. It simplifies the shape (a failure is logged and the unsimplified shape kept),
        /// drops parts not longer than tolerance, and projects onto the given or fitted plane. On
        /// self-intersection it keeps only the piece with the largest bounding-box area. The result
        /// needs at least three Revit curves.
        /// </summary>
        [ParameterInfo("curve", "BH.oM.Geometry.PolyCurve to be cleaned and converted.")]
        [ParameterInfo("plane", "Optional plane to project the curve onto before conversion. If null, a best-fit plane is computed. Returns null if no plane can be determined.")]
        [ParameterInfo("forceClose", "If true, any gap between consecutive segments larger than Revit's short-curve tolerance is bridged with an explicit line. Default is false.")]
        [ReturnInfo("curveLoop", "Revit CurveLoop resulting from cleaning the input BH.oM.Geometry.PolyCurve, or null if a valid loop could not be produced.")]
        public static CurveLoop ToCleanCurveLoop(this CompositePath curve, Plane2 plane, bool forceClose)
        {
            // revitTolerance is tolerance divided by 0.3048. It is the threshold applied to
            // distances between Revit curve endpoints below.
            double tolerance = 0.000780368637062501;
            double revitTolerance = tolerance / 0.3048;
            double simplifyTolerance = 0.0001595272235916;

            var curves = Converter.SubParts(curve).ToList();
            if (curves.Count == 0) return null;

            var shape = new CompositePath(); shape.SetCurves(curves);
            try { shape = CurveOps.Simplify(shape, simplifyTolerance); } catch { Logger.Write(Resources.StringPool.GetString150()); /* Ignore errors in simplification, proceed with original curve */ }
            curves = Converter.SubParts(shape).Where(part => Converter.Length(part) > tolerance).ToList();
            if (curves.Count == 0) return null;
            // A single remaining part is converted on its own, without projection or gap handling,
            // and is accepted if it yields at least two Revit curves.
            if (curves.Count == 1) { CurveLoop singleLoop = new CurveLoop(); foreach (var revitCurve in VectorConverter.ToRevitCurves(curves[0])) singleLoop.Append(revitCurve); return singleLoop.Count() >= 2 ? singleLoop : null; }

            var filteredShape = new CompositePath(); filteredShape.SetCurves(curves);
            shape = filteredShape;
            var projectionPlane = plane ?? CurveAnalysis.FitPlane(shape, Tolerances.SmallTolerance);
            if (projectionPlane == null) { Logger.Write(Resources.StringPool.GetString151()); return null; }
            shape = CurveOps.Project(shape, projectionPlane);
            curves = Converter.SubParts(shape).Where(part => Converter.Length(part) > tolerance).ToList();
            // Projection can shrink parts below tolerance, so they are filtered again, and at
            // least two must remain.
            if (curves.Count < 2) return null;
            var projectedShape = new CompositePath(); projectedShape.SetCurves(curves);
            shape = projectedShape;
            if (Converter.IsSelfIntersecting(shape, tolerance)) {
                // A self-intersecting shape is collapsed to a polyline, closed if needed and split
                // at its crossings, and only the piece with the largest bounding-box area
                // survives. If collapsing gives null or splitting gives nothing, the curves are
                // kept as they were.
                var polyline = CurveOps.CollapseToPolyline(shape, Tolerances.SmallTolerance, 100); if (polyline != null) { if (!Converter.IsClosed(polyline, tolerance)) polyline = CurveOps.Close(polyline, tolerance); var pieces = CurveAnalysis.SplitAtSelfIntersections(polyline, tolerance); if (pieces != null && pieces.Count > 0) { var largest = pieces.OrderByDescending(piece => Converter.Area(Converter.Bounds(piece))).First(); curves = Converter.SubParts(largest).Cast<Curve2>().Where(part => Converter.Length(part) > tolerance).ToList(); if (curves.Count < 2) return null; } }
            }
            var startPoint = Converter.StartPoint(curves.First()); var endPoint = Converter.EndPoint(curves.Last());
            var gap = Converter.Distance(startPoint, endPoint);
            // An open chain is closed with an explicit line from the last end back to the first
            // start.
            if (gap > tolerance) { var closingLine = new LineSegment(); closingLine.SetStart(endPoint); closingLine.SetEnd(startPoint); curves.Add(closingLine); }
            XYZ previousEnd = null;
            var curveLoop = new CurveLoop();
            foreach (var segment in curves)
            {
                foreach (var revitCurve in VectorConverter.ToRevitCurves(segment))
                {
                    if (revitCurve == null) continue;

                    var segmentStart = revitCurve.GetEndPoint(0);
                    var segmentEnd = revitCurve.GetEndPoint(1);

                    // Skip degenerated curves upfront
                    if (segmentStart.DistanceTo(segmentEnd) <= revitTolerance) continue;

                    double gapToPrevious = previousEnd != null ? segmentStart.DistanceTo(previousEnd) : 0.0;

                    // With forceClose, any gap above revitTolerance is bridged by a line, and
                    // gapToPrevious then becomes zero. The splitting path below is therefore
                    // reached only when forceClose is false.
                    if (forceClose && previousEnd != null && gapToPrevious > revitTolerance)
                    {
                        try { curveLoop.Append(Line.CreateBound(previousEnd, segmentStart)); previousEnd = segmentStart; gapToPrevious = 0.0; }
                        catch { Logger.Write(Resources.StringPool.GetString152()); return null; }
                    }

                    bool requiresSplitting = gapToPrevious > revitTolerance;

                    // Without forceClose, a non-line curve that does not start where the last one
                    // ended is tessellated and rebuilt as lines. Its first point is moved onto
                    // previousEnd so the chain stays connected, and points within revitTolerance
                    // of their predecessor are skipped.
                    if (requiresSplitting && !(revitCurve is Line))
                    {
                        var tessellated = revitCurve.Tessellate().ToList();
                        if (tessellated.Count >= 2)
                        {
                            tessellated[0] = previousEnd;
                            for (int index = 1; index < tessellated.Count; index++)
                            {
                                if (tessellated[index - 1].DistanceTo(tessellated[index]) > revitTolerance)
                                {
                                    try { curveLoop.Append(Line.CreateBound(tessellated[index - 1], tessellated[index])); previousEnd = tessellated[index]; }
                                    catch { Logger.Write(Resources.StringPool.GetString153()); return null; }
                                }
                            }
                            continue;
                        }
                    }

                    Curve curveToAppend = revitCurve;
                    // A line that starts away from previousEnd is replaced by a line from
                    // previousEnd to its own end. If that new line would be too short, the
                    // original line is appended as it is.
                    if (requiresSplitting && revitCurve is Line && previousEnd.DistanceTo(segmentEnd) > revitTolerance)
                        curveToAppend = Line.CreateBound(previousEnd, segmentEnd);

                    // Any Append failure is logged and abandons the whole loop with null, and the
                    // caller then skips the region.
                    try { curveLoop.Append(curveToAppend); previousEnd = curveToAppend.GetEndPoint(1); }
                    catch { Logger.Write(Resources.StringPool.GetString154()); return null; }
                }
            }
            // Fewer than three curves cannot enclose an area, so null is returned in that case.
            return curveLoop.Count() >= 3 ? curveLoop : null;
        }
        /// <summary>
        /// This is the fallback used when Revit rejects the clean loop. The boundary becomes a
        /// cleaned, projected and closed polyline, and then a loop made only of straight lines.
        /// Unlike ToCleanCurveLoop, a simplification failure returns null, and any step that leaves
        /// fewer than three points also ends with null.
        /// </summary>
        [ParameterInfo("curve", "BH.oM.Geometry.PolyCurve to be tessellated and converted.")]
        [ParameterInfo("plane", "Optional plane to project the curve onto before conversion. If null, a best-fit plane is computed. Returns null if no plane can be determined.")]
        [ReturnInfo("curveLoop", "Revit CurveLoop of line segments resulting from tessellating the input BH.oM.Geometry.PolyCurve, or null if a valid loop could not be produced.")]
        public static CurveLoop ToTessellatedCurveLoop(this CompositePath curve, Plane2 plane = null)
        {
            double tolerance = 0.000780368637062501;
            double revitTolerance = tolerance / 0.3048;
            double snapTolerance = 0.0005233832795;

            var shape = new CompositePath(); shape.SetCurves(Converter.SubParts(curve).ToList());
            CompositePath simplified = shape;
            try { simplified = CurveOps.Simplify(simplified, 0.0001595272235916); } catch { Logger.Write(Resources.StringPool.GetString155()); return null; }
            var polyline = CurveOps.CollapseToPolyline(simplified, Tolerances.SmallTolerance, 100);
            if (polyline == null || polyline.GetControlPoints().Count < 3) return null;
            // Cleaning runs both before and after projection, because projection can make points
            // coincide.
            polyline = CurveOps.CleanPolyline(polyline, Tolerances.SmallTolerance, tolerance);
            if (polyline == null || polyline.GetControlPoints().Count < 3) return null;
            var projectionPlane = plane ?? CurveAnalysis.FitPlane(polyline, Tolerances.SmallTolerance);
            if (projectionPlane == null) { Logger.Write(Resources.StringPool.GetString156()); return null; }
            polyline = CurveOps.Project(polyline, projectionPlane);
            polyline = CurveOps.CleanPolyline(polyline, Tolerances.SmallTolerance, tolerance);
            if (polyline == null || polyline.GetControlPoints().Count < 3) return null;
            var points = polyline.GetControlPoints().ToList();
            // The polyline is closed explicitly when its two ends are more than tolerance apart.
            if (Converter.Distance(points.First(), points.Last()) > tolerance) { points.Add(points.First()); polyline = new Polyline(); polyline.SetControlPoints(points); }

            // A self-intersecting outline is reduced to the piece with the largest bounding-box
            // area and then cleaned again.
            if (Converter.IsSelfIntersecting(polyline, tolerance))
            {
                var pieces = CurveAnalysis.SplitAtSelfIntersections(polyline, tolerance);
                if (pieces == null || pieces.Count == 0) return null;
                polyline = pieces.OrderByDescending(piece => Converter.Area(Converter.Bounds(piece))).First();
                polyline = CurveOps.CleanPolyline(polyline, Tolerances.SmallTolerance, tolerance);
                if (polyline == null || polyline.GetControlPoints().Count < 3) return null;
            }

            var curveLoop = new CurveLoop(); XYZ previousEnd = null;
            foreach (var segment in Converter.SubParts(polyline))
            {
                var segmentStart = VectorConverter.ToRevit(segment.GetStart());
                var segmentEnd = VectorConverter.ToRevit(segment.GetEnd());

                // A start that lies within snapTolerance of the previous end, but not on it, is
                // snapped onto that end so that consecutive lines meet exactly. Larger gaps are
                // left for Append to accept or reject.
                if (previousEnd != null && segmentStart.DistanceTo(previousEnd) > 0 && segmentStart.DistanceTo(previousEnd) <= snapTolerance) segmentStart = previousEnd;
                if (segmentStart.DistanceTo(segmentEnd) <= revitTolerance) continue;
                try { var line = Line.CreateBound(segmentStart, segmentEnd); curveLoop.Append(line); previousEnd = segmentEnd; }
                catch { Logger.Write(Resources.StringPool.GetString157()); return null; }
            }
            return curveLoop.Count() >= 3 ? curveLoop : null;
        }
        /// <summary>
        /// Matches elements whose boxes intersect or lie inside the given box. For a link, the host
        /// box is moved into link coordinates by the inverse of the link transform, because the
        /// filter runs against the link document.
        /// </summary>
        private static LogicalOrFilter CreateBoundingBoxFilter(this BoundingBoxXYZ boundingBox, Transform transform = null)
        {
            if (transform != null && !transform.IsIdentity)
                boundingBox = ElementGeometryHelper.Transformed(boundingBox, transform.Inverse);
            var outline = new Outline(boundingBox.Min, boundingBox.Max);
            var intersectsFilter = new BoundingBoxIntersectsFilter(outline);
            var insideFilter = new BoundingBoxIsInsideFilter(outline);
            return new LogicalOrFilter(new List<ElementFilter> { intersectsFilter, insideFilter });
        }
        /// <summary>
        /// Returns the union of the boxes of all the setup's frustums. The caller passes only
        /// setups that have items.
        /// </summary>
        private static BoundingBoxXYZ GetBoundingBox(this CameraSetup setup)
        {
            List<BoundingBoxXYZ> boundingBoxes = new List<BoundingBoxXYZ>();
            foreach (var frustum in setup.Items) { boundingBoxes.Add(frustum.GetBoundingBox()); }
            return ElementGeometryHelper.Union(boundingBoxes);
        }
        /// <summary>
        /// Approximates a wedge by the square around the camera whose half-side is the view radius,
        /// ignoring direction, with a tiny Z thickness at camera height. Origin (0,0,5) and
        /// MaxPoint (10,0,5) give r = 10 and a box from (−10,−10,5−t) to (10,10,5+t), with the
        /// fixed t added below. Only elements whose boxes reach that height can then match.
        /// </summary>
        private static BoundingBoxXYZ GetBoundingBox(this FrustumCorners frustum)
        {
            XYZ origin = frustum.MinPoint;
            XYZ maxPoint = frustum.MaxPoint;
            double radius = Math.Abs(origin.DistanceTo(maxPoint));
            XYZ min = new XYZ(origin.X - radius, origin.Y - radius, origin.Z);
            XYZ max = new XYZ(origin.X + radius, origin.Y + radius, origin.Z);
            var boundingBox = new BoundingBoxXYZ { Min = min, Max = max };
            boundingBox.Max = boundingBox.Max.Add(XYZ.BasisZ * 0.000780368637062501);
            boundingBox.Min = boundingBox.Min.Add(-XYZ.BasisZ * 0.000780368637062501);
            return boundingBox;
        }
        /// <summary>
        /// Puts each obstacle's bounding box into a 2D index keyed by its plan bounds, after moving
        /// link boxes into host coordinates. The host group is keyed by InvalidElementId, which
        /// resolves to no link instance, so no transform applies. Elements without a box or
        /// metadata are skipped. An empty result gives null, which GetObstructions treats as no
        /// obstructions.
        /// </summary>
        private static SpatialIndex<ElementPlacement> BuildSpatialIndex(Dictionary<ElementId, List<Element>> obstacles)
        {
            if (obstacles == null || !obstacles.Any()) return null;
            var placements = new List<ElementPlacement>();
            foreach (var entry in obstacles)
            {
                var linkId = entry.Key;
                var linkInstance = currentDocument.GetElement(linkId) as RevitLinkInstance;
                var linkTransform = linkInstance?.GetTotalTransform();
                var elements = entry.Value;
                foreach (var element in elements)
                {
                    var boundingBox = element.get_BoundingBox(null);
                    if (boundingBox == null) continue;
                    if (linkTransform != null && !linkTransform.IsIdentity)
                    {
                        boundingBox = ElementGeometryHelper.Transformed(boundingBox, linkTransform);
                    }
                    var metadata = VectorConverter.ToMetadata(boundingBox);
                    if (metadata == null) continue;
                    var bounds = BoundsConverter.ToBounds2D(metadata);
                    // HostElementId holds the link instance id, or InvalidElementId for the host,
                    // and PlacementTransform holds the link transform. GetObstructions uses both
                    // to recover the element's link context.
                    var placement = new ElementPlacement { HostElement = element, HostElementId = linkId, PlacementTransform = linkTransform, Placement = bounds, Metadata = metadata };
                    placements.Add(placement);
                }
            }
            if (!placements.Any()) return null;
            return SpatialIndexBuilder.Build(placements, placement => placement.Placement, 16, 16, 60);
        }
        /// <summary>
        /// Fallback footprint for curve-based elements whose cut gave no bottom faces. It is a thin
        /// rectangle, of fixed half-width on each side, around the straight line between the
        /// curve's end points, in host coordinates. The offset normal (−dy, dx, dz) is
        /// perpendicular in plan for a level curve.
        /// </summary>
        private static CurveLoop CreateLocationCurveFootprint(this Element element, RevitLinkInstance linkInstance)
        {
            var locationCurve = (element.Location as LocationCurve)?.Curve;
            if (locationCurve == null) return null;
            var transform = linkInstance?.GetTotalTransform() ?? Transform.Identity;
            if (!transform.IsIdentity) locationCurve = locationCurve.CreateTransformed(transform);
            var start = locationCurve.GetEndPoint(0); var end = locationCurve.GetEndPoint(1);
            var direction = (end - start).Normalize(); var normal = new XYZ(-direction.Y, direction.X, direction.Z);
            var halfWidth = 0.016404199475065617; var leftOffset = normal.Multiply(halfWidth); var rightOffset = normal.Multiply(-halfWidth);
            var side1 = Line.CreateBound(start.Add(rightOffset), end.Add(rightOffset));
            var side2 = Line.CreateBound(end.Add(rightOffset), end.Add(leftOffset));
            var side3 = Line.CreateBound(end.Add(leftOffset), start.Add(leftOffset));
            var side4 = Line.CreateBound(start.Add(leftOffset), start.Add(rightOffset));
            return CurveLoop.Create(new List<Curve> { side1, side2, side3, side4 });
        }
        /// <summary>
        /// All filters must pass. Only element instances are returned, and elements in a design
        /// option are kept only when that option is primary.
        /// </summary>
        private static List<Element> CollectElements(this Document document, List<ElementFilter> filters)
        {
            var andFilter = new LogicalAndFilter(filters);
            return new FilteredElementCollector(document).WhereElementIsNotElementType().WherePasses(andFilter).Where(element => element.DesignOption == null || element.DesignOption?.IsPrimary == true).ToList();
        }
        /// <summary>
        /// Returns the element's solids in host coordinates, cached per element and link instance.
        /// A cached list is reused only while every solid can still be read; otherwise both cache
        /// entries for that key are dropped and the geometry is read again. Empty results are not
        /// cached.
        /// </summary>
        private static List<Solid> GetSolids(this Element element, RevitLinkInstance linkInstance)
        {
            string cacheKey = element.GetCacheKey(linkInstance);
            if (solidCache.TryGetValue(cacheKey, out List<Solid> cachedSolids))
            { if (AreSolidsValid(cachedSolids)) return cachedSolids; solidCache.Remove(cacheKey); footprintCache.Remove(cacheKey); }
            var solids = ElementGeometryHelper.GetSolids(element, new Autodesk.Revit.DB.Options(), null);
            var transform = linkInstance?.GetTotalTransform() ?? Transform.Identity;
            if (!transform.IsIdentity) solids = solids.Select(solid => SolidUtils.CreateTransformed(solid, transform)).ToList();
            if (solids != null && solids.Count > 0) solidCache[cacheKey] = solids;
            return solids;
        }
        /// <summary>
        /// Reads each solid's faces, and an exception from a stale solid marks the whole list as
        /// invalid. Null and empty lists are invalid too.
        /// </summary>
        private static bool AreSolidsValid(List<Solid> solids)
        { if (solids == null || solids.Count == 0) return false; foreach (var solid in solids) { if (solid == null) return false; try { var faces = solid.Faces; int faceCount = faces != null ? faces.Size : 0; } catch { return false; } } return true; }
        /// <summary>
        /// Returns the base name if no view uses it. Otherwise it adds a counter between the pooled
        /// strings GetString117 and GetString118, starting at 1 and increasing until the name is
        /// free. Existing names are collected on every call, so views created earlier in the same
        /// transaction are taken into account.
        /// </summary>
        private static string GetUniqueViewName(Document document, string baseName)
        { if (document == null || string.IsNullOrWhiteSpace(baseName)) return baseName; var existingNames = new FilteredElementCollector(document).OfClass(typeof(View)).Cast<View>().Select(view => view.Name).ToHashSet(); if (!existingNames.Contains(baseName)) return baseName; int counter = 1; while (true) { string candidate = $"{baseName}{Resources.StringPool.GetString117()}{counter}{Resources.StringPool.GetString118()}"; if (!existingNames.Contains(candidate)) return candidate; counter++; } }
        /// <summary>
        /// Collects plan footprints at camera height for the obstacles near one frustum. Candidates
        /// come from the spatial index using the frustum's square box, and each must then actually
        /// intersect the element's geometry. An element whose solid contains the camera point is
        /// skipped. Footprints are cached per element and height and reused by later frustums.
        /// </summary>
        private static List<Polyline> GetObstructions(this FrustumCorners frustum, SpatialIndex<ElementPlacement> spatialIndex)
        {
            if (spatialIndex == null) return new List<Polyline>();
            var boundingBox = GetBoundingBox(frustum); var origin = frustum.MinPoint;
            List<Polyline> obstructions = new List<Polyline>();
            var metadata = VectorConverter.ToMetadata(boundingBox);
            if (metadata == null) return obstructions;
            var bounds = BoundsConverter.ToBounds2D(metadata);
            var candidates = SpatialIndexQuery.Query(spatialIndex, bounds, 0.01);
            foreach (var candidate in candidates)
            {
                var element = candidate.HostElement; var linkId = candidate.HostElementId;
                var linkInstance = currentDocument.GetElement(linkId) as RevitLinkInstance; var transform = candidate.PlacementTransform;
                if (!ElementGeometryHelper.Intersects(boundingBox, element, transform)) continue;
                var solids = element.GetSolids(linkInstance);
                bool containsCamera = false;
                foreach (var solid in solids) { if (solid == null || solid.Faces.Size == 0) continue; if (ElementGeometryHelper.Intersects(origin, solid)) { containsCamera = true; break; } }
                if (containsCamera) continue;
                var height = origin.Z;
                // Heights within 0.01 share a cache entry, so cameras at 9.995 and 10.003 reuse
                // the same footprints.
                var cachedPolylines = GetCachedPolylines(element, linkInstance, height);
                if (cachedPolylines != null) { obstructions.AddRange(cachedPolylines); continue; }
                var footprintLoops = element.GetFootprintLoops(linkInstance, height);
                var polylines = new List<Polyline>();
                foreach (var footprintLoop in footprintLoops)
                { var polyline = footprintLoop.ToPolyline(); if (polyline != null && polyline.GetControlPoints() != null && polyline.GetControlPoints().Count() >= 3) polylines.Add(polyline); }
                // SetCachedPolylines stores into the entry that GetFootprintLoops has just added,
                // so it must follow that call. When the cut failed there is no entry, and nothing
                // is cached.
                SetCachedPolylines(element, linkInstance, height, polylines);
                obstructions.AddRange(polylines);
            }
            return obstructions;
        }
        /// <summary>
        /// Returns null when no entry exists for this element and height, or when that entry's
        /// polylines were never stored; the caller then computes them.
        /// </summary>
        private static List<Polyline> GetCachedPolylines(Element element, RevitLinkInstance linkInstance, double height)
        {
            string cacheKey = element.GetCacheKey(linkInstance);
            if (!footprintCache.TryGetValue(cacheKey, out var footprints)) return null;
            foreach (var footprint in footprints)
            { if (Math.Abs(footprint.Height - height) < 0.01) return footprint.Elements; }
            return null;
        }
        /// <summary>
        /// Only updates an existing height entry and never creates one.
        /// </summary>
        private static void SetCachedPolylines(Element element, RevitLinkInstance linkInstance, double height, List<Polyline> polylines)
        {
            string cacheKey = element.GetCacheKey(linkInstance);
            if (!footprintCache.TryGetValue(cacheKey, out var footprints)) return;
            foreach (var footprint in footprints)
            { if (Math.Abs(footprint.Height - height) < 0.01) { footprint.Elements = polylines; return; } }
        }
        /// <summary>
        /// Gathers candidate obstacles near the combined camera box from the host and from each
        /// link visible in the active view. Host elements are grouped under InvalidElementId and
        /// link elements under their link instance id. In selected-documents mode, a document
        /// counts only if its Title is among the selected names. Where the visible-id sets have an
        /// entry for a document, only elements visible in the view are kept.
        /// </summary>
        private static Dictionary<ElementId, List<Element>> CollectObstacles(this BoundingBoxXYZ boundingBox, Dictionary<Document, HashSet<ElementId>> visibleIds)
        {
            // The active view's phase is mapped into each link's phases for the link queries. The
            // host query gets no phase filter.
            var phaseId = ActiveViewProvider.GetActiveView(currentDocument).get_Parameter(BuiltInParameter.VIEW_PHASE).AsElementId();
            Dictionary<ElementId, List<Element>> obstacles = new Dictionary<ElementId, List<Element>>();
            var boundsFilter = CreateBoundingBoxFilter(boundingBox);
            List<ElementFilter> hostFilters = new List<ElementFilter> { boundsFilter };
            var categoryFilter = GetObstacleCategoryFilter();
            if (categoryFilter != null) hostFilters.Insert(0, categoryFilter);
            var linkInstances = new FilteredElementCollector(currentDocument, ActiveViewProvider.GetActiveView(currentDocument).Id).OfCategory(BuiltInCategory.OST_RvtLinks).WhereElementIsNotElementType().Select(element => element as RevitLinkInstance).ToList();
            HashSet<string> selectedDocuments = null;
            var settings = AppSettings.Current;
            bool allDocuments = settings.ObstructionDetectionMode == ObstructionDetectionMode.AllDocuments;
            if (!allDocuments) selectedDocuments = new HashSet<string>(settings.SelectedDocumentNames ?? new List<string>());
            HashSet<ElementId> hostVisibleIds = null;
            if (visibleIds != null && visibleIds.ContainsKey(currentDocument)) hostVisibleIds = visibleIds[currentDocument];
            bool includeHost = allDocuments || (selectedDocuments != null && selectedDocuments.Contains(currentDocument.Title));
            if (includeHost)
            {
                var hostElements = currentDocument.CollectElements(hostFilters);
                if (hostVisibleIds != null) hostElements = hostElements.Where(element => hostVisibleIds.Contains(element.Id)).ToList();
                if (hostElements.Any()) obstacles.Add(ElementId.InvalidElementId, hostElements);
            }
            foreach (var linkInstance in linkInstances)
            {
                var linkDocument = linkInstance.GetLinkDocument();
                if (linkDocument == null) continue;
                // Each link instance is queried separately, so two instances of the same document
                // give two groups, each with its own transform.
                if (!allDocuments) { if (selectedDocuments == null || !selectedDocuments.Contains(linkDocument.Title)) continue; }
                HashSet<ElementId> linkVisibleIds = null;
                if (visibleIds != null && visibleIds.ContainsKey(linkDocument)) linkVisibleIds = visibleIds[linkDocument];
                var linkTransform = linkInstance.GetTotalTransform();
                // The bounds filter is rebuilt for each link, because each link has its own
                // transform.
                boundsFilter = CreateBoundingBoxFilter(boundingBox, linkTransform);
                var phaseFilter = linkDocument.GetPhaseStatusFilter(phaseId);
                var linkFilters = new List<ElementFilter> { boundsFilter, phaseFilter };
                if (categoryFilter != null) linkFilters.Insert(0, categoryFilter);
                var linkElements = linkDocument.CollectElements(linkFilters);
                if (linkVisibleIds != null) linkElements = linkElements.Where(element => linkVisibleIds.Contains(element.Id)).ToList();
                if (linkElements.Any()) obstacles.Add(linkInstance.Id, linkElements);
            }
            return obstacles;
        }
        /// <summary>
        /// Keeps elements that are new or existing in the phase. For a linked document, the host
        /// phase is replaced by the link phase mapped onto it. When no pair maps to it,
        /// FirstOrDefault yields a default pair with a null Key, and the host phase id is used
        /// unchanged.
        /// </summary>
        private static ElementPhaseStatusFilter GetPhaseStatusFilter(this Document document, ElementId phaseId)
        {
            if (document.IsLinked)
            {
                var linkInstance = ElementGeometryHelper.GetLinkInstance(document); var linkType = currentDocument.GetElement(linkInstance.GetTypeId()) as RevitLinkType;
                var phaseMap = linkType.GetPhaseMap();
                // The map runs from the link's phases to the host's, so the link phase mapped to the
                // host phase is taken.
                var linkPhaseId = phaseMap.FirstOrDefault(pair => pair.Value == phaseId).Key;
                if (linkPhaseId != null) phaseId = linkPhaseId;
            }
            return new ElementPhaseStatusFilter(phaseId, new List<ElementOnPhaseStatus> { ElementOnPhaseStatus.New, ElementOnPhaseStatus.Existing });
        }
        /// <summary>
        /// Keys an element by its UniqueId, prefixed for linked elements by the link instance's
        /// UniqueId and a pooled separator. One element seen through two link instances, with
        /// different transforms, therefore keeps separate entries.
        /// </summary>
        private static string GetCacheKey(this Element element, RevitLinkInstance linkInstance) { string cacheKey = element.UniqueId; if (linkInstance != null) cacheKey = linkInstance.UniqueId + Resources.StringPool.GetString158() + cacheKey; return cacheKey; }
        /// <summary>
        /// Returns the element's plan outline at the given height, taken from the cut of its solids
        /// there. Each computed result is appended to the footprint cache under the element's key,
        /// an empty list included. Only a failed cut leaves the cache untouched.
        /// </summary>
        private static List<CurveLoop> GetFootprintLoops(this Element element, RevitLinkInstance linkInstance, double height)
        {
            string cacheKey = element.GetCacheKey(linkInstance);
            if (footprintCache.TryGetValue(cacheKey, out var footprints)) { foreach (var footprint in footprints) { if (Math.Abs(footprint.Height - height) < 0.01) return footprint.Loops; } }
            // CutWithHalfSpace keeps the part on the +Z side of the plane. Its downward faces at
            // camera height give the plan cut; those higher up, such as a door head, do not.
            var loops = new List<CurveLoop>(); var solids = element.GetSolids(linkInstance); var cutPlane = Plane.CreateByNormalAndOrigin(XYZ.BasisZ, new XYZ(0, 0, height));
            var cutSolids = new List<Solid>();
            // A failing cut is logged and returns no loops, and nothing is cached for that height.
            try { cutSolids = solids.Select(solid => BooleanOperationsUtils.CutWithHalfSpace(solid, cutPlane)).Where(cut => cut != null).ToList(); } catch (Exception ex) { LogException(ex); return loops; }
            var bottomFaces = new List<Face>();
            // A face qualifies when its normal Z is −1 and its origin lies at the cut height, both
            // within 1e-6.
            foreach (var solid in cutSolids) { foreach (Face face in solid.Faces) { if (face is PlanarFace planarFace && Math.Abs(planarFace.FaceNormal.Z + 1) < 0.000001 && Math.Abs(planarFace.Origin.Z - height) < 0.000001) bottomFaces.Add(face); } }
            // When no such face exists, a curve-based element still gets a thin rectangle along
            // its location curve. Any other element ends with no loops.
            if (bottomFaces.Count > 0) { foreach (var face in bottomFaces) loops.AddRange(face.GetEdgesAsCurveLoops()); }
            else if (element.Location is LocationCurve) { loops.Add(element.CreateLocationCurveFootprint(linkInstance)); }
            var footprintData = new FootprintData { Height = height, Loops = loops };
            // The new entry is appended to any existing list for this key, where
            // GetCachedPolylines and SetCachedPolylines later find it by height.
            if (footprintCache.ContainsKey(element.GetCacheKey(linkInstance))) footprintCache[element.GetCacheKey(linkInstance)].Add(footprintData); else footprintCache.Add(element.GetCacheKey(linkInstance), new List<FootprintData> { footprintData });
            return loops;
        }
    }
}
