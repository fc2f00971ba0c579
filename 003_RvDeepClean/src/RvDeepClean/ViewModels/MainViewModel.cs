namespace RvDeepClean.ViewModels;

/// <summary>
/// The purge options, each bound to a control of the main window. The progress bar counts every
/// bool property that is on, the sub-options (named with a leading underscore) too. Every option
/// starts off.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class MainViewModel
{
    public bool ClearHiddenWorksets { get; set; }
    public bool CommonCadWorkset { get; set; }
    public bool Delete2dCad { get; set; }
    public bool DeleteCadImports { get; set; }
    public bool DeleteCadLinks { get; set; }
    public bool DeleteDimLocks { get; set; }
    public bool DeleteEmptyTags { get; set; }
    public bool DeleteOrphanDims { get; set; }
    public bool DeleteOrphanTags { get; set; }
    public bool DeletePointClouds { get; set; }
    public bool DeleteRvtLinks { get; set; }
    public bool DeleteSecondaryOptions { get; set; }
    public bool DeleteSheets { get; set; }
    public bool DeleteViews { get; set; }
    public bool EnsureRvtLinkTypeWorkset { get; set; }
    public bool ExplodeArrays { get; set; }
    public bool ExplodeDetailGroups { get; set; }
    public bool ExplodeModelGroups { get; set; }
    public bool GridsToCommonWorkset { get; set; }
    public bool LevelsToCommonWorkset { get; set; }
    public bool LogAllIds { get; set; }
    public bool PinCadFiles { get; set; }
    public bool PinElements { get; set; }
    public bool PinGrids { get; set; }
    public bool PinLevels { get; set; }
    public bool PinPointClouds { get; set; }
    public bool PinRvtLinks { get; set; }
    public bool PinScopeBoxes { get; set; }
    public bool Purge3dViews { get; set; }
    public bool PurgeAreaBoundaries { get; set; }
    public bool PurgeCopiedViews { get; set; }
    public bool PurgeDraftingViews { get; set; }
    public bool PurgeDuplicateElements { get; set; }
    public bool PurgeEmptyDraftingViews { get; set; }
    public bool PurgeFillPatterns { get; set; }
    public bool PurgeHiddenElems { get; set; }
    public bool PurgeInvisibleCad { get; set; }
    public bool PurgeLinePatterns { get; set; }
    public bool PurgeLineStyles { get; set; }
    public bool PurgeModel { get; set; }
    public bool PurgeParameters { get; set; }
    public bool PurgeRoomBoundaries { get; set; }
    public bool PurgeScopeboxes { get; set; }
    public bool PurgeSectionViews { get; set; }
    public bool PurgeSpaceBoundaries { get; set; }
    public bool PurgeUnplacedAreas { get; set; }
    public bool PurgeUnplacedRooms { get; set; }
    public bool PurgeUnplacedSpaces { get; set; }
    public bool PurgeViewFilters { get; set; }
    public bool PurgeViewTemplates { get; set; }
    public bool PurgeWipViews { get; set; }
    public bool SaveFile { get; set; }
    public bool SyncFile { get; set; }

    public bool _SaveAs { get; set; }
    public bool _DismissWarnings { get; set; }
    public bool _DismissErrors { get; set; }
    public bool _AllowDeletion { get; set; }
    public bool _KeepViewsOnSheets { get; set; }
    public bool _KeepSheetsWithViews { get; set; }

    /// <summary>
    /// Past this many errors the purge rolls back every change that raises one.
    /// </summary>
    public int MaxErrorCount { get; set; } = 100;
    public DuplicateElemToKeep DuplicateToKeep { get; set; } = DuplicateElemToKeep.Oldest;
    public RvtLinkWorkset RvtLinkWorkset { get; set; } = RvtLinkWorkset.NoChange;
    public RvtRefType RvtLinkType { get; set; } = RvtRefType.NoChange;
    /// <summary>
    /// The workset grids and levels are moved to; Revit names it so in a new workshared model.
    /// </summary>
    public string GridWorksetName { get; set; } = "Shared Levels and Grids";
    /// <summary>
    /// The name, without folder or extension, that Save As gives the purged model.
    /// </summary>
    public string NewFileName { get; set; }
    /// <summary>
    /// Names of the views and sheets to keep, one a line.
    /// </summary>
    public string ViewNamesToKeep { get; set; }
}
