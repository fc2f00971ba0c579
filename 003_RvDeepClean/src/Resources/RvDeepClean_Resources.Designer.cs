namespace RvDeepClean
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of RvDeepClean_Resources.resx, read in the culture of the current UI.
    /// </summary>
    internal static class RvDeepClean_Resources
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("RvDeepClean.RvDeepClean_Resources", typeof(RvDeepClean_Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string Str_AdditionalCleaning => ResourceManager.GetString(nameof(Str_AdditionalCleaning), Culture);
        internal static string Str_AdditionalUnusedElements => ResourceManager.GetString(nameof(Str_AdditionalUnusedElements), Culture);
        internal static string Str_And => ResourceManager.GetString(nameof(Str_And), Culture);
        internal static string Str_AreaBoundaries => ResourceManager.GetString(nameof(Str_AreaBoundaries), Culture);
        internal static string Str_CadLinksWorkset => ResourceManager.GetString(nameof(Str_CadLinksWorkset), Culture);
        internal static string Str_Checking2dCadImports => ResourceManager.GetString(nameof(Str_Checking2dCadImports), Culture);
        internal static string Str_CheckingAreas => ResourceManager.GetString(nameof(Str_CheckingAreas), Culture);
        internal static string Str_CheckingCadImports => ResourceManager.GetString(nameof(Str_CheckingCadImports), Culture);
        internal static string Str_CheckingEmptyTags => ResourceManager.GetString(nameof(Str_CheckingEmptyTags), Culture);
        internal static string Str_CheckingFillPatterns => ResourceManager.GetString(nameof(Str_CheckingFillPatterns), Culture);
        internal static string Str_CheckingForDimEqLocks => ResourceManager.GetString(nameof(Str_CheckingForDimEqLocks), Culture);
        internal static string Str_CheckingForHiddenCadObjects => ResourceManager.GetString(nameof(Str_CheckingForHiddenCadObjects), Culture);
        internal static string Str_CheckingForIdenticalElements => ResourceManager.GetString(nameof(Str_CheckingForIdenticalElements), Culture);
        internal static string Str_CheckingForUnusedParameters => ResourceManager.GetString(nameof(Str_CheckingForUnusedParameters), Culture);
        internal static string Str_CheckingForUnusedScopeboxes => ResourceManager.GetString(nameof(Str_CheckingForUnusedScopeboxes), Culture);
        internal static string Str_CheckingHiddenBit => ResourceManager.GetString(nameof(Str_CheckingHiddenBit), Culture);
        internal static string Str_CheckingHiddenWorksets => ResourceManager.GetString(nameof(Str_CheckingHiddenWorksets), Culture);
        internal static string Str_CheckingLinePatterns => ResourceManager.GetString(nameof(Str_CheckingLinePatterns), Culture);
        internal static string Str_CheckingLineStyles => ResourceManager.GetString(nameof(Str_CheckingLineStyles), Culture);
        internal static string Str_CheckingOrphanedDims => ResourceManager.GetString(nameof(Str_CheckingOrphanedDims), Culture);
        internal static string Str_CheckingOrphanedTags => ResourceManager.GetString(nameof(Str_CheckingOrphanedTags), Culture);
        internal static string Str_CheckingPointClouds => ResourceManager.GetString(nameof(Str_CheckingPointClouds), Culture);
        internal static string Str_CheckingRevitLinks => ResourceManager.GetString(nameof(Str_CheckingRevitLinks), Culture);
        internal static string Str_CheckingRooms => ResourceManager.GetString(nameof(Str_CheckingRooms), Culture);
        internal static string Str_CheckingSpaces => ResourceManager.GetString(nameof(Str_CheckingSpaces), Culture);
        internal static string Str_CheckingViewFilters => ResourceManager.GetString(nameof(Str_CheckingViewFilters), Culture);
        internal static string Str_CheckingViewTemplates => ResourceManager.GetString(nameof(Str_CheckingViewTemplates), Culture);
        internal static string Str_CheckingforUnusedDesignOptions => ResourceManager.GetString(nameof(Str_CheckingforUnusedDesignOptions), Culture);
        internal static string Str_CompositeCopy => ResourceManager.GetString(nameof(Str_CompositeCopy), Culture);
        internal static string Str_CreateNonGraphicalModelLine => ResourceManager.GetString(nameof(Str_CreateNonGraphicalModelLine), Culture);
        internal static string Str_Deleted => ResourceManager.GetString(nameof(Str_Deleted), Culture);
        internal static string Str_Deleting => ResourceManager.GetString(nameof(Str_Deleting), Culture);
        internal static string Str_DetailGroups => ResourceManager.GetString(nameof(Str_DetailGroups), Culture);
        internal static string Str_Exploded => ResourceManager.GetString(nameof(Str_Exploded), Culture);
        internal static string Str_Exploding => ResourceManager.GetString(nameof(Str_Exploding), Culture);
        internal static string Str_ExplodingArrays => ResourceManager.GetString(nameof(Str_ExplodingArrays), Culture);
        internal static string Str_FamilyDocument => ResourceManager.GetString(nameof(Str_FamilyDocument), Culture);
        internal static string Str_GUID_WarningNestDup => ResourceManager.GetString(nameof(Str_GUID_WarningNestDup), Culture);
        internal static string Str_GlobalParamMaterient => ResourceManager.GetString(nameof(Str_GlobalParamMaterient), Culture);
        internal static string Str_LinksAndImports => ResourceManager.GetString(nameof(Str_LinksAndImports), Culture);
        internal static string Str_MarkingArrays => ResourceManager.GetString(nameof(Str_MarkingArrays), Culture);
        internal static string Str_MarkingViews => ResourceManager.GetString(nameof(Str_MarkingViews), Culture);
        internal static string Str_MaterialsAndAssets => ResourceManager.GetString(nameof(Str_MaterialsAndAssets), Culture);
        internal static string Str_ModelGroups => ResourceManager.GetString(nameof(Str_ModelGroups), Culture);
        internal static string Str_MovedToWorkset => ResourceManager.GetString(nameof(Str_MovedToWorkset), Culture);
        internal static string Str_MovingCadLinks => ResourceManager.GetString(nameof(Str_MovingCadLinks), Culture);
        internal static string Str_MovingLevels => ResourceManager.GetString(nameof(Str_MovingLevels), Culture);
        internal static string Str_MovingToWorksets => ResourceManager.GetString(nameof(Str_MovingToWorksets), Culture);
        internal static string Str_NotDeleted => ResourceManager.GetString(nameof(Str_NotDeleted), Culture);
        internal static string Str_Or => ResourceManager.GetString(nameof(Str_Or), Culture);
        internal static string Str_Overlapping => ResourceManager.GetString(nameof(Str_Overlapping), Culture);
        internal static string Str_PathSetTo => ResourceManager.GetString(nameof(Str_PathSetTo), Culture);
        internal static string Str_Pinned => ResourceManager.GetString(nameof(Str_Pinned), Culture);
        internal static string Str_Pinning => ResourceManager.GetString(nameof(Str_Pinning), Culture);
        internal static string Str_PinningElements => ResourceManager.GetString(nameof(Str_PinningElements), Culture);
        internal static string Str_PurgableData => ResourceManager.GetString(nameof(Str_PurgableData), Culture);
        internal static string Str_Purge => ResourceManager.GetString(nameof(Str_Purge), Culture);
        internal static string Str_RemoveArray => ResourceManager.GetString(nameof(Str_RemoveArray), Culture);
        internal static string Str_RemoveGroup => ResourceManager.GetString(nameof(Str_RemoveGroup), Culture);
        internal static string Str_RolledBack => ResourceManager.GetString(nameof(Str_RolledBack), Culture);
        internal static string Str_RoomBoundaries => ResourceManager.GetString(nameof(Str_RoomBoundaries), Culture);
        internal static string Str_RvDeepCleanFinished => ResourceManager.GetString(nameof(Str_RvDeepCleanFinished), Culture);
        internal static string Str_RvtLinksWorkset => ResourceManager.GetString(nameof(Str_RvtLinksWorkset), Culture);
        internal static string Str_SavingFile => ResourceManager.GetString(nameof(Str_SavingFile), Culture);
        internal static string Str_SettingCadTypeWorksets => ResourceManager.GetString(nameof(Str_SettingCadTypeWorksets), Culture);
        internal static string Str_SettingLinkPaths => ResourceManager.GetString(nameof(Str_SettingLinkPaths), Culture);
        internal static string Str_SettingMasterViewTemplate => ResourceManager.GetString(nameof(Str_SettingMasterViewTemplate), Culture);
        internal static string Str_SettingRvtLinkTypeWorksets => ResourceManager.GetString(nameof(Str_SettingRvtLinkTypeWorksets), Culture);
        internal static string Str_SkippedHiddenElements => ResourceManager.GetString(nameof(Str_SkippedHiddenElements), Culture);
        internal static string Str_SpaceBoundaries => ResourceManager.GetString(nameof(Str_SpaceBoundaries), Culture);
        internal static string Str_SyncingToCentral => ResourceManager.GetString(nameof(Str_SyncingToCentral), Culture);
        internal static string Str_UnableToExplodeArrays => ResourceManager.GetString(nameof(Str_UnableToExplodeArrays), Culture);
        internal static string Str_UnableToExplodeCategory => ResourceManager.GetString(nameof(Str_UnableToExplodeCategory), Culture);
        internal static string Str_UngroupingMembersOfGroupId => ResourceManager.GetString(nameof(Str_UngroupingMembersOfGroupId), Culture);
        internal static string Str_ViewNotFound => ResourceManager.GetString(nameof(Str_ViewNotFound), Culture);
        internal static string Str_ViewsAndSheets => ResourceManager.GetString(nameof(Str_ViewsAndSheets), Culture);
        internal static string Str_forLinework => ResourceManager.GetString(nameof(Str_forLinework), Culture);
        internal static string Str_regExArray => ResourceManager.GetString(nameof(Str_regExArray), Culture);
        internal static string Str_regExContainsCopy => ResourceManager.GetString(nameof(Str_regExContainsCopy), Culture);
        internal static string Str_regExDuplicate => ResourceManager.GetString(nameof(Str_regExDuplicate), Culture);
        internal static string Str_regExEndsOneDigit => ResourceManager.GetString(nameof(Str_regExEndsOneDigit), Culture);
        internal static string Str_regExEndsParenNum => ResourceManager.GetString(nameof(Str_regExEndsParenNum), Culture);
        internal static string Str_regExExactlyCopy => ResourceManager.GetString(nameof(Str_regExExactlyCopy), Culture);
    }
}
