using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using CameraFieldOfView;
using CameraSelection;
using Geometry;
using Geometry.Arcs;
using Geometry.Contours;
using RvCameraPlanner.Enums;
using RvCameraPlanner.Objects;
using RvCameraPlanner.Views;
using RvCameraPlanner.WPF.DataModels;
using Geometry.Operations;
using Xunit;
using LineSegment = Geometry.LineSegment;

namespace RvCameraPlanner.Tests;

/// <summary>
/// The settings are kept per document in statics, and so is App.Session, so these tests share
/// one collection and run one after another.
/// </summary>
[Collection("Camera settings")]
public class CameraPlannerTests
{
    private static Category Category(Document document, BuiltInCategory category) => document.Settings.Categories.get_Item(category);

    private static FamilyInstance Camera(Document document, XYZ point, double rotation = 0d) =>
        document.Add(new FamilyInstance { Location = new LocationPoint(point, rotation), Category = Category(document, BuiltInCategory.OST_SecurityDevices) });

    private static CameraConfigCard Card(BuiltInCategory category, bool enabled) => new CameraConfigCard { Enabled = enabled, CameraCategory = category };

    private static void AssertPoint(double x, double y, double z, XYZ point) => Assert.True(point.IsAlmostEqualTo(new XYZ(x, y, z), 1e-6), point.ToString());

    [Fact]
    public void CreateViewCone_StartsAtTheOffsetCameraAndOpensAboutItsTurnedFacing()
    {
        // Clears any active document an earlier test in the collection left behind.
        AppSettings.SetActiveDocument(null);
        var document = new Document();
        // Facing +Y; the card moves the apex 1 m forward and turns the cone a quarter turn clockwise.
        var camera = Camera(document, new XYZ(10, 20, 3), Math.PI / 2);
        var card = new CameraConfigCard { XRegionOffsetDistance = 1, CustomCameraRotationAngleRad = Math.PI / 2 };
        // The chord of a 90° arc at radius 10 is 2 · 10 · sin 45° ≈ 14.14, so the cone spans 45°
        // either side of its facing.
        double chord = 2 * 10 * Math.Sin(Math.PI / 4);

        var cone = camera.CreateViewCone(10, chord, double.NaN, null, card, new ElementId(7));

        // The apex moves along the camera's own facing, +Y, by 1 m ≈ 3.281 ft, while the cone
        // opens about +X after the card's turn.
        double y = 20 + CameraExtensions.MetersToFeet(1);
        AssertPoint(10, y, 3, cone.MinPoint);
        AssertPoint(20, y, 3, cone.MaxPoint);
        // The start edge lies on the clockwise side of the facing, and the end edge on the
        // counterclockwise side.
        AssertPoint(10 + 10 * Math.Cos(Math.PI / 4), y - 10 * Math.Sin(Math.PI / 4), 3, cone.StartPoint);
        AssertPoint(10 + 10 * Math.Cos(Math.PI / 4), y + 10 * Math.Sin(Math.PI / 4), 3, cone.EndPoint);
        Assert.Equal(new ElementId(7), cone.SymbolId);

        // A chord longer than the diameter opens the cone past half a turn.
        var wide = camera.CreateViewCone(10, 2 * (10 * Math.Sin(Math.PI / 4) + 10 * Math.PI / 2), double.NaN, null, null);
        double d = 10 * Math.Sin(Math.PI / 4);
        AssertPoint(10 + d, 20 - d, 3, wide.StartPoint);
        AssertPoint(10 - d, 20 - d, 3, wide.EndPoint);
    }

