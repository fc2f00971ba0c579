/*
 * Runs a multi-step cleanup of a Revit document, with each step switched by options on the main
 * view model. RunPurge attaches failure and dialog handlers and starts a progress window on its
 * own STA thread. PrepareRun then counts progress steps, builds the sync and relinquish options
 * and clears the results, before PurgeDocument walks the steps in a fixed order. Most steps are
 * finders that return element ids; these are pooled into buckets and turned into ResultItem rows
 * through BuildResultItems or LogResults. Other steps change the model in their own transactions:
 * exploding groups, moving elements to worksets, pinning, saving and syncing. State is shared
 * through static fields, and CheckCancelled runs between steps to end a run early.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using StringTable = App.Strings.StringTable;
using ExportModels;
using RevitExport;
using RvDeepClean;
using RvDeepClean.ViewModels;
using GardaTra;
using GardaTra.DataModels;
using GardaTra.Services.RevitFailures;
using GeometryFactories;
using LicenseWindows;
using RvDeepClean.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace DeepCleanCore
{
   internal partial class PurgeRunner
   {
      /// <summary>
      /// Answers Revit task dialogs whose message contains the phrase "created will be deleted"
      /// with OK, so that prompt does not wait for a click during the run. Every other task dialog,
      /// and any dialog that is not a task dialog, is left untouched. RunPurge attaches this
      /// handler before the steps and detaches it in its finally block.
      /// </summary>
      public static void OnDialogBoxShowing( object sender, DialogBoxShowingEventArgs e )
      {
         TaskDialogShowingEventArgs td = e as TaskDialogShowingEventArgs;
         if( td != null )
         {
            if( td.Message.Contains( "created will be deleted" ) )
            {
               td.OverrideResult( (int)TaskDialogResult.Ok );
            }
         }
      }

      /// <summary>
      /// Set by RunPurge from the app's main view model. The finders read options such as
      /// DuplicateToKeep, ViewNamesToKeep, GridWorksetName and LogAllIds from it instead of taking
      /// them as arguments.
      /// </summary>
      public static MainViewModel ActiveViewModel;
      /// <summary>
      /// Created anew for each run in RunPurge and hooked to the application's FailuresProcessing
      /// event. The code here also sends its own notices through its Error method: with true where
      /// a step could not do its work, and with false for the cancel and finish notices and the
      /// LogAllIds messages.
      /// </summary>
      public static FailureHandler FailureTracker;
      /// <summary>
      /// Lets RunPurge block until the progress window thread has shown its window; ProgWindow sets
      /// it once, right after Show.
      /// </summary>
      public static EventWaitHandle WorkerDoneSignal;

      /// <summary>
      /// progTotal is the number of steps the progress bar expects, counted in PrepareRun.
      /// progCount is the running sum of the increments passed to ReportProgress.
      /// </summary>
      private static int progTotal;
      private static int progCount;
      /// <summary>
      /// The two central options are built in PrepareRun only when SyncFile is on, and
      /// PurgeDocument syncs under that same flag. relinquishOptions is built on every run and is
      /// used after a sync and after a save as central.
      /// </summary>
      private static TransactWithCentralOptions transWithCentralOptions;
      private static SynchronizeWithCentralOptions syncWithCentralOptions;
      private static RelinquishOptions relinquishOptions;
      /// <summary>
      /// Set to the finish boundary location in PrepareRun; PhBoundaryIds reads room, area and
      /// space boundaries with it.
      /// </summary>
      private static SpatialElementBoundaryOptions boundarySegmentOptions;

      /// <summary>
      /// Integer ids filled by CollectAssetIdsInUse and read by PurgeUnusedMaterialsAndAssets.
      /// Because they are static, they hold the last collection until the next call clears them.
      /// </summary>
      private static List<int> materialsInUse = new List<int>();
      private static List<int> materialAssetsInUse = new List<int>();
      private static List<int> structuralAssetsInUse = new List<int>();
      private static List<int> thermalAssetsInUse = new List<int>();

      /// <summary>
      /// Set by RunPurge and passed by PrepareRun to PurgeDocument as the document to clean.
      /// </summary>
      public static Document ActiveDocument = null;
      private static string docPath = Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments );
      private static string logPath = Path.Combine( docPath, "RvDeepClean_Debug.csv" );
      /// <summary>
      /// Cleared at the start of PrepareRun, appended to by the steps in PurgeDocument, and handed
      /// to the result window by RunPurge. Several methods declare a local list with the same name,
      /// and that local list shadows this field inside them.
      /// </summary>
      private static List<ResultItem> results = new List<ResultItem>();

      /// <summary>
      /// View types that FindInvisibleCadImports tests with the crop-box check in
      /// IsImportHiddenInView. Imports owned by views of any other type are judged by their hidden
      /// state and category visibility alone.
      /// </summary>
      private static List<ViewType> cropActiveViewFilter = new List<ViewType>
        {
            ViewType.AreaPlan,
            ViewType.CeilingPlan,
            ViewType.Detail,
            ViewType.Elevation,
            ViewType.EngineeringPlan,
            ViewType.FloorPlan,
            ViewType.Section,
            ViewType.ThreeD
        };

      /// <summary>
      /// GetEmptyTags exports and tests only tags whose owner view has one of these types.
      /// </summary>
      private static List<ViewType> tagViewTypes = new List<ViewType>
        {
            ViewType.Detail,
            ViewType.Section,
            ViewType.AreaPlan,
            ViewType.Elevation,
            ViewType.FloorPlan,
            ViewType.CeilingPlan,
            ViewType.EngineeringPlan,
        };

      /// <summary>
      /// Browser, internal, report and schedule views. They are skipped when collecting overrides,
      /// when collecting filters and templates, and when searching for hidden elements.
      /// </summary>
      private static List<ViewType> ignoredViewTypes = new List<ViewType>
        {
            ViewType.ProjectBrowser,
            ViewType.SystemBrowser,
            ViewType.Internal,
            ViewType.Undefined,
            ViewType.ColumnSchedule,
            ViewType.CostReport,
            ViewType.LoadsReport,
            ViewType.PanelSchedule,
            ViewType.PresureLossReport,
            ViewType.Report,
            ViewType.Schedule
        };

      /// <summary>
      /// FindHiddenElements leaves out elements whose category has one of these types.
      /// </summary>
      private static List<CategoryType> ignoredCategoryTypes = new List<CategoryType>
        {
            CategoryType.Invalid,
            CategoryType.Internal,
            CategoryType.AnalyticalModel,
        };

      /// <summary>
      /// The two graphics style types whose line pattern GetSubCatElements reads from each category
      /// and subcategory.
      /// </summary>
      private static List<GraphicsStyleType> curveElementLineStyles = new List<GraphicsStyleType>
        {
            GraphicsStyleType.Projection,
            GraphicsStyleType.Cut,
        };

      /// <summary>
      /// Default geometry options that BoundaryLinesNotPartOfElement uses to read the curves of
      /// separation lines.
      /// </summary>
      private static Autodesk.Revit.DB.Options viewGeometryOptions = new();


      /// <summary>
      /// This is the entry point for one run, and the order matters. The handlers are attached
      /// before any work, so failures and the delete prompt raised during the steps are caught. The
      /// progress window must be showing before PrepareRun calls ReportProgress, which is why the
      /// method waits on the signal. After the steps, failures are logged and the results are
      /// shown.
      /// </summary>
      public static void RunPurge( Document doc, Autodesk.Revit.ApplicationServices.Application app, UIApplication uiApp )
      {
         ActiveDocument = doc;
         ActiveViewModel = RvDeepClean.App.Data.MainVM;

         FailureTracker = new FailureHandler( ActiveViewModel._DismissWarnings, ActiveViewModel._DismissErrors, ActiveViewModel.MaxErrorCount, ActiveViewModel._AllowDeletion );
         app.FailuresProcessing += FailureTracker.OnFailureProcessing;

         RvDeepClean.App.Context.UiApplication.DialogBoxShowing += OnDialogBoxShowing;

         // WPF windows need an STA thread. This thread gets its own dispatcher because the calling
         // thread stays busy running the purge. IsBackground lets the process end without waiting
         // for it. The Revit main window handle travels as the thread argument, and WaitOne
         // returns once ProgWindow has shown the window.
         using( var signal = new AutoResetEvent( false ) )
         {
            WorkerDoneSignal = signal;
            var thread = new Thread( new ParameterizedThreadStart( ProgWindow ) );
            thread.SetApartmentState( ApartmentState.STA );
            thread.IsBackground = true;
            thread.Start( RvDeepClean.App.Context.UiApplication.MainWindowHandle );

            WorkerDoneSignal.WaitOne();
         }

         // Set to Running before the steps. CheckCancelled switches it to Stopped, and the end of
         // PurgeDocument switches it to Finished.
         RvDeepClean.App.Context.CurrentProcessState = ProgressState.Running;
         try
         {
            PrepareRun();
         }
         finally
         {
            // Both handlers are detached even when PrepareRun throws.
            app.FailuresProcessing -= FailureTracker.OnFailureProcessing;
            RvDeepClean.App.Context.UiApplication.DialogBoxShowing -= OnDialogBoxShowing;
         }

         // Failures are written out when the tracker recorded one, or when LogAllIds asks for
         // every id.
         if( FailureTracker.IsFail || ActiveViewModel.LogAllIds )
         {
            FailureTracker.LogFailures();
         }

         // The results go to the app context, and the window receives them sorted by category
         // ascending.
         RvDeepClean.App.Context.Results = results;
         var resSortDesc = new List<SortDescription>()
            {
                new SortDescription(ResultItem.ResultItemPropNames.Category, ListSortDirection.Ascending)
            };
         // With no results, the title states that nothing matched the criteria instead of naming
         // the results.
         var winTitle = results.Any() ? nameof( RvDeepClean ) + " Results" : nameof( RvDeepClean ) + " was not able to find items with the given criteria.";
         RvDeepClean.App.Context.ShowWindow( new ResultWindow( RvDeepClean.App.Context, resSortDesc, winTitle ), true );
      }

      // Function to initialize the ProgWindow Class and show
      private static void ProgWindow( object ownerHandle )
      {
         // Runs on the progress thread. Installing a dispatcher synchronization context lets code
         // on this thread post work to this thread's own dispatcher.
         SynchronizationContext.SetSynchronizationContext( new DispatcherSynchronizationContext( Dispatcher.CurrentDispatcher ) );
         RvDeepClean.App.Context.CreateUpdateOrShowReportWindow( null, null );

         // Closing the window queues a dispatcher shutdown. That ends Dispatcher.Run below and
         // lets the thread finish.
         PluginContext.ProgressWindow.Closed += ( sender, args ) => Dispatcher.CurrentDispatcher.BeginInvokeShutdown( DispatcherPriority.Background );

         // Setting Owner to the Revit main window handle makes the progress window an owned window
         // of Revit's window, so it stays above it.
         var helper = new WindowInteropHelper( PluginContext.ProgressWindow ) { Owner = (IntPtr)ownerHandle };
         PluginContext.ProgressWindow.Show();
         // The signal is set only after Show, so RunPurge cannot start reporting progress into a
         // window that is not yet visible.
         WorkerDoneSignal.Set();

         // Blocks this thread while it pumps window messages, until the shutdown queued by the
         // Closed handler.
         Dispatcher.Run();
      }

      // Function that controls the step count
      public static void ReportProgress( string status, int increment = 1 )
      {
         // Adds increment to the running count and shows status, with the count measured against
         // progTotal. Most steps call this once with the default of 1. FindUnusedViewsByName
         // passes the number of checked view-name options, and LogMessage passes 0 so a message
         // appears without moving the bar. Example: with three steps done, FindUnusedViewsByName
         // with two options checked moves the count from 3 to 5.
         progCount += increment;
         PluginContext.ProgressWindow.Progress( status, progCount, status, progTotal );
      }

      // Function that determines the total number of functions based on the checkboxes
      public static void PrepareRun()
      {
         // Progress steps are counted by reflection. Every property of the main view model whose
         // value is a boxed true bool adds one step, except names that start with
         // ClearAllHiddenElements. A false bool and any property of another type add nothing. Any
         // true bool property counts, whatever it controls.
         progTotal = 0;
         progCount = 0;
         object pvm = RvDeepClean.App.Data.MainVM;
         foreach( var prop in pvm.GetType().GetProperties() )
         {
            bool? isChecked = prop.GetValue( pvm ) as bool?;
            if( isChecked == true )
            {
               if( !prop.Name.StartsWith( "ClearAllHiddenElements" ) )
               {
                  progTotal++;
               }
            }
         }

         // Boundaries are read at the finish location when PhBoundaryIds collects room, area and
         // space boundaries.
         boundarySegmentOptions = new SpatialElementBoundaryOptions();
         boundarySegmentOptions.SpatialElementBoundaryLocation = SpatialElementBoundaryLocation.Finish;

         // The central options are built only for syncing. PurgeDocument syncs only when this flag
         // is set, the document is workshared and the document is not detached.
         if( ActiveViewModel.SyncFile )
         {
            transWithCentralOptions = new TransactWithCentralOptions();
            syncWithCentralOptions = new SynchronizeWithCentralOptions()
            {
               Compact = true
            };
            // The relinquish settings of the sync options are set to null here; relinquishing
            // happens in a separate RelinquishOwnership call after the sync.
            syncWithCentralOptions.SetRelinquishOptions( null );
         }
         // RelinquishOptions(true), with every kind flag set, gives up checked-out elements and
         // family, user and view worksets.
         relinquishOptions = new RelinquishOptions( true )
         {
            CheckedOutElements = true,
            FamilyWorksets = true,
            UserWorksets = true,
            ViewWorksets = true
         };

         // Because the list is static, clearing it here starts each run from an empty list before
         // any step appends to it.
         results.Clear();
         PurgeDocument( ActiveViewModel, ActiveDocument );
      }

      // Function That determines if the process is still running
      public static bool CheckCancelled()
      {
         // Calls PurgeHelpers.DoEvents before polling the window. On a cancel request it marks the
         // state Stopped, puts the window into stop mode and logs the cancel. PurgeDocument
         // returns at its next check, so later steps, saving, syncing and the Finished state are
         // all skipped.
         PurgeHelpers.DoEvents();
         if( PluginContext.ProgressWindow.IsCancelRequested() )
         {
            RvDeepClean.App.Context.CurrentProcessState = ProgressState.Stopped;
            PluginContext.ProgressWindow.StopMode();
            FailureTracker.Error( "Process Canceled", null, false );
            return true;
         }
         return false;
      }

      // Function that deletes unused elements from the given file
      public static void PurgeDocument( MainViewModel mainVM, Document doc )
      {
         // Steps run in a fixed order, and each one is followed by CheckCancelled. Finders that
         // return ids are pooled into four buckets: views and sheets, links and imports,
         // additional cleaning, and other unused elements. Each bucket becomes one
         // BuildResultItems call under a shared category. Steps that change the model themselves
         // return ResultItem lists that are appended directly. Sheets come first through
         // FindUnusedSheets, which logs its own results.
         if( mainVM.DeleteSheets )
            results.AddRange( FindUnusedSheets( mainVM, doc ) );
         if( CheckCancelled() )
            return;

         List<List<ElementId>> toDeleteIdGroups = new List<List<ElementId>>();

         if( mainVM.DeleteViews )
            toDeleteIdGroups.Add( FindUnusedViews( mainVM, doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeEmptyDraftingViews )
            toDeleteIdGroups.Add( FindEmptyDraftingViews( doc ) );
         if( CheckCancelled() )
            return;

         // Each true entry stands for one checked view-name option. The count decides whether
         // FindUnusedViewsByName runs, and it is also that method's progress increment.
         List<bool> purgeViewList = new List<bool>()
            {
                mainVM.PurgeWipViews,
                mainVM.PurgeCopiedViews,
                mainVM.Purge3dViews,
                mainVM.PurgeDraftingViews,
                mainVM.PurgeSectionViews
            };
         int purgeViewTypesCount = purgeViewList.Select( x => x ).Where( x => x ).Count();

         if( purgeViewTypesCount > 0 )
         {
            toDeleteIdGroups.Add( FindUnusedViewsByName( doc, mainVM, purgeViewTypesCount ) );
         }

         if( CheckCancelled() )
            return;

         // A bucket is logged when at least one of its finders ran, even if every list it returned
         // is empty. All of its lists are flattened into one id list.
         if( toDeleteIdGroups.Count > 0 )
            results.AddRange( BuildResultItems( doc, toDeleteIdGroups.SelectMany( x => x ).ToList(), RvDeepClean_Resources.Str_ViewsAndSheets, mainVM ) );
         if( CheckCancelled() )
            return;

         // Exploding arrays and groups commits its own transactions before the link and cleanup
         // finders run, so those finders see the former members as loose elements.
         if( mainVM.ExplodeArrays )
            results.AddRange( UngroupMatchingGroups( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.ExplodeModelGroups )
            results.AddRange( ExplodeDetailGroups( doc, BuiltInCategory.OST_IOSModelGroups, RvDeepClean_Resources.Str_ModelGroups ) );
         if( CheckCancelled() )
            return;

         if( mainVM.ExplodeDetailGroups )
            results.AddRange( ExplodeDetailGroups( doc, BuiltInCategory.OST_IOSDetailGroups, RvDeepClean_Resources.Str_DetailGroups ) );
         if( CheckCancelled() )
            return;

         // This bucket pools view-specific imports, unused link types, linked and imported CAD
         // types, point clouds and invisible CAD imports under one category.
         List<List<ElementId>> toPurgeIdGroups = new List<List<ElementId>>();
         if( mainVM.Delete2dCad )
            toPurgeIdGroups.Add( FindViewSpecificImports( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.DeleteRvtLinks )
            toPurgeIdGroups.Add( FindUnusedRevitLinks( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.DeleteCadLinks )
            toPurgeIdGroups.Add( FindLinkedCadImports( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.DeleteCadImports )
            toPurgeIdGroups.Add( GetCadImports( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.DeletePointClouds )
            toPurgeIdGroups.Add( FindPointClouds( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeInvisibleCad )
            toPurgeIdGroups.Add( FindInvisibleCadImports( doc ) );
         if( CheckCancelled() )
            return;

         if( toPurgeIdGroups.Count > 0 )
            results.AddRange( BuildResultItems( doc, toPurgeIdGroups.SelectMany( x => x ).ToList(), RvDeepClean_Resources.Str_LinksAndImports, mainVM ) );
         if( CheckCancelled() )
            return;

         // This bucket pools unplaced rooms, areas and spaces, stray boundary lines, hidden
         // elements, secondary design options, unused scope boxes, hidden workset elements,
         // duplicates and unused templates and filters.
         List<List<ElementId>> additionalPurgeIdGroups = new List<List<ElementId>>();

         if( mainVM.PurgeUnplacedRooms )
            additionalPurgeIdGroups.Add( FindUnplacedRooms( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeUnplacedAreas )
            additionalPurgeIdGroups.Add( FindUnplacedAreas( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeUnplacedSpaces )
            additionalPurgeIdGroups.Add( GetUnplacedSpaces( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeRoomBoundaries )
         {
            additionalPurgeIdGroups.Add( BoundaryLinesNotPartOfElement(
               doc, BuiltInCategory.OST_Rooms, BuiltInCategory.OST_RoomSeparationLines, RvDeepClean_Resources.Str_RoomBoundaries ) );
         }
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeAreaBoundaries )
         {
            additionalPurgeIdGroups.Add( BoundaryLinesNotPartOfElement(
               doc, BuiltInCategory.OST_Areas, BuiltInCategory.OST_AreaSchemeLines, RvDeepClean_Resources.Str_AreaBoundaries ) );
         }
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeSpaceBoundaries )
         {
            additionalPurgeIdGroups.Add( BoundaryLinesNotPartOfElement(
               doc, BuiltInCategory.OST_MEPSpaces, BuiltInCategory.OST_MEPSpaceSeparationLines, RvDeepClean_Resources.Str_SpaceBoundaries ) );
         }
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeHiddenElems )
            additionalPurgeIdGroups.Add( FindHiddenElements( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.DeleteSecondaryOptions )
            additionalPurgeIdGroups.Add( FindSecondaryDesignOptions( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeScopeboxes )
            additionalPurgeIdGroups.Add( FindUnusedScopeBoxes( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.ClearHiddenWorksets )
            additionalPurgeIdGroups.Add( FindHiddenWorksetElements( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeDuplicateElements )
            additionalPurgeIdGroups.Add( GetDuplicateElements( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeViewTemplates || mainVM.PurgeViewFilters )
         {
            additionalPurgeIdGroups.Add( FindUnusedViewTemplatesAndFilters( doc, mainVM.PurgeViewTemplates, mainVM.PurgeViewFilters ) );
         }
         if( CheckCancelled() )
            return;

         if( additionalPurgeIdGroups.Count > 0 )
            results.AddRange( BuildResultItems( doc, additionalPurgeIdGroups.SelectMany( x => x ).ToList(), RvDeepClean_Resources.Str_AdditionalCleaning, mainVM ) );

         if( CheckCancelled() )
            return;

         // One option runs two workset steps, and the results of both are appended.
         if( mainVM.CommonCadWorkset )
         {
            results.AddRange( CommonCadWorkset( doc ) );
            results.AddRange( EnsureNativeCadOrCommonWorkset( doc ) );
         }
         if( CheckCancelled() )
            return;

         if( mainVM.EnsureRvtLinkTypeWorkset )
            results.AddRange( EnsureRvtLinkTypeWorkset( doc ) );
         if( CheckCancelled() )
            return;

         // These two calls have no checkbox guard. MoveRevitLinksToWorkset returns no results when
         // its option is NoChange.
         results.AddRange( MoveRevitLinksToWorkset( doc, mainVM.RvtLinkWorkset ) );
         if( CheckCancelled() )
            return;

         results.AddRange( UpdateRvtLinkType( doc, mainVM.RvtLinkType ) );
         if( CheckCancelled() )
            return;

         if( mainVM.LevelsToCommonWorkset )
            results.AddRange( LevelsToCommonWorkset( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.GridsToCommonWorkset )
            results.AddRange( GridsToCommonWorkset( doc ) );
         if( CheckCancelled() )
            return;

         // PurgeModelContent appends to the static results itself and returns nothing.
         if( mainVM.PurgeModel )
            PurgeModelContent( doc, mainVM );
         if( CheckCancelled() )
            return;

         // This bucket pools fill patterns, empty and orphaned tags, orphaned dimensions, line
         // styles, line patterns, dimension locks and parameters.
         List<List<ElementId>> OtherToDeleteIdGroups = new List<List<ElementId>>();

         if( mainVM.PurgeFillPatterns )
            OtherToDeleteIdGroups.Add( GetNonSolidFillPatterns( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.DeleteEmptyTags )
            OtherToDeleteIdGroups.Add( GetEmptyTags( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.DeleteOrphanTags )
            OtherToDeleteIdGroups.Add( GetOrphanTags( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.DeleteOrphanDims )
            OtherToDeleteIdGroups.Add( GetOrphanDims( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeLineStyles )
            OtherToDeleteIdGroups.Add( GetUnusedLineStyles( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeLinePatterns )
            OtherToDeleteIdGroups.Add( GetUnusedLinePatterns( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.DeleteDimLocks )
            OtherToDeleteIdGroups.Add( GetDimEqLocks( doc ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PurgeParameters )
            OtherToDeleteIdGroups.Add( GetUnusedParameters( doc ) );
         if( CheckCancelled() )
            return;

         if( OtherToDeleteIdGroups.Count > 0 )
            results.AddRange( BuildResultItems( doc, OtherToDeleteIdGroups.SelectMany( x => x ).ToList(), RvDeepClean_Resources.Str_AdditionalUnusedElements, mainVM ) );
         if( CheckCancelled() )
            return;

         if( mainVM.PinElements )
            results.AddRange( PinElements( doc, mainVM ) );

         if( CheckCancelled() )
            return;

         // Saving comes after every change step, so the saved file includes them. The sync that
         // follows uses the options built in PrepareRun.
         if( mainVM.SaveFile )
         {
            SaveDocument( doc );
         }
         if( CheckCancelled() )
            return;

         if( doc.IsWorkshared && !doc.IsDetached && mainVM.SyncFile )
         {
            ReportProgress( RvDeepClean_Resources.Str_SyncingToCentral );
            // The sync runs first, and then ownership is relinquished with the options from
            // PrepareRun.
            doc.SynchronizeWithCentral( transWithCentralOptions, syncWithCentralOptions );
            WorksharingUtils.RelinquishOwnership( doc, relinquishOptions, transWithCentralOptions );
         }

         // Reached only when no check reported a cancel. The finished notice goes through the
         // failure tracker, like the other notices.
         PluginContext.ProgressWindow.ClearProgress();
         RvDeepClean.App.Context.CurrentProcessState = ProgressState.Finished;
         FailureTracker.Error( RvDeepClean_Resources.Str_RvDeepCleanFinished, null, false );
      }

      /// <summary>
      /// A bound shared or project parameter counts as unused when no non-type element of a bound
      /// category has a non-blank text or value string, or a valid element id, for it.
      /// </summary>
      private static List<ElementId> GetUnusedParameters( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingForUnusedParameters );
         // Elements are collected once for the whole document, leaving out the invalid id. The
         // same collector is walked again for each binding, so the cost grows with bindings times
         // elements.
         var ignoredIds = new List<ElementId>()
         {
            new ElementId( -1L )
         };
         FilteredElementCollector elemCollector = new FilteredElementCollector( doc ).Excluding( ignoredIds );

         var badDefIds = new List<ElementId>();
         BindingMap bMap = doc.ParameterBindings;
         DefinitionBindingMapIterator iter = bMap.ForwardIterator();
         while( iter.MoveNext() )
         {
            // Only definitions the document owns as InternalDefinition are checked. A binding with
            // an empty category set is skipped, so it is never listed.
            InternalDefinition def = iter.Key as InternalDefinition;
            if( def == null ) { continue; }
            ElementBinding elemBinding = iter.Current as ElementBinding;
            CategorySet catSet = elemBinding.Categories;
            if( catSet.Size == 0 )
            {
               continue;
            }
            var iterCategoryIds = new List<ElementId>();
            foreach( Category cat in catSet )
            {
               iterCategoryIds.Add( cat.Id );
            }

            bool isUsedOutsideFamily = false;

            // The first element of a bound category with a meaningful value marks the parameter as
            // used and stops the scan. An ElementId parameter counts when it holds a valid id.
            // Otherwise the text from AsString, or from AsValueString for numeric values, must be
            // non-blank. Example: a text parameter bound to doors where every door holds "" or
            // spaces is listed; one door holding "A" keeps it.
            foreach( Element elem in elemCollector )
            {
               Category elemCat = elem.Category;
               if( elemCat == null ) { continue; }
               if( !iterCategoryIds.Contains( elemCat.Id ) )
               {
                  continue;
               }
               Parameter param = elem.get_Parameter( def );
               if( param == null ) { continue; }
               if( param.StorageType == StorageType.ElementId ) { if( param.AsElementId() == ElementId.InvalidElementId ) { continue; } isUsedOutsideFamily = true; break; }
               if( param.HasValue == false ) { continue; }
               string paramValue = param.AsString() ?? param.AsValueString();
               if( paramValue == null ) { continue; }
               if( paramValue.Trim().Length == 0 ) { continue; }
               isUsedOutsideFamily = true;
               break;
            }
            if( isUsedOutsideFamily ) { continue; }

            // For an InternalDefinition, def.Id is the id of the parameter element behind the
            // definition, so that element is what gets listed.
            badDefIds.Add( def.Id );
         }
         return badDefIds;
      }

      private static List<ElementId> GetDuplicateElements( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingForIdenticalElements );
         var toDeleteIds = new List<ElementId>();
         // build list of element Ids to be deleted
         foreach( FailureMessage warn in doc.GetWarnings() )
         {
            // A warning is used only when its severity is Warning and its text either contains
            // Str_Overlapping or matches Str_regExDuplicate once lower-cased and trimmed.
            if( warn.GetSeverity() != FailureSeverity.Warning ) { continue; }
            var warnText = warn.GetDescriptionText();
            var isOverlapping = warnText.Contains( RvDeepClean_Resources.Str_Overlapping );
            var isDuplicate = Regex.IsMatch( warnText.ToLower().Trim(), RvDeepClean_Resources.Str_regExDuplicate );
            if( !isOverlapping && !isDuplicate )
            {
               continue;
            }
            // The failing ids are sorted by integer id, and one id per warning is kept: index 0,
            // the lowest, for Oldest, and the highest for any other setting. Example: ids 305, 120
            // and 410 sort to 120, 305, 410; Oldest keeps 120 and lists 305 and 410, while any
            // other setting keeps 410. A warning naming fewer than two elements lists nothing. An
            // element named in several warnings can be listed more than once.
            var failIds = warn.GetFailingElements().OrderBy( x => x.GetIdInt() ).ToList();
            if( failIds.Count < 2 )
            {
               continue;
            }
            int wannaSaveId = ActiveViewModel.DuplicateToKeep == DuplicateElemToKeep.Oldest ? 0 : failIds.Count - 1;
            failIds.RemoveAt( wannaSaveId );
            toDeleteIds.AddRange( failIds );
         }
         return toDeleteIds;
      }

      private static List<ElementId> GetNonSolidFillPatterns( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingFillPatterns );
         // Pattern ids in use are kept as integers in a set, so adding a repeat has no effect.
         var idsInUse = new HashSet<int>();

         // gather a list of all used foreground and background fill patterns
         foreach( Element x in new FilteredElementCollector( doc ).OfClass( typeof( FilledRegionType ) ) )
         {
            FilledRegionType region = (FilledRegionType)x;
            ElementId backId = region.BackgroundPatternId;
            if( backId != null && backId != ElementId.InvalidElementId )
               idsInUse.Add( backId.GetIdInt() );
            ElementId foreId = region.ForegroundPatternId;
            if( foreId != null && foreId != ElementId.InvalidElementId )
               idsInUse.Add( foreId.GetIdInt() );
         }

         // gather a list of all used material cut/surface foreground and background fill patterns
         foreach( Material mat in new FilteredElementCollector( doc )
            .OfClass( typeof( Material ) ) )
         {
            AddMaterialFillPattern( mat.CutBackgroundPatternId, idsInUse );
            AddMaterialFillPattern( mat.CutForegroundPatternId, idsInUse );
            AddMaterialFillPattern( mat.SurfaceBackgroundPatternId, idsInUse );
            AddMaterialFillPattern( mat.SurfaceForegroundPatternId, idsInUse );
         }

         // gather a list of all used view overrides
         AddDocOverrideFillPatterns( doc, idsInUse );

         // now return a list of nonsolid fill pattern id's to remove
         var idsToRemove = new List<ElementId>();
         // A fill pattern is listed only when no region type, material or override uses it, its
         // lower-cased name does not contain Str_forLinework, and it is not a solid fill. Solid
         // fills are therefore never listed.
         foreach( FillPatternElement fpe in new FilteredElementCollector( doc )
             .OfClass( typeof( FillPatternElement ) ) )
         {
            if( idsInUse.Contains( fpe.Id.GetIdInt() ) ) { continue; }
            if( fpe.Name.ToLower().Contains( RvDeepClean_Resources.Str_forLinework ) ) { continue; }

            FillPattern fp = fpe.GetFillPattern();
            if( fp.IsSolidFill ) { continue; }
            idsToRemove.Add( fpe.Id );
         }

         return idsToRemove;
      }

      /// <summary>
      /// Adds a pattern id unless it is null or invalid. It serves as the shared helper for any
      /// pattern id, and the line pattern code passes line pattern ids to it as well.
      /// </summary>
      private static void AddMaterialFillPattern( ElementId fillPatternId, HashSet<int> idsInUse )
      {
         if( fillPatternId != null && fillPatternId != ElementId.InvalidElementId )
         {
            idsInUse.Add( fillPatternId.GetIdInt() );
         }
      }

      /// <summary>
      /// Adds the patterns used by overrides in every non-type view, except ignored types, views of
      /// family documents and views that refuse graphics overrides. For each view it reads category
      /// overrides, recursing into subcategories, for categories that allow visibility control. It
      /// then reads filter overrides and, outside templates, the override of each non-type element
      /// the view collects.
      /// </summary>
      private static void AddDocOverrideFillPatterns( Document doc, HashSet<int> idsInUse )
      {
         List<Element> views = new FilteredElementCollector( doc ).OfClass( typeof( View ) )
               .WhereElementIsNotElementType().ToList();
         foreach( View view in views )
         {
            if( ignoredViewTypes.Contains( view.ViewType ) ) { continue; }
            if( Equals( view.Document, null ) || view.Document.IsFamilyDocument ) { continue; }
            if( !view.AreGraphicsOverridesAllowed() ) { continue; }

            foreach( Category cat in doc.Settings.Categories )
            {
               if( cat.get_AllowsVisibilityControl( view ) )
               {
                  AddCategoryOverrideFillPatterns( cat, view, idsInUse );
               }
            }

            // Any exception while reading filter overrides is dropped, so that view simply
            // contributes no filter patterns.
            try
            {
               foreach( ElementId filterId in view.GetFilters() )
               {
                  OverrideGraphicSettings filterOs = view.GetFilterOverrides( filterId );
                  AddOverrideSettingsFillPatterns( filterOs, idsInUse );
               }
            }
            catch( Exception ) { }

            if( !view.IsTemplate )
            {
               try
               {
                  // This costs one override read per element per view, which is the slowest part
                  // of the fill pattern check. An exception here drops the remaining elements of
                  // this view only.
                  var eleIds = new FilteredElementCollector( doc, view.Id )
                     .WhereElementIsNotElementType().ToList();
                  foreach( Element viewElem in eleIds )
                  {
                     OverrideGraphicSettings eleOs = view.GetElementOverrides( viewElem.Id );
                     AddOverrideSettingsFillPatterns( eleOs, idsInUse );
                  }
               }
               catch( Exception ) { }
            }
         }
      }

      /// <summary>
      /// Reads the four pattern ids of one override: cut and surface, each with a foreground and a
      /// background.
      /// </summary>
      private static void AddOverrideSettingsFillPatterns( OverrideGraphicSettings ogs, HashSet<int> idsInUse )
      {
         AddMaterialFillPattern( ogs.CutBackgroundPatternId, idsInUse );
         AddMaterialFillPattern( ogs.CutForegroundPatternId, idsInUse );
         AddMaterialFillPattern( ogs.SurfaceBackgroundPatternId, idsInUse );
         AddMaterialFillPattern( ogs.SurfaceForegroundPatternId, idsInUse );
      }

      /// <summary>
      /// Walks the category and its subcategories depth first, reading each override in the same
      /// view.
      /// </summary>
      private static void AddCategoryOverrideFillPatterns( Category cat, View view, HashSet<int> idsInUse )
      {
         OverrideGraphicSettings ogs = view.GetCategoryOverrides( cat.Id );
         AddOverrideSettingsFillPatterns( ogs, idsInUse );
         foreach( Category subcat in cat.SubCategories )
         {
            AddCategoryOverrideFillPatterns( subcat, view, idsInUse );
         }
      }

      private static List<ElementId> GetUnusedLinePatterns( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingLinePatterns );
         // Usage comes from three sources: the cut and projection patterns of every category and
         // subcategory, any ElementId parameter of a type element that points to a
         // LinePatternElement, and the overrides in views.
         var patternIdsInUse = new HashSet<int>();

         // gather a list of all used category styles throughout the model
         Autodesk.Revit.DB.Categories docCategories = doc.Settings.Categories;
         foreach( Category cat in docCategories )
         {
            GetSubCatElements( cat, patternIdsInUse );
         }

         // gather a list of all used linepatterns contained in line paramers
         foreach( Element type in new FilteredElementCollector( doc ).WhereElementIsElementType() )
         {
            foreach( Parameter param in type.Parameters )
            {
               if( param.StorageType != StorageType.ElementId ) { continue; }
               ElementId patId = param.AsElementId();
               if( patId == null || patId == ElementId.InvalidElementId ) { continue; }
               Element patElem = doc.GetElement( patId );
               if( patElem == null ) { continue; }
               // The exact runtime type is compared, so only LinePatternElement itself counts and
               // a derived class would not.
               if( patElem.GetType() != typeof( LinePatternElement ) ) { continue; }
               patternIdsInUse.Add( patId.GetIdInt() );
            }
         }

         // gather a list of all used view overrides
         AddDocOverridesElements( doc, patternIdsInUse );

         // now return a list of all linepatterns NOT in patternIdsInUse
         var idsToRemove = new List<ElementId>();
         // Every line pattern element missing from the set is listed; there is no name or solid
         // exception, unlike the fill pattern check.
         foreach( ElementId lpId in new FilteredElementCollector( doc ).OfClass( typeof( LinePatternElement ) ).ToElementIds() )
         {
            if( patternIdsInUse.Contains( lpId.GetIdInt() ) ) { continue; }

            idsToRemove.Add( lpId );
         }
         return idsToRemove;
      }

      /// <summary>
      /// Adds the projection and cut line patterns of the category, skipping null and invalid ids,
      /// then recurses into each subcategory.
      /// </summary>
      private static void GetSubCatElements( Category cat, HashSet<int> patternIdsInUse )
      {
         foreach( GraphicsStyleType gs in curveElementLineStyles )
         {
            ElementId patId = cat.GetLinePatternId( gs );
            if( patId != null && patId != ElementId.InvalidElementId )
            {
               patternIdsInUse.Add( patId.GetIdInt() );
            }
         }
         foreach( Category scat in cat.SubCategories )
         {
            GetSubCatElements( scat, patternIdsInUse );
         }
      }

      /// <summary>
      /// Follows the same view walk and the same skips as AddDocOverrideFillPatterns. Each override
      /// contributes its cut and projection line pattern ids instead of fill patterns.
      /// </summary>
      private static void AddDocOverridesElements( Document doc, HashSet<int> patternIdsInUse )
      {
         var allViews = new FilteredElementCollector( doc ).OfClass( typeof( View ) ).WhereElementIsNotElementType().ToList();
         foreach( View view in allViews )
         {
            if( ignoredViewTypes.Contains( view.ViewType ) ) { continue; }
            if( Equals( view.Document, null ) || view.Document.IsFamilyDocument ) { continue; }
            if( !view.AreGraphicsOverridesAllowed() ) { continue; }

            foreach( Category cat in doc.Settings.Categories )
            {
               if( cat.get_AllowsVisibilityControl( view ) )
               {
                  AddCategoryOverrideElements( cat, view, patternIdsInUse );
               }
            }

            try
            {
               foreach( ElementId filterId in view.GetFilters() )
               {
                  OverrideGraphicSettings filterOs = view.GetFilterOverrides( filterId );
                  AddOverrideSettingsElements( filterOs, patternIdsInUse );
               }
            }
            catch( Exception ) { }

            if( !view.IsTemplate )
            {
               try
               {
                  var eleIds = new FilteredElementCollector( doc, view.Id )
                    .WhereElementIsNotElementType().ToList();
                  foreach( Element viewElem in eleIds )
                  {
                     OverrideGraphicSettings eleOs = view.GetElementOverrides( viewElem.Id );
                     AddOverrideSettingsElements( eleOs, patternIdsInUse );
                  }
               }
               catch( Exception ) { }
            }
         }
      }

      private static void AddOverrideSettingsElements( OverrideGraphicSettings ogs, HashSet<int> patternIdsInUse )
      {
         AddMaterialFillPattern( ogs.CutLinePatternId, patternIdsInUse );
         AddMaterialFillPattern( ogs.ProjectionLinePatternId, patternIdsInUse );
      }

      /// <summary>
      /// Walks subcategories recursively, as the fill pattern walk does, reading line patterns from
      /// each category override in the view.
      /// </summary>
      private static void AddCategoryOverrideElements( Category cat, View view, HashSet<int> patternIdsInUse )
      {
         OverrideGraphicSettings ogs = view.GetCategoryOverrides( cat.Id );
         AddOverrideSettingsElements( ogs, patternIdsInUse );
         foreach( Category subcat in cat.SubCategories )
         {
            AddCategoryOverrideElements( subcat, view, patternIdsInUse );
         }
      }

      /// <summary>
      /// This function returns a list of unused line styles
      /// <para>a CurveElement in the project is used to find all lineStyles</para>
      /// <para>a modelLine is created if a CurveElement doesn't already exist</para>
      /// <para>if the lineStyle is not already being used and does not start with RvDeepClean_Resources.Str_Purge it is added to the list for deletion</para>
      /// </summary>
      /// <param name="doc">Family or Project document</param>
      /// <returns>ElementIds of the unused line styles</returns>
      private static List<ElementId> GetUnusedLineStyles( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingLineStyles );

         //get all graphics style ElementIds used by existing curveElements in the model
         //if no curveElements, a temp curveElement(modelLine) is created to use for the same purpose
         var lineStylesInUse = new List<int>();
         // The styles in use are the line styles of the existing curve elements, reduced to
         // distinct integer ids.
         IList<Element> allCurveEles = new FilteredElementCollector( doc ).OfClass( typeof( CurveElement ) ).ToElements();
         foreach( Element curveEle in allCurveEles )
         {
            CurveElement ce = (CurveElement)curveEle;
            lineStylesInUse.Add( ce.LineStyle.Id.GetIdInt() );
         }
         lineStylesInUse = lineStylesInUse.Distinct().ToList();

         var lineStyleIds = new List<ElementId>();
         // GetLineStyleIds on a curve element returns the line styles that curve could take, and
         // this serves as the candidate list.
         Element firstCurveEle = allCurveEles.FirstOrDefault();
         if( firstCurveEle != null )
         {
            CurveElement curveEle = firstCurveEle as CurveElement;
            lineStyleIds = curveEle.GetLineStyleIds().ToList();
         }
         else
         {
            // With no curve elements, a line one internal unit long along X is drawn at the first
            // level's elevation, on a sketch plane of that level, only to read the style list. The
            // transaction is rolled back, so neither the plane nor the line remains. A document
            // with no levels returns an empty list.
            Level firstLevel = new FilteredElementCollector( doc ).OfClass( typeof( Level ) ).Cast<Level>().FirstOrDefault();
            if( firstLevel == null ) return new List<ElementId>();
            var zeroElev = XYZ.Zero + ( XYZ.BasisZ * firstLevel.ProjectElevation );
            var sampleCurve = Line.CreateBound( zeroElev, zeroElev + XYZ.BasisX );
            using( var t = new Transaction( doc, RvDeepClean_Resources.Str_CreateNonGraphicalModelLine ) )
            {
               t.Start();
               SketchPlane sketchPlane = SketchPlane.Create( doc, firstLevel.Id );
               Element sampleCurveEle = doc.Create.NewModelCurve( sampleCurve, sketchPlane );
               ModelCurve sampleModelCurve = sampleCurveEle as ModelCurve;
               lineStyleIds = sampleModelCurve.GetLineStyleIds().ToList();
               t.RollBack();
            }
         }

         var idsToRemove = new List<ElementId>();
         foreach( ElementId gsId in lineStyleIds )
         {
            GraphicsStyle gs = doc.GetElement( gsId ) as GraphicsStyle;
            if( gs == null ) { continue; }
            // Styles whose name starts with Str_Purge are never listed.
            if( gs.Name.StartsWith( RvDeepClean_Resources.Str_Purge ) ) { continue; }
            if( lineStylesInUse.Contains( gsId.GetIdInt() ) ) { continue; }
            idsToRemove.Add( gsId );
         }
         return idsToRemove.Distinct().ToList();
      }

      /// <summary>
      /// Deletes Room, Area, Space boundaries
      /// </summary>
      /// <param name="doc">This document</param>
      /// <param name="placeholderBic">Rooms, Areas, or Spaces</param>
      /// <param name="roomLineBic">Room Boundaries, Area Boundaries, or Space Boundaries</param>
      /// <returns>A list of element ids to delete</returns>
      private static List<ElementId> BoundaryLinesNotPartOfElement(
         Document doc, BuiltInCategory placeholderBic, BuiltInCategory roomLineBic, string str_type )
      {
         ReportProgress( str_type );
         // boundIdsToRemove collects the ids of separation lines that bound a placed element, and
         // such a line is skipped below. noBoundaryLines collects the curves of boundary segments
         // that have no element.
         var boundIdsToRemove = new List<int>();
         var noBoundaryLines = new List<Curve>();

         ElementCategoryFilter phFilter = new ElementCategoryFilter( placeholderBic );
         foreach( SpatialElement ph in new FilteredElementCollector( doc ).WherePasses( phFilter ) )
         {
            // An element with no location and zero area is unplaced, so its boundary does not
            // protect any line.
            if( ph.Location == null && ph.get_Parameter( BuiltInParameter.ROOM_AREA ).AsDouble() == 0 ) continue;
            boundIdsToRemove.AddRange( PhBoundaryIds( doc, ph, ref noBoundaryLines ) );
         }

         var roomBoundaryIds = new List<ElementId>();
         ElementCategoryFilter rbFilter = new ElementCategoryFilter( roomLineBic );
         foreach( ModelCurve roomLine in new FilteredElementCollector( doc ).WherePasses( rbFilter ) )
         {
            // A line is kept when a placed element uses it as a boundary. It is also kept when any
            // curve of its geometry gets Overlap from Curve.Intersect against one of the
            // element-less segment curves; other Intersect results do not keep it. Every other
            // line of the category is listed. When noBoundaryLines is empty, the geometry test is
            // skipped.
            if( boundIdsToRemove.Contains( roomLine.Id.GetIdInt() ) ) continue;
            if( noBoundaryLines.Count > 0 )
            {
               bool containsBoundaryOverlap = false;

               foreach( GeometryObject r_lnGeomObj in roomLine.get_Geometry( viewGeometryOptions ) )
               {
                  if( containsBoundaryOverlap ) { break; }
                  Curve r_lnCurve = r_lnGeomObj as Curve;
                  if( r_lnCurve == null ) { continue; }
                  foreach( Curve noBoundLine in noBoundaryLines )
                  {
                     if( r_lnCurve.Intersect( noBoundLine ) == SetComparisonResult.Overlap )
                     {
                        containsBoundaryOverlap = true;
                        break;
                     }
                  }
               }

               if( containsBoundaryOverlap ) { continue; }
            }

            roomBoundaryIds.Add( roomLine.Id );
         }
         return roomBoundaryIds;
      }

      /// <summary>
      /// Reads the boundary loops of one element with the finish option. A segment with an invalid
      /// element id adds its curve to noBoundaryLines. A segment whose element is of a class
      /// derived from ModelCurve adds that element's integer id to the result. Other segments, such
      /// as walls, add nothing, and IsSubclassOf is false for the ModelCurve class itself.
      /// </summary>
      private static List<int> PhBoundaryIds( Document doc, SpatialElement ph, ref List<Curve> noBoundaryLines )
      {
         var boundIdInts = new List<int>();
         foreach( IList<BoundarySegment> loop in ph.GetBoundarySegments( boundarySegmentOptions ) )
         {
            foreach( BoundarySegment seg in loop )
            {
               ElementId segId = seg.ElementId;
               if( segId == ElementId.InvalidElementId )
               {
                  noBoundaryLines.Add( seg.GetCurve() );
                  continue;
               }
               Element segEle = doc.GetElement( segId );
               if( segEle == null ) continue;
               if( !segEle.GetType().IsSubclassOf( typeof( ModelCurve ) ) ) continue;
               boundIdInts.Add( segId.GetIdInt() );
            }
         }
         return boundIdInts;
      }

      /// <summary>
      /// Logs the elements that the chosen Performance Adviser rule reports, then runs the material
      /// and asset pass twice. Each pass rebuilds its usage lists from the document through
      /// CollectAssetIdsInUse.
      /// </summary>
      public static void PurgeModelContent( Document doc, MainViewModel mainVM )
      {
         ReportProgress( RvDeepClean_Resources.Str_SettingMasterViewTemplate );

         ICollection<ElementId> purgableIDs = FindAdviserRuleElements( doc );

         if( purgableIDs.Count > 0 )
         {
            results.AddRange( LogResults(
               doc, purgableIDs.ToList(), RvDeepClean_Resources.Str_PurgableData, mainVM ) );
         }

         PurgeUnusedMaterialsAndAssets( doc, mainVM );
         PurgeUnusedMaterialsAndAssets( doc, mainVM );
      }

      /// <summary>
      /// Lists every import instance placed in a single view, linked or not, by instance id.
      /// </summary>
      public static List<ElementId> FindViewSpecificImports( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_Checking2dCadImports );
         var dwgIdsToRemove = new List<ElementId>();
         foreach( ImportInstance import in new FilteredElementCollector( doc ).OfClass( typeof( ImportInstance ) ).Cast<ImportInstance>() )
         {
            if( import.ViewSpecific )
            {
               dwgIdsToRemove.Add( import.Id );
            }
         }
         return dwgIdsToRemove;
      }

      /// <summary>
      /// Finds the Performance Adviser rule whose Guid, as printed by Guid.ToString in lower-case
      /// hyphenated form, equals the resource string. It runs only that rule on the document and
      /// returns the failing elements of its first message. If the rule is absent or reports
      /// nothing, the list is empty.
      /// </summary>
      public static ICollection<ElementId> FindAdviserRuleElements( Document doc )
      {
         string guid = RvDeepClean_Resources.Str_GUID_WarningNestDup;
         PerformanceAdviserRuleId purgableId = null;
         foreach( PerformanceAdviserRuleId quickId in PerformanceAdviser.GetPerformanceAdviser().GetAllRuleIds() )
         {
            if( quickId.Guid.ToString() == guid )
            {
               purgableId = quickId;
               break;
            }
         }
         if( purgableId != null )
         {
            List<PerformanceAdviserRuleId> ids = new List<PerformanceAdviserRuleId>
        {
          purgableId
        };
            var fmsgs = PerformanceAdviser.GetPerformanceAdviser().ExecuteRules( doc, ids );
            if( fmsgs.Count > 0 )
            {
               return fmsgs[0].GetFailingElements();
            }
         }

         return new List<ElementId>();
      }

      /// <summary>
      /// Writes a message to the failure tracker and to the progress window without moving the bar.
      /// It is used for the per-id notices made when LogAllIds is on.
      /// </summary>
      private static void LogMessage( string message )
      {
         FailureTracker.Error( message, null, false );
         ReportProgress( message, 0 );
      }

      /// <summary>
      /// A material is deleted when no non-type element uses it, except the material named
      /// Str_GlobalParamMaterient. Appearance assets not used by a used or kept material are
      /// deleted as well.
      /// </summary>
      public static void PurgeUnusedMaterialsAndAssets( Document doc, MainViewModel mainVM )
      {
         // This call must come first, because the usage lists it fills are the static fields read
         // below.
         CollectAssetIdsInUse( doc );

         List<ElementId> deleteMaterialsIds = new List<ElementId>();
         var matCollector = new FilteredElementCollector( doc ).OfClass( typeof( Material ) );
         foreach( Material material in matCollector.Cast<Material>() )
         {
            if( material.Name == RvDeepClean_Resources.Str_GlobalParamMaterient )
            {
               // The kept material keeps its assets as well.
               materialAssetsInUse.Add( material.AppearanceAssetId.GetIdInt() );
               structuralAssetsInUse.Add( material.StructuralAssetId.GetIdInt() );
               thermalAssetsInUse.Add( material.ThermalAssetId.GetIdInt() );
               continue;
            }
            // materialsInUse holds the ids of the materials that elements use, filled by
            // CollectAssetIdsInUse.
            if( materialsInUse.Contains( material.Id.GetIdInt() ) ) { continue; }
            deleteMaterialsIds.Add( material.Id );
         }
         matCollector.Dispose();

         List<ElementId> deleteAppearanceIds = new List<ElementId>();
         var appearanceCollector = new FilteredElementCollector( doc ).OfClass( typeof( AppearanceAssetElement ) );
         foreach( Element material in appearanceCollector )
         {
            if( materialAssetsInUse.Contains( material.Id.GetIdInt() ) ) { continue; }
            deleteAppearanceIds.Add( material.Id );
         }
         appearanceCollector.Dispose();

         List<ElementId> deleteStructIds = new List<ElementId>();
         List<ElementId> deleteThermIds = new List<ElementId>();
         var PropSetElementCollector = new FilteredElementCollector( doc ).OfClass( typeof( PropertySetElement ) );
         foreach( Element material in PropSetElementCollector )
         {
            var idInt = material.Id.GetIdInt();
            // A property set is listed only when no material uses it as a structural or a thermal
            // asset.
            if( !structuralAssetsInUse.Contains( idInt ) && !thermalAssetsInUse.Contains( idInt ) )
            {
               deleteStructIds.Add( material.Id );
            }
         }
         PropSetElementCollector.Dispose();

         // Materials, appearance assets and property sets go into one list and are logged by one
         // LogResults call under one category.
         deleteMaterialsIds.AddRange( deleteAppearanceIds );
         deleteMaterialsIds.AddRange( deleteStructIds );
         deleteMaterialsIds.AddRange( deleteThermIds );

         results.AddRange( LogResults( doc, deleteMaterialsIds, RvDeepClean_Resources.Str_MaterialsAndAssets, mainVM ) );
      }

      public static void CollectAssetIdsInUse( Document doc )
      {
         // The four static lists are cleared first, so each call reflects only the document as it
         // is now.
         materialsInUse.Clear();
         materialAssetsInUse.Clear();
         structuralAssetsInUse.Clear();
         thermalAssetsInUse.Clear();

         var elemCollector = new FilteredElementCollector( doc ).WhereElementIsNotElementType();
         foreach( Element elem in elemCollector )
         {
            List<ElementId> matIds = new List<ElementId>();
            // GetMaterialIds is called with its flag true and then false. The flag selects paint
            // materials or the element's other materials, so both kinds are gathered.
            List<bool> IcludeSkinList = new List<bool>() { true, false };
            foreach( bool includeSkin in IcludeSkinList )
            {
               foreach( ElementId matId in elem.GetMaterialIds( includeSkin ) )
               {
                  matIds.Add( matId );
               }
            }
            // Topography surfaces also add their MaterialId to the list.
            if( elem is TopographySurface )
            {
               var topoElem = elem as TopographySurface;
               matIds.Add( topoElem.MaterialId );
            }
            foreach( ElementId matId in matIds )
            {
               materialsInUse.Add( matId.GetIdInt() );
               // A material id that does not resolve to a Material still counts as used, but it
               // adds no assets.
               var mat = doc.GetElement( matId ) as Material;
               if( mat == null ) continue;
               materialAssetsInUse.Add( mat.AppearanceAssetId.GetIdInt() );
               structuralAssetsInUse.Add( mat.StructuralAssetId.GetIdInt() );
               thermalAssetsInUse.Add( mat.ThermalAssetId.GetIdInt() );
               mat.Dispose();
            }
         }
         elemCollector.Dispose();
         // Repeats are removed once at the end. Later lookups are linear List.Contains calls on
         // these lists.
         materialsInUse = materialsInUse.Distinct().ToList();
         materialAssetsInUse = materialAssetsInUse.Distinct().ToList();
         structuralAssetsInUse = structuralAssetsInUse.Distinct().ToList();
         thermalAssetsInUse = thermalAssetsInUse.Distinct().ToList();
      }

      /// <summary>
      /// Turns the multiline keep text into trimmed, lower-case names, one per line, and drops
      /// blank lines; null text gives an empty list. Example: "Level 1 \r\n\r\nSITE" gives "level
      /// 1" and "site". Callers compare whole names, so a line matches only a name equal to it.
      /// </summary>
      private static List<string> ParseViewNamesToKeep()
      {
         var viewNamesToKeep = new List<string>();
         string viewsInString = ActiveViewModel.ViewNamesToKeep;
         if( viewsInString is null )
         {
            return viewNamesToKeep;
         }
         string[] viewsInList = viewsInString.Split( new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None );

         foreach( string viewInList in viewsInList )
         {
            if( viewInList.Trim().ToLower().Length > 0 )
            {
               viewNamesToKeep.Add( viewInList.Trim().ToLower() );
            }
         }
         return viewNamesToKeep;
      }

      /// <summary>
      /// Lists every non-template view but the browsers and sheets, unless it is kept. A view is
      /// kept when its lower-case name is in the keep list, or, with _KeepViewsOnSheets, when it
      /// or a dependent view is on a sheet, or it is a placed legend or a schedule on a sheet.
      /// </summary>
      public static List<ElementId> FindUnusedViews( MainViewModel mainVM, Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_MarkingViews );
         // keptScheduleIds collects the ids of schedules placed on sheets and, below, the ids of
         // legends placed on sheets. Both are removed from the result at the end.
         var keptScheduleIds = new List<int>();

         if( mainVM._KeepViewsOnSheets )
         {
            foreach( Element elem in new FilteredElementCollector( doc ).OfClass( typeof( ScheduleSheetInstance ) ) )
            {
               ScheduleSheetInstance scheduleInstance = (ScheduleSheetInstance)elem;
               int scheduleIdInt = scheduleInstance.ScheduleId.GetIdInt();
               keptScheduleIds.Add( scheduleIdInt );
            }
         }

         var viewNamesToKeep = ParseViewNamesToKeep();
         var viewIdsToDelete = new List<ElementId>();

         foreach( View view in new FilteredElementCollector( doc ).OfClass( typeof( View ) ).Cast<View>() )
         {
            if( view.IsTemplate ) continue;
            ViewType viewType = view.ViewType;
            if( viewType == ViewType.ProjectBrowser ) continue;
            if( viewType == ViewType.SystemBrowser ) continue;

            if( mainVM._KeepViewsOnSheets )
            {
               if( view.ViewType == ViewType.DrawingSheet )
               {
                  ViewSheet sheet = view as ViewSheet;
                  // On each sheet, placed views of type Legend are recorded so that legends on
                  // sheets survive.
                  foreach( ElementId placedId in sheet.GetAllPlacedViews() )
                  {
                     View placedView = doc.GetElement( placedId ) as View;
                     if( placedView.ViewType == ViewType.Legend )
                     {
                        keptScheduleIds.Add( placedId.GetIdInt() );
                     }
                  }
               }

               if( IsPlacedOnSheet( view ) ) continue;

               // A view is also kept when any of its dependent views is placed on a sheet.
               // Dependents come from GetDependentViewIds and from dependent elements of class
               // View, and ids that are not views are skipped.
               bool hasPlacedDependent = false;
               var dependentIds = new List<ElementId>();
               dependentIds.AddRange( view.GetDependentViewIds() );
               dependentIds.AddRange( view.GetDependentElements( new ElementClassFilter( typeof( View ) ) ) );
               foreach( ElementId dependentId in dependentIds )
               {
                  View dependentView = doc.GetElement( dependentId ) as View;
                  if( dependentView == null ) continue;
                  if( IsPlacedOnSheet( dependentView ) )
                  {
                     hasPlacedDependent = true;
                     break;
                  }
               }
               if( hasPlacedDependent ) continue;
            }

            // Sheets are visited above for their legends only: deleting them is left to the sheet
            // options.
            if( viewType == ViewType.DrawingSheet ) continue;

            // The keep list is checked against the lower-case name without trimming it.
            if( viewNamesToKeep.Contains( view.Name.ToLower() ) ) continue;
            viewIdsToDelete.Add( view.Id );
         }

         // The final filter drops every kept schedule and legend id. Because it runs after the
         // loop, a legend visited before its sheet is still removed.
         return viewIdsToDelete.Select( x => x ).Where( x => !keptScheduleIds.Contains( x.GetIdInt() ) ).ToList();
      }

      /// <summary>
      /// A view counts as placed when either viewport sheet parameter has a value. Views that lack
      /// these parameters, such as schedules, are not placed by a viewport.
      /// </summary>
      public static bool IsPlacedOnSheet( View view )
      {
         string sheetNumber = view.get_Parameter( BuiltInParameter.VIEWPORT_SHEET_NUMBER )?.AsString();
         string sheetName = view.get_Parameter( BuiltInParameter.VIEWPORT_SHEET_NAME )?.AsString();
         return sheetNumber != null || sheetName != null;
      }

      /// <summary>
      /// Lists sheets whose trimmed, lower-case name is not in the keep list. With
      /// _KeepSheetsWithViews, a sheet is also kept when it holds a placed view or a
      /// schedule.
      /// </summary>
      public static List<ResultItem> FindUnusedSheets( MainViewModel mainVM, Document doc )
      {
         ReportProgress( StringTable.Text192() );
         var viewNamesToKeep = ParseViewNamesToKeep();
         // scheduleIds holds the owner sheet id of each placed schedule, one entry per placement,
         // so a sheet with two schedules appears twice.
         var scheduleIds = new List<int>();

         if( mainVM._KeepSheetsWithViews )
         {
            FilteredElementCollector scheduleInstanceCollector = new FilteredElementCollector( doc ).OfClass( typeof( ScheduleSheetInstance ) );
            foreach( Element elem in scheduleInstanceCollector )
            {
               ScheduleSheetInstance scheduleInstance = (ScheduleSheetInstance)elem;
               ViewSchedule schedule = doc.GetElement( scheduleInstance.ScheduleId ) as ViewSchedule;
               // Schedules whose name starts with Str_Purge do not count toward keeping their
               // sheet.
               if( schedule.Name.StartsWith( RvDeepClean_Resources.Str_Purge ) ) continue;
               scheduleIds.Add( scheduleInstance.OwnerViewId.GetIdInt() );
            }
            scheduleInstanceCollector.Dispose();
         }

         var sheetIdsToDelete = new List<ElementId>();
         FilteredElementCollector sheetCollector = new FilteredElementCollector( doc ).OfClass( typeof( ViewSheet ) );
         foreach( ViewSheet sheet in sheetCollector )
         {
            string sheetName = sheet.Name.Trim().ToLower();
            if( viewNamesToKeep.Contains( sheetName ) ) continue;

            if( mainVM._KeepSheetsWithViews )
            {
               int sheetIdInt = sheet.Id.GetIdInt();
               int placedCount = sheet.GetAllPlacedViews().Count;
               // Counts the schedules placed on the sheet.
               placedCount += scheduleIds.Where( x => x == sheetIdInt ).Count();
               // Example: a sheet with no viewports and two schedules reaches 2 and is kept. A
               // sheet whose only schedule starts with Str_Purge stays at 0 and is listed.
               if( placedCount > 0 ) continue;
            }

            sheetIdsToDelete.Add( sheet.Id );
         }
         sheetCollector.Dispose();

         // Sheets are logged here under their own category text instead of being pooled with
         // views.
         return LogResults( doc, sheetIdsToDelete, StringTable.Text193(), mainVM );
      }

      public static List<ResultItem> PinElements( Document doc, MainViewModel mainVM )
      {
         ReportProgress( RvDeepClean_Resources.Str_PinningElements );
         // Each checked pin option adds one class or category filter. The filters are joined with
         // OR, so one collector returns every matching non-type element. With no options checked,
         // no collector runs and only grids can be added.
         var filterList = new List<ElementFilter>();
         if( mainVM.PinCadFiles )
            filterList.Add( new ElementClassFilter( typeof( ImportInstance ) ) );
         if( mainVM.PinLevels )
            filterList.Add( new ElementClassFilter( typeof( Level ) ) );
         if( mainVM.PinPointClouds )
            filterList.Add( new ElementClassFilter( typeof( PointCloudInstance ) ) );
         if( mainVM.PinRvtLinks )
            filterList.Add( new ElementClassFilter( typeof( RevitLinkInstance ) ) );
         if( mainVM.PinScopeBoxes )
            filterList.Add( new ElementCategoryFilter( BuiltInCategory.OST_VolumeOfInterest ) );

         LogicalOrFilter fullFilter = null;
         if( filterList.Count > 0 )
            fullFilter = new LogicalOrFilter( filterList );

         var eleIds = new List<ElementId>();
         if( fullFilter != null )
         {
            FilteredElementCollector filterCollect = new FilteredElementCollector( doc )
               .WhereElementIsNotElementType()
               .WherePasses( fullFilter );
            eleIds.AddRange( filterCollect.ToElementIds().ToList() );
         }

         // Grids come from CollectGridIds, so a multi-segment grid is pinned as a whole and its
         // segments are not handled on their own.
         if( mainVM.PinGrids )
         {
            eleIds.AddRange( CollectGridIds( doc ) );
         }

         // This local list is separate from the static results; PurgeDocument appends it there.
         var results = new List<ResultItem>();

         // All pins happen in one transaction. Elements that are already pinned are left alone and
         // produce no result row.
         using( var t = new Transaction( doc, RvDeepClean_Resources.Str_PinningElements ) )
         {
            t.Start();
            foreach( ElementId eleId in eleIds )
            {
               var ele = doc.GetElement( eleId );
               if( !ele.Pinned )
               {
                  if( mainVM.LogAllIds )
                  {
                     LogMessage( RvDeepClean_Resources.Str_Pinning + eleId + StringTable.Text163() );
                  }
                  ele.Pinned = true;
                  results.Add( new ResultItem()
                  {
                     Name = ele.Name,
                     Id = ele.Id.GetIdInt(),
                     Result = RvDeepClean_Resources.Str_Pinned,
                     Category = PurgeHelpers.ToWordList( ele.Category?.Name )
                  } );
               }
            }
            t.Commit();
         }

         return results;
      }

      /// <summary>
      /// Returns each multi-segment grid plus every plain grid that is not one of its segments, so
      /// callers handle a segmented grid through its parent.
      /// </summary>
      public static List<ElementId> CollectGridIds( Document doc )
      {
         var eleIds = new List<ElementId>();
         var gsIdsToSkip = new List<ElementId>();

         foreach( MultiSegmentGrid msg in new FilteredElementCollector( doc )
            .OfClass( typeof( MultiSegmentGrid ) ).WhereElementIsNotElementType() )
         {
            eleIds.Add( msg.Id );
            foreach( ElementId segId in msg.GetGridIds() )
            {
               gsIdsToSkip.Add( segId );
            }
         }

         foreach( ElementId gsId in new FilteredElementCollector( doc )
            .OfClass( typeof( Grid ) ).WhereElementIsNotElementType().ToElementIds() )
         {
            if( !gsIdsToSkip.Contains( gsId ) )
            {
               eleIds.Add( gsId );
            }
         }
         return eleIds;
      }

      public static List<ResultItem> UngroupMatchingGroups( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_ExplodingArrays );
         var results = new List<ResultItem>();

         // A transaction group cannot start while a transaction is open in the document. In that
         // case the step logs an error and returns without changes.
         if( doc.IsModifiable )
         {
            FailureTracker.Error( RvDeepClean_Resources.Str_UnableToExplodeArrays, null, true );
            return results;
         }

         // Each matching group is ungrouped in its own transaction. Assimilate at the end merges
         // them into one undo entry.
         using( var tg = new TransactionGroup( doc, RvDeepClean_Resources.Str_MarkingArrays ) )
         {
            tg.Start();

            foreach( ElementId arrayId in new FilteredElementCollector( doc ).OfClass( typeof( Autodesk.Revit.DB.Group ) ).ToElementIds() )
            {
               if( !( doc.GetElement( arrayId ) is Autodesk.Revit.DB.Group group ) ) { continue; }
               var category = group.Category?.Name;
               // The match uses the group type name, lower-cased and trimmed, against
               // Str_regExArray. Model and detail groups are both candidates, since the collector
               // takes every Group.
               string name = group.get_Parameter( BuiltInParameter.ELEM_TYPE_PARAM ).AsValueString();
               if( Regex.IsMatch( name.ToLower().Trim(), RvDeepClean_Resources.Str_regExArray ) )
               {
                  using( var t = new Transaction( doc, RvDeepClean_Resources.Str_RemoveArray ) )
                  {
                     t.Start();
                     if( ActiveViewModel.LogAllIds )
                     {
                        LogMessage( RvDeepClean_Resources.Str_UngroupingMembersOfGroupId + arrayId + StringTable.Text163() );
                     }
                     UngroupAllRecursive( doc, group, 0 );
                     t.Commit();
                  }
                  results.Add( new ResultItem()
                  {
                     Name = name,
                     Id = arrayId.GetIdInt(),
                     Result = RvDeepClean_Resources.Str_Exploded,
                     Category = PurgeHelpers.ToWordList( category )
                  } );
               }
            }
            tg.Assimilate();
         }

         return results;
      }

      /// <summary>
      /// Looks for a user workset whose trimmed, case-insensitive name equals worksetName, so "
      /// Grids" matches "grids". If none exists, it creates one with the name as given, in its own
      /// transaction. The id is returned as an integer, and -1 marks "not found" until creation
      /// replaces it.
      /// </summary>
      private static int GetOrCreateWorksetId( Document doc, string worksetName )
      {
         int worksetId = -1;
         foreach( Workset wset in new FilteredWorksetCollector( doc ).OfKind( WorksetKind.UserWorkset ) )
         {
            if( wset.Name.Trim().ToLower() == worksetName.Trim().ToLower() )
            {
               worksetId = wset.Id.IntegerValue;
               break;
            }
         }
         if( worksetId == -1 )
         {
            using( var t = new Transaction( doc, StringTable.Text204() ) )
            {
               t.Start();
               worksetId = Workset.Create( doc, worksetName ).Id.IntegerValue;
               t.Commit();
            }
         }
         return worksetId;
      }

      private static List<ResultItem> GridsToCommonWorkset( Document doc )
      {
         var results = new List<ResultItem>();
         // Worksets exist only in workshared documents, so any other document gets a progress
         // message and no changes.
         if( !doc.IsWorkshared )
         {
            ReportProgress( StringTable.Text157() );
            return results;
         }

         ReportProgress( StringTable.Text158() );
         int worksetId = GetOrCreateWorksetId( doc, ActiveViewModel.GridWorksetName );
         using( var t = new Transaction( doc, StringTable.Text159() ) )
         {
            t.Start();
            foreach( ElementId gridId in CollectGridIds( doc ) )
            {
               Element grid = doc.GetElement( gridId );
               // Grids already on the target workset are skipped. Grids inside a group are
               // reported through the failure tracker and stay where they are.
               if( grid.WorksetId.IntegerValue == worksetId ) continue;

               ElementId groupId = grid.GroupId;
               if( groupId != null && groupId.GetIdInt() != -1 )
               {
                  FailureTracker.Error( StringTable.Text160() + grid.Id + StringTable.Text161(), null, true );
               }
               else
               {
                  if( ActiveViewModel.LogAllIds )
                  {
                     LogMessage( StringTable.Text162() + gridId + StringTable.Text163() );
                  }
                  // The workset is changed by setting the element's workset parameter to the
                  // integer id. Example: a grid on workset 0 with a target of 415 is set to 415
                  // and gets a result row.
                  grid.get_Parameter( BuiltInParameter.ELEM_PARTITION_PARAM ).Set( worksetId );
                  results.Add( new ResultItem()
                  {
                     Name = grid.Name,
                     Id = grid.Id.GetIdInt(),
                     Result = StringTable.Text164(),
                     Category = PurgeHelpers.ToWordList( grid.Category?.Name )
                  } );
               }
            }
            t.Commit();
         }
         return results;
      }

      /// <summary>
      /// Ungroups every group instance of the given category, model groups or detail groups as
      /// called here. It uses the same open-transaction guard as UngroupMatchingGroups and one
      /// transaction per group inside an assimilated group.
      /// </summary>
      private static List<ResultItem> ExplodeDetailGroups( Document doc, BuiltInCategory bic, string catName )
      {
         ReportProgress( RvDeepClean_Resources.Str_Exploding + catName );
         var results = new List<ResultItem>();

         if( doc.IsModifiable )
         {
            FailureTracker.Error( RvDeepClean_Resources.Str_UnableToExplodeCategory, null, true );
            return results;
         }

         using( var tg = new TransactionGroup( doc, RvDeepClean_Resources.Str_MarkingArrays + catName ) )
         {
            tg.Start();

            foreach( ElementId groupId in new FilteredElementCollector( doc ).OfCategory( bic ).WhereElementIsNotElementType().ToElementIds() )
            {
               if( !( doc.GetElement( groupId ) is Autodesk.Revit.DB.Group group ) ) { continue; }
               // Only top-level groups are taken. A group nested in another has a GroupId that
               // resolves to an element, so it is skipped here and reached when its parent is
               // ungrouped recursively.
               if( !( doc.GetElement( group.GroupId ) == null ) ) { continue; }
               var category = group.Category?.Name;
               var name = group.get_Parameter( BuiltInParameter.ELEM_TYPE_PARAM ).AsValueString();

               using( var t = new Transaction( doc, RvDeepClean_Resources.Str_RemoveGroup ) )
               {
                  t.Start();
                  if( ActiveViewModel.LogAllIds )
                  {
                     LogMessage( RvDeepClean_Resources.Str_UngroupingMembersOfGroupId + groupId + StringTable.Text163() );
                  }
                  UngroupAllRecursive( doc, group, 0 );
                  t.Commit();
               }
               // The result row uses catName as its category rather than the element's own
               // category name.
               results.Add( new ResultItem()
               {
                  Name = name,
                  Id = groupId.GetIdInt(),
                  Result = RvDeepClean_Resources.Str_Exploded,
                  Category = PurgeHelpers.ToWordList( catName )
               } );
            }
            tg.Assimilate();
         }

         return results;
      }

      /// <summary>
      /// Ungroups the group, then ungroups each returned member whose exact class is Group, depth
      /// first, so nested groups at any depth end up loose.
      /// </summary>
      private static void UngroupAllRecursive( Document doc, Autodesk.Revit.DB.Group group, int groupLevel = 0 )
      {
         var leftovers = group.UngroupMembers();

         foreach( var item in leftovers )
         {
            //item is a group -> ungroup it
            var ele = doc.GetElement( item );
            if( ele == null ) { continue; }
            if( ele.GetType() == typeof( Autodesk.Revit.DB.Group ) )
            {
               UngroupAllRecursive( doc, (Autodesk.Revit.DB.Group)ele, groupLevel );
            }
         }
      }

      /// <summary>
      /// Lists the types of imports that are not links. Several instances of one import share a
      /// type, so Distinct leaves one id per type.
      /// </summary>
      private static List<ElementId> GetCadImports( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingCadImports );
         List<ElementId> cadIdsToRemove = new List<ElementId>();
         foreach( ImportInstance import in new FilteredElementCollector( doc ).OfClass( typeof( ImportInstance ) ) )
         {
            if( !import.IsLinked )
            {
               cadIdsToRemove.Add( import.GetTypeId() );
            }
         }
         return cadIdsToRemove.Distinct().ToList();
      }

      /// <summary>
      /// Lists the types of linked imports, with one id per type after Distinct.
      /// </summary>
      public static List<ElementId> FindLinkedCadImports( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingCadImports );
         List<ElementId> cadIdsToRemove = new List<ElementId>();
         foreach( ImportInstance import in new FilteredElementCollector( doc ).OfClass( typeof( ImportInstance ) ) )
         {
            if( import.IsLinked )
            {
               cadIdsToRemove.Add( import.GetTypeId() );
            }
         }
         return cadIdsToRemove.Distinct().ToList();
      }

      /// <summary>
      /// Lists every element in the constraints category, with no further check.
      /// </summary>
      private static List<ElementId> GetDimEqLocks( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingForDimEqLocks );
         return new FilteredElementCollector( doc ).OfCategory( BuiltInCategory.OST_Constraints ).ToElementIds().ToList();
      }

      /// <summary>
      /// A space with no location and zero area counts as unplaced. Rooms and areas use the same
      /// rule.
      /// </summary>
      private static List<ElementId> GetUnplacedSpaces( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingSpaces );
         var toDeleteSpacesIds = new List<ElementId>();
         FilteredElementCollector spaceCollector = new FilteredElementCollector( doc )
             .OfCategory( BuiltInCategory.OST_MEPSpaces ).WhereElementIsNotElementType();
         foreach( Autodesk.Revit.DB.Mechanical.Space space in spaceCollector )
         {
            if( space.Location == null && space.get_Parameter( BuiltInParameter.ROOM_AREA ).AsDouble() == 0 )
            {
               toDeleteSpacesIds.Add( space.Id );
            }
         }
         return toDeleteSpacesIds;
      }

      /// <summary>
      /// A tag counts as empty when its exported text normalises to Text252, or when its
      /// text is empty but it still draws lines.
      /// </summary>
      private static List<ElementId> GetEmptyTags( Document doc )
      {
         var toDeleteIds = new List<ElementId>();
         ReportProgress( RvDeepClean_Resources.Str_CheckingEmptyTags );

         // Tags are independent tags, plus room, space and area tags taken by category. The
         // inverted class filter drops family instances.
         var tagFilterList = new List<ElementFilter>();
         tagFilterList.Add( new ElementClassFilter( typeof( IndependentTag ) ) );
         tagFilterList.Add( new ElementCategoryFilter( BuiltInCategory.OST_MEPSpaceTags ) );
         tagFilterList.Add( new ElementCategoryFilter( BuiltInCategory.OST_RoomTags ) );
         tagFilterList.Add( new ElementCategoryFilter( BuiltInCategory.OST_AreaTags ) );
         LogicalOrFilter tagFilter = new LogicalOrFilter( tagFilterList );
         ElementClassFilter notFamilyInstanceFilter = new ElementClassFilter( typeof( FamilyInstance ), true );
         var tagsByView = new Dictionary<ElementId, List<Element>>();

         foreach( Element tag in new FilteredElementCollector( doc ).WhereElementIsNotElementType().WherePasses( tagFilter ).WherePasses( notFamilyInstanceFilter ) )
         {
            ElementId ownerId = tag.OwnerViewId;
            View view = doc.GetElement( ownerId ) as View;
            // A tag is tested only when its owner view is not a template, is one of tagViewTypes,
            // has a discipline and can enable temporary view properties. Tags in any other view
            // are never tested.
            if( !( !view.IsTemplate && tagViewTypes.Contains( view.ViewType ) && view.HasViewDiscipline() ) || !view.CanEnableTemporaryViewPropertiesMode() ) { continue; }
            if( !tagsByView.ContainsKey( ownerId ) )
            {
               tagsByView[ownerId] = new List<Element>();
            }
            tagsByView[ownerId].Add( tag );
         }

         foreach( var kvp in tagsByView )
         {
            var eleIds = new List<ElementId>();

            foreach( var ele in kvp.Value )
            {
               // Tags for which ExportExtensions.IsLinkedTag is true are left out. A view whose
               // tags are all left out is not exported.
               if( ExportExtensions.IsLinkedTag( ele ) ) continue;
               eleIds.Add( ele.Id );
            }

            if( eleIds.Any() )
            {
               View v = doc.GetElement( kvp.Key ) as View;
               // All tags of one view are exported in one call, with the view as target and its
               // scale as the leader offset.
               var exportSettings = new ExportSettings() { TargetView = v, LeaderOffset = v.Scale };
               Dictionary<ElementId, ExportedElementData> exported = ExportExtensions.ExportElements( eleIds, doc, exportSettings );
               // Because && binds tighter than ||, a tag is empty when its normalised text equals
               // Text252, or when its text is null or empty and it still has polylines.
               var emptyTagIds = exported.Values
                  .Where( x => OutlineFactory.NormalizeText( x.Text ) == StringTable.Text252() || string.IsNullOrEmpty( x.Text ) && x.Polylines.Any() )
                  .Select( x => x.Key );
               toDeleteIds.AddRange( emptyTagIds );
            }
         }

         return toDeleteIds;
      }

      /// <summary>
      /// Lists independent tags that report IsOrphaned.
      /// </summary>
      private static List<ElementId> GetOrphanTags( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingOrphanedTags );
         List<ElementId> toDeleteIds = new List<ElementId>();
         foreach( IndependentTag tag in new FilteredElementCollector( doc ).OfClass( typeof( IndependentTag ) ).WhereElementIsNotElementType() )
         {
            if( tag.IsOrphaned ) toDeleteIds.Add( tag.Id );
         }
         return toDeleteIds;
      }

      /// <summary>
      /// Spot dimensions are skipped; any other dimension whose references are unavailable is
      /// listed.
      /// </summary>
      private static List<ElementId> GetOrphanDims( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingOrphanedDims );
         var toDeleteIds = new List<ElementId>();
         foreach( Dimension dim in new FilteredElementCollector( doc ).OfClass( typeof( Dimension ) ) )
         {
            if( dim is SpotDimension ) { continue; }
            if( !dim.AreReferencesAvailable ) toDeleteIds.Add( dim.Id );
         }
         return toDeleteIds;
      }

      public static List<ElementId> FindPointClouds( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingPointClouds );
         return new FilteredElementCollector( doc ).OfClass( typeof( PointCloudInstance ) ).ToElementIds().ToList();
      }

      public static List<ElementId> FindUnusedRevitLinks( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingRevitLinks );

         // Checked entries in the link list are kept. Their instance ids are turned into type ids,
         // and every RevitLinkType not among them is listed. The query is lazy, so it runs again
         // for each link type that Contains checks.
         IEnumerable<ElementId> linkTypeIds = RvDeepClean.App.Data.RvtLinksVM.LinkCollection
            .Where( x => x.IsChecked == true ).Select( x => doc.GetElement( new ElementId( (long)x.IdInt ) ).GetTypeId() );

         return new FilteredElementCollector( doc ).OfClass( typeof( RevitLinkType ) ).ToElementIds().Where( x => !linkTypeIds.Contains( x ) ).ToList();
      }

      /// <summary>
      /// Lists every design option that is not primary.
      /// </summary>
      internal static List<ElementId> FindSecondaryDesignOptions( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingforUnusedDesignOptions );
         var toDeleteIdInts = new List<ElementId>();
         var desOps = new FilteredElementCollector( doc ).OfClass( typeof( DesignOption ) );
         foreach( DesignOption desOp in desOps )
         {
            if( !desOp.IsPrimary )
            {
               toDeleteIdInts.Add( desOp.Id );
            }
         }
         return toDeleteIdInts;
      }

      public static List<ElementId> FindHiddenWorksetElements( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingHiddenWorksets );
         var toDeleteIdInts = new List<ElementId>();
         // For each user workset that is not visible by default, lists its non-type elements
         // except levels, which the inverted category filter removes.
         var worksets = new FilteredWorksetCollector( doc ).OfKind( WorksetKind.UserWorkset );
         foreach( Workset wset in worksets )
         {
            if( wset.IsVisibleByDefault ) { continue; }

            ElementWorksetFilter eWorkFil = new ElementWorksetFilter( wset.Id );
            ElementCategoryFilter levelFilter = new ElementCategoryFilter( BuiltInCategory.OST_Levels, true );
            var wsetLsIdInts = new FilteredElementCollector( doc )
               .WhereElementIsNotElementType().WherePasses( eWorkFil ).WherePasses( levelFilter ).ToElementIds().ToList();
            toDeleteIdInts.AddRange( wsetLsIdInts );
         }
         return toDeleteIdInts;
      }

      /// <summary>
      /// Dispatches on the option: Common and Separate go to their helpers, while NoChange and any
      /// other value return no results.
      /// </summary>
      public static List<ResultItem> MoveRevitLinksToWorkset( Document doc, RvtLinkWorkset option )
      {
         var results = new List<ResultItem>();
         if( option == RvtLinkWorkset.NoChange ) return results;
         if( option == RvtLinkWorkset.Common )
         {
            return EnsureLinkOnCommonWorkset( doc );
         }
         if( option == RvtLinkWorkset.Separate )
         {
            return SeparateLinksToWorksets( doc );
         }

         return results;
      }

      /// <summary>
      /// Takes the link type name and drops its last four characters. Example: "Structure.rvt"
      /// gives "Structure".
      /// </summary>
      public static string GetRevitLinkName( RevitLinkInstance linkInstance )
      {
         string linkedFileName = linkInstance.get_Parameter( BuiltInParameter.ELEM_TYPE_PARAM ).AsValueString();
         linkedFileName = linkedFileName.Substring( 0, linkedFileName.Length - 4 );
         return linkedFileName;
      }

      public static List<ElementId> FindUnusedViewsByName( Document doc, MainViewModel mainVM, int purgeViewTypesCount )
      {
         // Advances progress by the number of checked view-name options, since PrepareRun counts
         // each of them as a step.
         ReportProgress( StringTable.Text231(), purgeViewTypesCount );

         var viewNamesToKeep = ParseViewNamesToKeep();

         var viewIdsToDelete = new List<ElementId>();

         foreach( View view in new FilteredElementCollector( doc ).OfClass( typeof( View ) ).WhereElementIsNotElementType() )
         {
            if( view.IsTemplate ) continue;

            //ignore views bearing excluded strings in the Name Property
            var lowerName = view.Name.ToLower().Trim();
            if( viewNamesToKeep.Contains( lowerName ) ) continue;

            // A view in the keep list is never listed. When WIP views are on and the name contains
            // Str_CompositeCopy, the view is listed and no other test runs. Otherwise each checked
            // option tests the name with its own pattern, limited by view type for 3D, drafting
            // and section views. A view that passes several tests is added once per test.
            if( mainVM.PurgeWipViews && lowerName.Contains( RvDeepClean_Resources.Str_CompositeCopy ) )
            {
               viewIdsToDelete.Add( view.Id );
            }
            else
            {
               if( mainVM.PurgeCopiedViews )
               {
                  if( Regex.IsMatch( lowerName, RvDeepClean_Resources.Str_regExExactlyCopy ) )
                  {
                     viewIdsToDelete.Add( view.Id );
                  }
               }
               if( mainVM.Purge3dViews )
               {
                  if( view.ViewType == ViewType.ThreeD && Regex.IsMatch( lowerName, RvDeepClean_Resources.Str_regExContainsCopy ) )
                  {
                     viewIdsToDelete.Add( view.Id );
                  }
               }
               if( mainVM.PurgeDraftingViews )
               {
                  if( view.ViewType == ViewType.DraftingView && Regex.IsMatch( lowerName, RvDeepClean_Resources.Str_regExEndsParenNum ) )
                  {
                     viewIdsToDelete.Add( view.Id );
                  }
               }
               if( mainVM.PurgeSectionViews )
               {
                  if( view.ViewType == ViewType.Section && Regex.IsMatch( lowerName, RvDeepClean_Resources.Str_regExEndsOneDigit ) )
                  {
                     viewIdsToDelete.Add( view.Id );
                  }
               }
            }
         }
         return viewIdsToDelete;
      }

      public static List<ElementId> FindUnusedViewTemplatesAndFilters( Document doc, bool purgeTemplates, bool purgeFilters )
      {
         // Ids are kept as strings from ElementId.ToString and compared as text.
         List<ElementId> toDeleteList = new List<ElementId>();

         List<string> viewTemplatesToKeepIds = new List<string>();
         List<string> viewTemplatesToKeepTempIds = new List<string>();

         //Gather Data from all Views
         List<string> filterIdsToKeep = new List<string>();
         // One pass over the views gathers what to keep: every filter applied to any view or
         // template, every template id, and every template id referenced by a non-template view. A
         // view whose filter read throws adds nothing.
         foreach( View view in new FilteredElementCollector( doc ).OfClass( typeof( View ) ) )
         {
            if( ignoredViewTypes.Contains( view.ViewType ) || Equals( view.Document, null ) ) continue;

            if( purgeFilters && view.AreGraphicsOverridesAllowed() )
            {
               try
               {
                  foreach( ElementId elemId in view.GetFilters() )
                  {
                     if( !filterIdsToKeep.Contains( elemId.ToString() ) )
                     {
                        filterIdsToKeep.Add( elemId.ToString() );
                     }
                  }
               }
               catch( Exception ) { }
            }

            if( purgeTemplates )
            {
               if( view.IsTemplate )
               {
                  if( !viewTemplatesToKeepTempIds.Contains( view.Id.ToString() ) )
                  {
                     viewTemplatesToKeepTempIds.Add( view.Id.ToString() );
                  }
               }
               else
               {
                  var viewTemplateId = view.ViewTemplateId;
                  if( viewTemplateId == null ) continue;
                  if( !viewTemplatesToKeepIds.Contains( viewTemplateId.ToString() ) )
                  {
                     viewTemplatesToKeepIds.Add( viewTemplateId.ToString() );
                  }
               }
            }
         }

         // A template is listed when no non-template view references it. Example: with templates
         // 500 and 501 and views that use only 500, template 501 is listed.
         if( purgeTemplates )
         {
            ReportProgress( RvDeepClean_Resources.Str_CheckingViewTemplates );
            foreach( string stringId in viewTemplatesToKeepTempIds )
            {
               if( !viewTemplatesToKeepIds.Contains( stringId ) )
               {
                  toDeleteList.Add( new ElementId( (long)int.Parse( stringId ) ) );
               }
            }
         }

         if( purgeFilters )
         {
            ReportProgress( RvDeepClean_Resources.Str_CheckingViewFilters );
            // A filter element is listed when no view or template applies it.
            foreach( Element paramFilterElem in new FilteredElementCollector( doc ).OfClass( typeof( ParameterFilterElement ) ) )
            {
               if( !filterIdsToKeep.Contains( paramFilterElem.Id.ToString() ) )
               {
                  toDeleteList.Add( paramFilterElem.Id );
               }
            }
         }
         return toDeleteList;
      }

      /// <summary>
      /// Returns true at the first check that makes the import unseen. The checks are, in order: a
      /// template, or a view with no detail level that is not a sheet; import categories hidden;
      /// the import missing from the elements the view collects; every import subcategory hidden.
      /// The last check also returns true when there are no subcategories.
      /// </summary>
      public static bool IsImportHiddenInView( ImportInstance import, View view, Document doc )
      {
         if( view.IsTemplate || ( !view.HasDetailLevel() && !( view.ViewType == ViewType.DrawingSheet ) ) )
         {
            return true;
         }

         if( view.AreImportCategoriesHidden )
         {
            return true;
         }

         ICollection<ElementId> visibleViewports = new FilteredElementCollector(
             doc, view.Id ).ToElementIds();

         if( !visibleViewports.Contains( import.Id ) )
         {
            return true;
         }

         bool allSubCategoriesNotVisible = true;
         foreach( Category phsCat in import.Category.SubCategories )
         {
            bool doesNotShowSubcat = view.GetCategoryHidden( phsCat.Id );
            if( !doesNotShowSubcat )
            {
               allSubCategoriesNotVisible = false;
               break;
            }
         }
         if( allSubCategoriesNotVisible )
         {
            return true;
         }

         // Without an active crop box, the import's own hidden state decides first. Then each
         // category up the parent chain that allows visibility control is tested, until one is
         // invisible or the chain ends.
         if( !view.CropBoxActive )
         {
            var isHidden = import.IsHidden( view );
            if( !isHidden )
            {
               var subCategory = import.Category;
               while( subCategory != null && !isHidden )
               {
                  if( subCategory.get_AllowsVisibilityControl( view ) )
                  {
                     isHidden = !subCategory.get_Visible( view );
                  }
                  subCategory = subCategory.Parent;
               }
            }
            return isHidden;
         }

         // With a crop box, the import's bounding box is moved into crop box coordinates by the
         // inverse crop transform. The transform can reverse an axis, so Min and Max are swapped
         // per axis where needed. A swap sets Z to 0, and only X and Y are compared.
         var viewportBox = view.CropBox;
         var viewsImportInstanceBB = import.get_BoundingBox( view );

         var tempTransform = view.CropBox.Transform.Inverse;
         viewsImportInstanceBB.Max = tempTransform.OfPoint( viewsImportInstanceBB.Max );
         viewsImportInstanceBB.Min = tempTransform.OfPoint( viewsImportInstanceBB.Min );

         if( viewsImportInstanceBB.Min.X > viewsImportInstanceBB.Max.X )
         {
            var minClone = viewsImportInstanceBB.Min;
            viewsImportInstanceBB.Min = new XYZ( viewsImportInstanceBB.Max.X, viewsImportInstanceBB.Min.Y, 0 );
            viewsImportInstanceBB.Max = new XYZ( minClone.X, viewsImportInstanceBB.Max.Y, 0 );
         }
         if( viewsImportInstanceBB.Min.Y > viewsImportInstanceBB.Max.Y )
         {
            var minClone = viewsImportInstanceBB.Min;
            viewsImportInstanceBB.Min = new XYZ( viewsImportInstanceBB.Min.X, viewsImportInstanceBB.Max.Y, 0 );
            viewsImportInstanceBB.Max = new XYZ( viewsImportInstanceBB.Max.X, minClone.Y, 0 );
         }

         // The import is hidden when the two boxes do not overlap in X or in Y. Example: crop X
         // from 0 to 10 and import X from 12 to 15 gives 12 > 10, so the import is hidden. Import
         // X from 8 to 15 overlaps, and with Y overlapping too the import counts as visible.
         if( ( viewsImportInstanceBB.Min.X > viewportBox.Max.X )
             || ( viewsImportInstanceBB.Max.X < viewportBox.Min.X )
             || ( viewsImportInstanceBB.Min.Y > viewportBox.Max.Y )
             || ( viewsImportInstanceBB.Max.Y < viewportBox.Min.Y ) )
         {
            return true;
         }

         return false;
      }

      public static List<ElementId> FindHiddenElements( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingHiddenBit );
         var toDeleteIds = new List<ElementId>();
         var idsOfElementCategoriesToKeep = new List<ElementId>();

         // Categories of the ignored types are left out through a multicategory filter built from
         // every other category.
         foreach( Category cat in doc.Settings.Categories )
         {
            if( !ignoredCategoryTypes.Contains( cat.CategoryType ) )
            {
               idsOfElementCategoriesToKeep.Add( cat.Id );
            }
         }
         var multicatFilter = new ElementMulticategoryFilter( idsOfElementCategoriesToKeep );

         // Views are non-template and not of an ignored type. Elements are non-type elements of
         // the kept categories.
         var viewCollector = new FilteredElementCollector( doc ).OfClass( typeof( View ) ).WhereElementIsNotElementType().Cast<View>().Where( v => !v.IsTemplate && !ignoredViewTypes.Contains( v.ViewType ) );
         var eleCollector = new FilteredElementCollector( doc ).WhereElementIsNotElementType().WherePasses( multicatFilter );

         // 0.5 hour max
         Stopwatch st = new Stopwatch();
         st.Start();
         // The limit is 1,800,000 ms and is checked only between views, so one slow view can run
         // past it. Elements found before the break are still returned.
         var maxTime = 1_800_000;
         foreach( View view in viewCollector )
         {
            if( st.ElapsedMilliseconds > maxTime )
            {
               FailureTracker.Error( RvDeepClean_Resources.Str_SkippedHiddenElements, null, true );
               break;
            }
            // The element collector is walked again for every view. A view-specific element hidden
            // in a view is listed, and Distinct then removes ids found in more than one view.
            foreach( Element viewElem in eleCollector )
            {
               if( viewElem.ViewSpecific && viewElem.IsHidden( view ) )
               {
                  toDeleteIds.Add( viewElem.Id );
               }
            }
         }
         toDeleteIds = toDeleteIds.Distinct().ToList();
         return toDeleteIds;
      }

      public static List<ElementId> FindInvisibleCadImports( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingForHiddenCadObjects );
         var toDeleteIds = new List<ElementId>();
         FilteredElementCollector importCollector = new FilteredElementCollector( doc ).OfClass( typeof( ImportInstance ) ).WhereElementIsNotElementType();
         foreach( ImportInstance import in importCollector )
         {
            // Only view-specific imports are tested, each against its owner view.
            if( !import.ViewSpecific ) continue;
            View viewer = doc.GetElement( import.OwnerViewId ) as View;
            bool isHidden;
            // Crop-capable view types use IsImportHiddenInView. An import with no bounding box in
            // that view counts as hidden.
            if( cropActiveViewFilter.Contains( viewer.ViewType ) )
            {
               if( import.get_BoundingBox( viewer ) != null )
               {
                  isHidden = IsImportHiddenInView( import, viewer, doc );
               }
               else
               {
                  isHidden = true;
               }
            }
            else
            {
               isHidden = import.IsHidden( viewer );
               if( !isHidden )
               {
                  var subCategory = import.Category;
                  // Other views test the hidden state, then category visibility up the parent
                  // chain, at most five levels. A category whose visibility read throws is
                  // skipped, and the walk moves on to its parent.
                  int ContainmentProtection = 0;
                  int ContainmentLimit = 5;
                  while( subCategory != null && !isHidden && ContainmentProtection < ContainmentLimit )
                  {
                     try
                     {
                        isHidden = !subCategory.get_Visible( viewer );
                        subCategory = subCategory.Parent;
                        ContainmentProtection++;
                     }
                     catch( Exception )
                     {
                        subCategory = subCategory.Parent;
                        ContainmentProtection++;
                     }
                  }
               }
            }

            if( isHidden )
            {
               toDeleteIds.Add( import.Id );
            }
         }
         return toDeleteIds;
      }

      public static List<ElementId> FindEmptyDraftingViews( Document doc )
      {
         ReportProgress( StringTable.Text242() );
         var viewNamesToKeep = ParseViewNamesToKeep();
         var toDeleteIds = new List<ElementId>();
         foreach( View view in new FilteredElementCollector( doc ).OfClass( typeof( ViewDrafting ) ).WhereElementIsNotElementType() )
         {
            if( view.IsTemplate ) { continue; }
            string viewName = view.Name.ToLower().Trim();
            if( viewNamesToKeep.Contains( viewName ) ) { continue; }
            // A drafting view is empty when no element it collects has a category. Views in the
            // keep list, compared trimmed and lower-case, were skipped above.
            int elementCount = new FilteredElementCollector( doc, view.Id ).Where( e => e.Category != null ).Select( e => e ).Count();

            if( elementCount == 0 )
            {
               toDeleteIds.Add( view.Id );
            }
         }
         return toDeleteIds;
      }

      public static List<ElementId> FindUnusedScopeBoxes( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingForUnusedScopeboxes );
         var boxVals = new List<int>();
         // A scope box counts as used when a view crops by it, or when a grid, level or reference
         // plane refers to it. Every other scope box is listed.
         foreach( View view in new FilteredElementCollector( doc ).OfClass( typeof( View ) ).WhereElementIsNotElementType() )
         {
            var para = view.get_Parameter( BuiltInParameter.VIEWER_VOLUME_OF_INTEREST_CROP );
            if( para == null ) { continue; }
            ElementId eId = para.AsElementId();
            if( eId == ElementId.InvalidElementId ) { continue; }
            boxVals.Add( eId.GetIdInt() );
         }

         ElementCategoryFilter gridsFilter = new ElementCategoryFilter( BuiltInCategory.OST_Grids );
         ElementCategoryFilter levelsFilter = new ElementCategoryFilter( BuiltInCategory.OST_Levels );
         ElementCategoryFilter refPlanesFilter = new ElementCategoryFilter( BuiltInCategory.OST_CLines );
         List<ElementFilter> gridOrLevelsFilterList = new List<ElementFilter>
            {
                gridsFilter, levelsFilter, refPlanesFilter
            };
         LogicalOrFilter gridOrLevelsFilter = new LogicalOrFilter( gridOrLevelsFilterList );

         var levelsAndGrids = new FilteredElementCollector( doc ).WherePasses( gridOrLevelsFilter );
         foreach( Element gridLevel in levelsAndGrids )
         {
            var gridParam = gridLevel.get_Parameter( BuiltInParameter.DATUM_VOLUME_OF_INTEREST );
            if( gridParam == null ) { continue; }
            ElementId gId = gridParam.AsElementId();
            // An id of -1, meaning no scope box, is not recorded.
            if( gId.GetIdInt() != -1 ) boxVals.Add( gId.GetIdInt() );
         }
         var toDeleteIds = new List<ElementId>();
         foreach( Element box in new FilteredElementCollector( doc ).OfCategory( BuiltInCategory.OST_VolumeOfInterest ).WhereElementIsNotElementType() )
         {
            if( boxVals.Contains( box.Id.GetIdInt() ) ) { continue; }
            toDeleteIds.Add( box.Id );
         }

         return toDeleteIds;
      }

      /// <summary>
      /// Reports one progress step named by the category, then logs the ids under that name with
      /// Str_And replaced by Str_Or.
      /// </summary>
      public static List<ResultItem> BuildResultItems( Document doc, List<ElementId> toDeleteIdInts, string categoryName, MainViewModel mainVM )
      {
         ReportProgress( categoryName );
         return LogResults( doc, toDeleteIdInts, categoryName.Replace( RvDeepClean_Resources.Str_And, RvDeepClean_Resources.Str_Or ), mainVM );
      }

      public static List<ElementId> FindUnplacedRooms( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingRooms );
         var toDeleteRoomsIds = new List<ElementId>();

         FilteredElementCollector roomCollector = new FilteredElementCollector( doc )
             .OfCategory( BuiltInCategory.OST_Rooms );

         // Uses the same unplaced rule as GetUnplacedSpaces: no location and zero area.
         foreach( Room room in roomCollector )
         {
            if( room.Location == null && room.get_Parameter( BuiltInParameter.ROOM_AREA ).AsDouble() == 0 )
            {
               toDeleteRoomsIds.Add( room.Id );
            }
         }
         return toDeleteRoomsIds;
      }

      public static List<ElementId> FindUnplacedAreas( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_CheckingAreas );
         var toDeleteAreasIds = new List<ElementId>();

         FilteredElementCollector areaCollector = new FilteredElementCollector( doc )
             .OfCategory( BuiltInCategory.OST_Areas ).WhereElementIsNotElementType();

         // Uses the same unplaced rule as rooms, applied to non-type area elements.
         foreach( Area area in areaCollector )
         {
            if( area.Location == null && area.get_Parameter( BuiltInParameter.ROOM_AREA ).AsDouble() == 0 )
            {
               toDeleteAreasIds.Add( area.Id );
            }
         }
         return toDeleteAreasIds;
      }

      private static void SaveDocument( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_SavingFile );

         // Without _SaveAs, the document is saved in place.
         if( !ActiveViewModel._SaveAs )
         {
            doc.Save();
         }
         else
         {
            // Save as keeps the folder and extension of the current path and takes the name from
            // NewFileName. Example: Projects/Tower.rvt with NewFileName Tower_Clean becomes
            // Projects/Tower_Clean.rvt.
            var filePath = doc.PathName;
            string directory = System.IO.Path.GetDirectoryName( filePath );
            string extension = System.IO.Path.GetExtension( filePath );
            filePath = System.IO.Path.Combine( directory, ActiveViewModel.NewFileName + extension );

            // A workshared file is saved as a new central, compacted and overwriting any file of
            // that name, and then ownership is relinquished with the options from PrepareRun. Any
            // other file is compacted and overwritten without relinquishing.
            if( doc.IsWorkshared )
            {
               WorksharingSaveAsOptions wsOptions = new WorksharingSaveAsOptions
               {
                  SaveAsCentral = true
               };
               SaveAsOptions sao = new SaveAsOptions();
               sao.SetWorksharingOptions( wsOptions );
               sao.OverwriteExistingFile = true;
               sao.Compact = true;
               doc.SaveAs( filePath, sao );
               WorksharingUtils.RelinquishOwnership( doc, relinquishOptions, transWithCentralOptions );
            }
            else
            {
               SaveAsOptions sao = new SaveAsOptions
               {
                  Compact = true,
                  OverwriteExistingFile = true
               };
               doc.SaveAs( filePath, sao );
            }
         }
      }
   }
}
