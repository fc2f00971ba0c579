using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DeepCleanCore;
using GardaTra.DataModels;
using GardaTra.Services.RevitFailures;
using RvDeepClean;
using RvDeepClean.ViewModels;
using Xunit;

// The purge keeps its state in statics (the running model, the failure tracker, the add-in's context).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RvDeepClean.Tests
{
    public class PurgeRunnerTests
    {
        private static T Add<T>(Document doc, T element, BuiltInCategory? category = null) where T : Element
        {
            if (category != null) element.Category = doc.Settings.Categories.get_Item(category.Value);
            return doc.Add(element);
        }

        [Fact]
        public void LogResults_DeletesTheIdsGivenOnceEach_KeepsTheRest_AndReportsWhatRevitRefuses()
        {
            var doc = new Document();
            var plan = Add(doc, new ViewPlan { Name = "Level 1" });
            var dependent = Add(doc, new ViewPlan { Name = "Level 1 - Part A", PrimaryViewId = plan.Id });
            var active = Add(doc, new ViewPlan { Name = "Site" });
            var kept = Add(doc, new ViewPlan { Name = "Level 2" });
            doc.ActiveView = active;
            // FailureTracker is static, so each test sets a fresh one; the refusal below must mark
            // it failed.
            PurgeRunner.FailureTracker = new FailureHandler(false, false, 0, false);

            // plan.Id appears twice and 99999 is in no document. Each id yields at most one row,
            // in order of first appearance, and the missing one yields none.
            var ids = new List<ElementId> { plan.Id, dependent.Id, plan.Id, active.Id, new ElementId(99999L) };
            List<ResultItem> results = PurgeRunner.LogResults(doc, ids, "Views or sheets", new MainViewModel());

            Assert.Equal(new[] { "Level 1", "Level 1 - Part A", "Site" }, results.Select(r => r.Name));
            Assert.All(results, r => Assert.Equal("Views or sheets", r.Category));
            Assert.Equal(new[] { OperationResult.Successful, OperationResult.Successful, OperationResult.Failed }, results.Select(r => r.ResultType));
            Assert.Equal("Deleted", results[1].Result);
            Assert.StartsWith("Not deleted: ", results[2].Result);
            // The active view cannot be deleted; its row still carries its id as an int.
            Assert.Equal(active.Id.GetIdInt(), results[2].Id);
            Assert.Null(doc.GetElement(plan.Id));
            Assert.Null(doc.GetElement(dependent.Id));
            Assert.NotNull(doc.GetElement(active.Id));
            Assert.NotNull(doc.GetElement(kept.Id));
            Assert.True(PurgeRunner.FailureTracker.IsFail);
        }

        [Fact]
        public void IsPlacedOnSheet_TrueOnlyForAViewOnASheet()
        {
            var doc = new Document();
            var sheet = Add(doc, new ViewSheet { Name = "A101", SheetNumber = "A101" });
            var placed = Add(doc, new ViewPlan { Name = "Level 1" });
            var loose = Add(doc, new ViewPlan { Name = "Level 2" });
            using (var t = new Transaction(doc, "place"))
            {
                t.Start();
                Viewport.Create(doc, sheet.Id, placed.Id, XYZ.Zero);
                t.Commit();
            }

            Assert.True(PurgeRunner.IsPlacedOnSheet(placed));
            Assert.False(PurgeRunner.IsPlacedOnSheet(loose));
            // A sheet is not itself placed, and a schedule does not count.
            Assert.False(PurgeRunner.IsPlacedOnSheet(sheet));
            Assert.False(PurgeRunner.IsPlacedOnSheet(Add(doc, new ViewSchedule { Name = "Doors" })));
        }

        [Fact]
        public void CollectGridIds_ListsAMultiSegmentGridOnceWithoutItsSegments()
        {
            var doc = new Document();
            var plain = Add(doc, new Grid());
            var segment1 = Add(doc, new Grid());
            var segment2 = Add(doc, new Grid());
            var multi = Add(doc, new MultiSegmentGrid());
            // The segments belong to the multi-segment grid and must not be listed on their own.
            // It comes before the plain grid, and the level is ignored.
            multi.GetGridIds().Add(segment1.Id);
            multi.GetGridIds().Add(segment2.Id);
            Add(doc, new Level());

            Assert.Equal(new[] { multi.Id, plain.Id }, PurgeRunner.CollectGridIds(doc));
        }

        [Fact]
        public void IsImportHiddenInView_FollowsTheViewsSettingsTheElementAndTheCropBox()
        {
            var doc = new Document();
            var categories = doc.Settings.Categories;
            var layer = categories.NewSubcategory(categories.get_Item(BuiltInCategory.OST_Lines), "Layer 0");
            var view = Add(doc, new ViewPlan { Name = "Level 1" });
            var import = Add(doc, new ImportInstance { OwnerViewId = view.Id, Category = layer.Parent });
            import.GeometryObjects.Add(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 5, 0)));
            bool Hidden() => PurgeRunner.IsImportHiddenInView(import, view, doc);

            Assert.False(Hidden());
            view.CropBoxActive = true;
            // The line runs from (0, 0) to (10, 5). This box holds it; the next box starts at x =
            // 11 and misses it entirely.
            view.CropBox = new BoundingBoxXYZ { Min = new XYZ(-1, -1, 0), Max = new XYZ(20, 20, 0) };
            Assert.False(Hidden());
            view.CropBox = new BoundingBoxXYZ { Min = new XYZ(11, 0, 0), Max = new XYZ(20, 20, 0) };
            Assert.True(Hidden());
            // Each setting is undone before the next one is tried, so each assert checks a single
            // cause.
            view.CropBoxActive = false;

            view.SetCategoryHidden(layer.Id, true);
            Assert.True(Hidden());
            view.SetCategoryHidden(layer.Id, false);
            view.HideElements(new[] { import.Id });
            Assert.True(Hidden());
            view.UnhideElements(new[] { import.Id });
            view.AreImportCategoriesHidden = true;
            Assert.True(Hidden());
            view.AreImportCategoriesHidden = false;
            view.IsTemplate = true;
            Assert.True(Hidden());
        }

        [Fact]
        public void PurgeUnusedMaterialsAndAssets_DeletesWhatNoElementUses_KeepsAssetsInUseEitherWay()
        {
            var doc = new Document();
            var appearanceUsed = Add(doc, new AppearanceAssetElement());
            var appearanceUnused = Add(doc, new AppearanceAssetElement());
            var structural = Add(doc, new PropertySetElement());
            var thermal = Add(doc, new PropertySetElement());
            var propertySetUnused = Add(doc, new PropertySetElement());
            var globalAsset = Add(doc, new AppearanceAssetElement());
            var used = Add(doc, new Material { Name = "Concrete", AppearanceAssetId = appearanceUsed.Id, StructuralAssetId = structural.Id, ThermalAssetId = thermal.Id });
            var painted = Add(doc, new Material { Name = "Paint" });
            var topography = Add(doc, new Material { Name = "Earth" });
            // This material is kept by its name even though no element uses it, and its asset is
            // kept with it.
            var global = Add(doc, new Material { Name = RvDeepClean_Resources.Str_GlobalParamMaterient, AppearanceAssetId = globalAsset.Id });
            var unused = Add(doc, new Material { Name = "Glass", AppearanceAssetId = appearanceUnused.Id });
            var wall = Add(doc, new Element(), BuiltInCategory.OST_Walls);
            // The materials are reached in three ways: through a parameter, through paint, and
            // through the topography surface. The unused appearance asset, property set and Glass
            // material are the ones that must go.
            wall.AddParameter("Material", StorageType.ElementId, used.Id);
            wall.PaintMaterialIds.Add(painted.Id);
            var surface = Add(doc, new Autodesk.Revit.DB.Architecture.TopographySurface { MaterialId = topography.Id });

            PurgeRunner.PurgeUnusedMaterialsAndAssets(doc, new MainViewModel());

            var kept = new[] { appearanceUsed.Id, structural.Id, thermal.Id, globalAsset.Id, used.Id, painted.Id, topography.Id, global.Id, wall.Id, surface.Id };
            Assert.Equal(kept, new FilteredElementCollector(doc).ToElementIds());
        }

        [Fact]
        public void FindAdviserRuleElements_GivesTheFirstMessageOfTheNamedRuleOnly()
        {
            var doc = new Document();
            var a = Add(doc, new Element());
            var b = Add(doc, new Element());
            var adviser = PerformanceAdviser.GetPerformanceAdviser();
            Assert.Empty(PurgeRunner.FindAdviserRuleElements(doc));

            // A rule with any other id is ignored; only the first message of the named rule
            // counts.
            adviser.AddRule(new PerformanceAdviserRuleId(Guid.NewGuid()), d => new[] { new FailureMessage(FailureSeverity.Warning, "other").SetFailingElements(new[] { b.Id }) });
            adviser.AddRule(new PerformanceAdviserRuleId(Guid.Parse(RvDeepClean_Resources.Str_GUID_WarningNestDup)), d => new[]
            {
                new FailureMessage(FailureSeverity.Warning, "first").SetFailingElements(new[] { a.Id }),
                new FailureMessage(FailureSeverity.Warning, "second").SetFailingElements(new[] { b.Id }),
            });

            Assert.Equal(new[] { a.Id }, PurgeRunner.FindAdviserRuleElements(doc));
        }

        [Fact]
        public void MoveRevitLinksToWorkset_PutsEachLinkAndItsTypeOnTheWorksetTheOptionNames()
        {
            var doc = new Document { IsWorkshared = true };
            var site = Add(doc, new RevitLinkType { Name = "Site.rvt" });
            var structure = Add(doc, new RevitLinkType { Name = "Structure.rvt" });
            var siteLinks = new[] { Add(doc, new RevitLinkInstance()), Add(doc, new RevitLinkInstance()) };
            var structureLink = Add(doc, new RevitLinkInstance());
            foreach (var link in siteLinks) link.ChangeTypeId(site.Id);
            structureLink.ChangeTypeId(structure.Id);
            string WorksetOf(Element e) => doc.GetWorksetTable().GetWorkset(e.WorksetId)?.Name;

            Assert.Empty(PurgeRunner.MoveRevitLinksToWorkset(doc, RvtLinkWorkset.NoChange));
            // WorksetOf gives null when NoChange has put the element on no workset.
            Assert.Null(WorksetOf(site));

            var separate = PurgeRunner.MoveRevitLinksToWorkset(doc, RvtLinkWorkset.Separate);
            // 5 rows: two types and three instances, one row each.
            Assert.Equal(5, separate.Count);
            Assert.Equal(new[] { "Site", "Site", "Site" }, new Element[] { site, siteLinks[0], siteLinks[1] }.Select(WorksetOf));
            Assert.Equal(new[] { "Structure", "Structure" }, new Element[] { structure, structureLink }.Select(WorksetOf));
            Assert.Equal("Moved to workset Site", separate.First(r => r.Id == site.Id.GetIdInt()).Result);

            var common = PurgeRunner.MoveRevitLinksToWorkset(doc, RvtLinkWorkset.Common);
            Assert.Equal(5, common.Count);
            Assert.All(new Element[] { site, structure, siteLinks[0], siteLinks[1], structureLink }, e => Assert.Equal("Revit Links", WorksetOf(e)));
            // A second Common run finds every link already there and reports nothing.
            Assert.Empty(PurgeRunner.MoveRevitLinksToWorkset(doc, RvtLinkWorkset.Common));

            doc.IsWorkshared = false;
            // A document that is not workshared gets no worksets, so nothing is moved.
            Assert.Empty(PurgeRunner.MoveRevitLinksToWorkset(doc, RvtLinkWorkset.Separate));
        }

        [Fact]
        public void UpdateRvtLinkType_SetsThePathTypeOfTheLinksThatDiffer()
        {
            var doc = new Document();
            var relative = Add(doc, new RevitLinkType { Name = "Site.rvt" });
            var absolute = Add(doc, new RevitLinkType { Name = "Structure.rvt", PathType = PathType.Absolute });

            Assert.Empty(PurgeRunner.UpdateRvtLinkType(doc, RvtRefType.NoChange));
            var results = PurgeRunner.UpdateRvtLinkType(doc, RvtRefType.Absolute);

            // Only Site.rvt is reported, because Structure.rvt is already absolute.
            Assert.Equal(new[] { "Site.rvt" }, results.Select(r => r.Name));
            Assert.Equal(PathType.Absolute, relative.PathType);
            Assert.Equal(PathType.Absolute, absolute.PathType);
            // Switching to Relative changes both links, so there are 2 rows.
            Assert.Equal(2, PurgeRunner.UpdateRvtLinkType(doc, RvtRefType.Relative).Count);
        }

        [Fact]
        public void OnDialogBoxShowing_AnswersOkOnlyToTheDeletionPrompt()
        {
            var uiApp = new Autodesk.Revit.UI.UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiApp.DialogBoxShowing += PurgeRunner.OnDialogBoxShowing;
            Autodesk.Revit.UI.ExternalEvent.HostApplication = uiApp;
            try
            {
                Assert.Equal(Autodesk.Revit.UI.TaskDialogResult.Ok, Autodesk.Revit.UI.TaskDialog.Show("Revit", "Elements created will be deleted."));
                // Any other dialog keeps its default result of Close.
                Assert.Equal(Autodesk.Revit.UI.TaskDialogResult.Close, Autodesk.Revit.UI.TaskDialog.Show("Revit", "Save changes?"));
            }
            finally
            {
                // The host application is static and is cleared so later tests do not see this
                // one.
                Autodesk.Revit.UI.ExternalEvent.HostApplication = null;
            }
        }

        [Fact]
        public void AStoppedRun_IsReadAsCanceledByTheResultWindow_AndAFinishedOneAsNormal()
        {
            // A fresh GUID in the second argument keeps each test's context distinct.
            var context = new RvDeepClean.Models.PluginContext("GardaTra2026.RvDeepClean", "T" + Guid.NewGuid().ToString("N"), new Version(1, 0), "", "", "");
            context.CurrentProcessState = RvDeepClean.Models.ProgressState.Stopped;
            // A stopped run reads as Canceled; a finished one reads as Normal.
            Assert.Equal(global::App.TypeCallbacks.LicenseMode.Canceled, context.CheckMode);
            context.CurrentProcessState = RvDeepClean.Models.ProgressState.Finished;
            Assert.Equal(global::App.TypeCallbacks.LicenseMode.Normal, context.CheckMode);
        }
    }
}