    [Fact]
    public void SimplifyPolyCurve_KeepsTheRimArcsAndJoinsTheObstacleSides()
    {
        Point2D P(double x, double y) => new Point2D { X = x, Y = y };
        var view = new Arc2 { Start = P(0, 0), End = P(10, 0), Sweep = Math.PI / 2 };
        var square = new Polyline { Points = { P(4, -1), P(5, -1), P(5, 1), P(4, 1), P(4, -1) } };
        // The square straddles the x-axis 4 to 5 from the centre, so it hides the rim between its
        // near corners (4, ±1).
        var contour = view.BuildContour(new List<Polyline> { square });

        var simple = contour.SimplifyPolyCurve(view, 0.01, 0.01);

        Assert.True(simple.IsClosed(1e-6));
        var arcs = simple.GetCurves().OfType<ArcData>().ToList();
        Assert.All(arcs, a => Assert.True(Converter.AreEqual(a.GetCentralPoint(), P(0, 0), 1e-6) && Math.Abs(a.Radius - 10) < 1e-6));
        // The shadow's half-angle is atan(1/4) ≈ 0.245 rad, so 1.571 − 0.490 ≈ 1.080 rad of rim
        // arc is left.
        Assert.Equal(Math.PI / 2 - 2 * Math.Atan(0.25), arcs.Sum(a => Math.Abs(a.Sweep)), 6);
        var lines = simple.GetCurves().OfType<LineSegment>().ToList();
        // A line still ends at the corner (4, 1) that bounds the shadow.
        Assert.Contains(lines, l => Converter.AreEqual(l.Start, P(4, 1), 1e-6) || Converter.AreEqual(l.End, P(4, 1), 1e-6));
        // Joined: no line carries straight on from the one before it.
        var curves = simple.GetCurves();
        for (int i = 1; i < curves.Count; i++)
            if (curves[i - 1] is LineSegment a && curves[i] is LineSegment b)
                Assert.True(Converter.Length(Converter.Cross(a.End - a.Start, b.End - b.Start)) > 1e-6);
        // With no view the result is null.
        Assert.Null(contour.SimplifyPolyCurve(null));
    }

    [Fact]
    public void ValidateCameraConfigs_NeedsAnEnabledCard()
    {
        var disabled = new AppSettings { CameraConfigCards = { Card(BuiltInCategory.OST_SecurityDevices, false) } };
        // TaskDialog.Shown is shared across tests, so counts are taken relative to here.
        int shown = TaskDialog.Shown.Count;

        Assert.False(disabled.ValidateCameraConfigs());
        // A failed check shows one dialog.
        Assert.Equal(shown + 1, TaskDialog.Shown.Count);
        // Null settings fail too.
        Assert.False(((AppSettings)null).ValidateCameraConfigs());

        disabled.CameraConfigCards.Add(Card(BuiltInCategory.OST_Walls, true));
        Assert.True(disabled.ValidateCameraConfigs());
        Assert.Equal(shown + 2, TaskDialog.Shown.Count);
    }

    [Fact]
    public void CategoryFilters_PassOnlyElementsOfTheChosenEnabledCategories()
    {
        var document = new Document { Title = "Filters" };
        var camera = Camera(document, XYZ.Zero);
        var wall = document.Add(new FamilyInstance { Category = Category(document, BuiltInCategory.OST_Walls) });
        var loose = document.Add(new FamilyInstance());

        Assert.True(Card(BuiltInCategory.OST_SecurityDevices, true).PassesCameraCategoryFilter(document, camera));
        Assert.False(Card(BuiltInCategory.OST_SecurityDevices, true).PassesCameraCategoryFilter(document, wall));
        // With no document the card passes nothing.
        Assert.False(Card(BuiltInCategory.OST_SecurityDevices, true).PassesCameraCategoryFilter(null, camera));

        // The picker offers the categories of enabled cards only.
        AppSettings.SetForDocument(document, new AppSettings { CameraConfigCards = { Card(BuiltInCategory.OST_SecurityDevices, true), Card(BuiltInCategory.OST_Walls, false) } });
        var filter = new CameraCategoryFilter(document);
        Assert.True(filter.AllowElement(camera));
        Assert.False(filter.AllowElement(wall));
        // An element with no category is refused.
        Assert.False(filter.AllowElement(loose));
        Assert.False(filter.AllowReference(null, XYZ.Zero));

        AppSettings.SetForDocument(document, new AppSettings());
        // With no cards no category is enabled, so even the camera is refused.
        Assert.False(new CameraCategoryFilter(document).AllowElement(camera));
    }

    [Fact]
    public void AppSettings_AreKeptPerDocumentAndDroppedWhenItCloses()
    {
        var saved = new Document { Title = "Saved", PathName = "Saved.rvt" };
        var unsaved = new Document { Title = "Unsaved" };

        var savedSettings = AppSettings.GetForDocument(saved);
        savedSettings.CameraElevationMode = CameraElevationMode.OffsetFromViewLevel;
        // Fetching settings for a document makes them the current ones.
        Assert.Same(savedSettings, AppSettings.Current);
        var unsavedSettings = AppSettings.GetForDocument(unsaved);
        Assert.NotSame(savedSettings, unsavedSettings);
        Assert.Same(unsavedSettings, AppSettings.Current);

        AppSettings.SetActiveDocument(saved);
        Assert.Same(savedSettings, AppSettings.Current);
        var replaced = new AppSettings();
        AppSettings.SetForDocument(unsaved, replaced);
        // Replacing a document's settings makes that document active, even while another one was.
        Assert.Same(replaced, AppSettings.Current);
        Assert.Same(replaced, AppSettings.GetForDocument(unsaved));

        // Closing: a saved model is known by its path, an unsaved one by its title and hash.
        Assert.Equal("Saved.rvt", AppSettings.GetDocumentKey(saved));
        Assert.Equal("Unsaved_" + unsaved.GetHashCode(), AppSettings.GetDocumentKey(unsaved));
        AppSettings.RemoveByKey(AppSettings.GetDocumentKey(saved));
        // Removing settings that are not current leaves Current as it is.
        Assert.Same(replaced, AppSettings.Current);
        AppSettings.RemoveByKey(AppSettings.GetDocumentKey(unsaved));
        // Removing the current document's settings drops Current as well.
        Assert.NotSame(replaced, AppSettings.Current);
        // Once removed, the saved model gets fresh settings.
        Assert.NotSame(savedSettings, AppSettings.GetForDocument(saved));
    }

    [Fact]
    public void GetCameraElevation_FollowsTheElevationMode()
    {
        var document = new Document();
        var viewLevel = document.Add(new Level { Elevation = 10 });
        var cameraLevel = document.Add(new Level { Elevation = 20 });
        var plan = document.Add(new ViewPlan { GenLevel = viewLevel });
        var camera = Camera(document, new XYZ(1, 2, 3));
        var settings = AppSettings.GetForDocument(document);
        // App.Session is a shared static; it is pointed at this document, whose active view the
        // test sets below.
        RvCameraPlanner.App.Session = new AddinSession(string.Empty, "GardaTra2026.RvCameraPlanner", new Version(1, 0), "", "", "") { Document = document };

        // The default mode takes the location's Z, 3 ft.
        Assert.Equal(3, camera.GetCameraElevation());

        settings.CameraElevationMode = CameraElevationMode.OffsetFromViewLevel;
        // With no active view there is no view level, so Z is used.
        Assert.Equal(3, camera.GetCameraElevation());
        document.ActiveView = plan;
        // The 10 ft level + 2 m ≈ 10 + 6.562 = 16.562 ft.
        Assert.Equal(10 + CameraExtensions.MetersToFeet(2), camera.GetCameraElevation(), 9);

        settings.CameraElevationMode = CameraElevationMode.OffsetFromCameraLevel;
        // The camera has no level yet, so Z is used.
        Assert.Equal(3, camera.GetCameraElevation());
        camera.AddParameter(BuiltInParameter.FAMILY_LEVEL_PARAM, StorageType.ElementId, viewLevel.Id);
        // FAMILY_LEVEL_PARAM gives the level: 10 + 3.281 ≈ 13.281 ft.
        Assert.Equal(10 + CameraExtensions.MetersToFeet(1), camera.GetCameraElevation(), 9);
        camera.LevelId = cameraLevel.Id;
        // A set LevelId wins over that parameter: 20 + 3.281 ≈ 23.281 ft.
        Assert.Equal(20 + CameraExtensions.MetersToFeet(1), camera.GetCameraElevation(), 9);
        var hosted = Camera(document, new XYZ(1, 2, 3));
        hosted.AddParameter(BuiltInParameter.ELEM_CATEGORY_PARAM_MT, StorageType.ElementId, hosted.Category.Id);
        hosted.AddParameter(BuiltInParameter.HOST_LEVEL_PARAM, StorageType.ElementId, cameraLevel.Id);
        // A camera whose level comes from HOST_LEVEL_PARAM uses that level.
        Assert.Equal(20 + CameraExtensions.MetersToFeet(1), hosted.GetCameraElevation(), 9);
    }

    [Fact]
    public void SettingsLists_TakeTheModelsParameterNamesAndFilledRegionTypes()
    {
        var document = new Document();
        var cameraType = document.Add(new FamilySymbol());
        // A type parameter counts as well.
        cameraType.AddParameter("Model", StorageType.String, "X1");
        cameraType.AddParameter("Range", StorageType.Double, 30.0);
        var first = Camera(document, XYZ.Zero);
        first.ChangeTypeId(cameraType.Id);
        first.AddParameter("Range", StorageType.Double, 10.0);
        first.AddParameter("Unset", StorageType.None, null);
        Camera(document, XYZ.Zero).AddParameter("Angle", StorageType.Double, 1.0);
        var wall = document.Add(new FamilyInstance { Category = Category(document, BuiltInCategory.OST_Walls) });
        wall.AddParameter("Wall width", StorageType.Double, 3.0);
        document.Add(new FilledRegionType { Name = "Solid" });
        document.Add(new FilledRegionType { Name = "Crosshatch" });
        document.Add(new FamilySymbol { Name = "Not a fill" });

        // Built-in parameter names start with ELEM_ and are left out of the comparison.
        var names = CameraExtensions.GetParameterNamesForCategory(document, BuiltInCategory.OST_SecurityDevices).Select(n => n.Name).Where(n => !n.StartsWith("ELEM_"));
        var fills = CameraExtensions.GetFilledRegionTypes(document).Select(f => f.Name);

        // The names are sorted. Model comes from the type, and Range appears once though both type
        // and instance have it. Unset, with no storage type, is dropped, and Wall width belongs to
        // another category.
        Assert.Equal(new[] { "Angle", "Model", "Range" }, names);
        // The names are sorted; the FamilySymbol is not a filled region type.
        Assert.Equal(new[] { "Crosshatch", "Solid" }, fills);
        Assert.Empty(CameraExtensions.GetParameterNamesForCategory(null, BuiltInCategory.OST_SecurityDevices));
        Assert.Empty(CameraExtensions.GetFilledRegionTypes(null));
    }

    [Fact]
    public void SettingsViewModel_OffersTheModelsChoices_AndACardFilledFromThemMakesAViewCone()
    {
        AppSettings.SetActiveDocument(null);
        var document = new Document();
        document.Add(new FilledRegionType { Name = "Solid" });
        document.Add(new FilledRegionType { Name = "Crosshatch" });
        var camera = Camera(document, new XYZ(0, 0, 3));
        camera.AddParameter("Range", StorageType.Double, 10.0);
        camera.AddParameter("Angle", StorageType.Double, 1.0);
        var viewModel = new RvCameraPlanner.WPF.ViewModels.CategoryViewModel(document);

        viewModel.AddCardCommand.Execute(null);
        var card = viewModel.SelectedCard;
        Assert.Same(card, viewModel.Settings.CameraConfigCards.Single());
        Assert.Equal(new[] { "Crosshatch", "Solid" }, viewModel.FilledRegionTypes.Select(f => f.Name));
        // The camera has no type here, so only its own parameters appear.
        Assert.Equal(new[] { "Angle", "Range" }, viewModel.ParameterNames.Select(n => n.Name).Where(n => !n.StartsWith("ELEM_")));

        // The category box picks the card's category, and the parameter choices follow it.
        viewModel.CameraCategory = BuiltInCategory.OST_Walls;
        // No element of the walls category exists in this document.
        Assert.Empty(viewModel.ParameterNames);
        viewModel.CameraCategory = BuiltInCategory.OST_SecurityDevices;

        // The grid's Add and delete buttons change the list the grid shows.
        viewModel.AddConfigCommand.Execute(null);
        viewModel.DeleteRegionConfigCommand.Execute(card.RegionConfigs[0]);
        var line = card.RegionConfigs.Single();
        line.FilledRegionTypeName = viewModel.FilledRegionTypes[1].Name;
        line.DistanceFromCamera = 10;
        line.VisionAngleDegrees = 90;

        // Lengths typed in feet are kept in metres.
        viewModel.IsImperial = true;
        viewModel.XRegionOffsetDistance = CameraExtensions.MetersToFeet(1);
        // 3.281 ft typed is stored as 1 m.
        Assert.Equal(1, card.XRegionOffsetDistance, 9);

        double distance = CameraExtensions.MetersToFeet(line.DistanceFromCamera);
        // 10 m ≈ 32.81 ft; the chord again gives a 90° cone.
        var cone = camera.CreateViewCone(distance, 2 * distance * Math.Sin(Math.PI / 4), double.NaN, null, card);
        // Rotation 0 faces +X, so the 1 m offset moves the apex to x ≈ 3.281.
        AssertPoint(CameraExtensions.MetersToFeet(1), 0, 3, cone.MinPoint);
    }
}
