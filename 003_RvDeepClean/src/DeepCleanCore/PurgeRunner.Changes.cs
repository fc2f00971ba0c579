using Autodesk.Revit.DB;
using GardaTra.DataModels;
using RvDeepClean;
using RvDeepClean.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using StringTable = App.Strings.StringTable;

namespace DeepCleanCore
{
   internal partial class PurgeRunner
   {
      /// <summary>
      /// Deletes the elements in one transaction named after the category and returns one result
      /// per element, under that category. An id listed twice gives one result, an id of no
      /// element none, and an element already deleted with one before it counts as deleted. An
      /// element Revit refuses to delete stays, and its result is a failure with Revit's reason;
      /// if the transaction is rolled back, every result is a failure.
      /// </summary>
      public static List<ResultItem> LogResults( Document doc, List<ElementId> ids, string category, MainViewModel mainVM )
      {
         var items = new List<ResultItem>();
         var elements = ids.Distinct().Select( doc.GetElement ).Where( x => x != null ).ToList();
         using( var t = new Transaction( doc, category ) )
         {
            t.Start();
            foreach( Element ele in elements )
            {
               // Name and id are read first, since a deleted element is gone from the model.
               var item = new ResultItem()
               {
                  Name = ele.Name,
                  Id = ele.Id.GetIdInt(),
                  Result = RvDeepClean_Resources.Str_Deleted,
                  Category = PurgeHelpers.ToWordList( category ),
                  ResultType = OperationResult.Successful
               };
               try
               {
                  if( mainVM.LogAllIds )
                  {
                     LogMessage( RvDeepClean_Resources.Str_Deleting + ele.Id + StringTable.Text163() );
                  }
                  if( ele.IsValidObject ) doc.Delete( ele.Id );
               }
               catch( Exception ex )
               {
                  item.Result = RvDeepClean_Resources.Str_NotDeleted + ex.Message;
                  item.ResultType = OperationResult.Failed;
                  FailureTracker.Error( item.Result + " " + ele.Id, ex, true );
               }
               items.Add( item );
            }
            if( t.Commit() != TransactionStatus.Committed )
            {
               foreach( ResultItem item in items )
               {
                  item.Result = RvDeepClean_Resources.Str_RolledBack;
                  item.ResultType = OperationResult.Failed;
               }
            }
         }
         return items;
      }

      /// <summary>
      /// Moves the CAD files linked into the model to the common CAD workset. Those drawn in one
      /// view stay on that view's workset. Does nothing in a model that is not workshared.
      /// </summary>
      private static List<ResultItem> CommonCadWorkset( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_MovingCadLinks );
         if( !doc.IsWorkshared ) return new List<ResultItem>();
         int worksetId = GetOrCreateWorksetId( doc, RvDeepClean_Resources.Str_CadLinksWorkset );
         return MoveToWorksets( doc, ModelInstances( doc, typeof( ImportInstance ) ).Where( x => ( (ImportInstance)x ).IsLinked ).ToDictionary( x => x, x => worksetId ) );
      }

      /// <summary>
      /// Puts the type of each CAD file on the workset of its instances, so that closing that
      /// workset unloads the file with them, or on the common CAD workset where the instances are
      /// on several.
      /// </summary>
      private static List<ResultItem> EnsureNativeCadOrCommonWorkset( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_SettingCadTypeWorksets );
         if( !doc.IsWorkshared ) return new List<ResultItem>();
         return MoveToWorksets( doc, TypeWorksets( doc, ModelInstances( doc, typeof( ImportInstance ) ), RvDeepClean_Resources.Str_CadLinksWorkset ) );
      }

      /// <summary>
      /// Puts the type of each Revit link on the workset of its instances, or on the common Revit
      /// links workset where the instances are on several.
      /// </summary>
      private static List<ResultItem> EnsureRvtLinkTypeWorkset( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_SettingRvtLinkTypeWorksets );
         if( !doc.IsWorkshared ) return new List<ResultItem>();
         return MoveToWorksets( doc, TypeWorksets( doc, ModelInstances( doc, typeof( RevitLinkInstance ) ), RvDeepClean_Resources.Str_RvtLinksWorkset ) );
      }

      /// <summary>
      /// Moves every level to the workset the grids go to.
      /// </summary>
      private static List<ResultItem> LevelsToCommonWorkset( Document doc )
      {
         ReportProgress( RvDeepClean_Resources.Str_MovingLevels );
         if( !doc.IsWorkshared ) return new List<ResultItem>();
         int worksetId = GetOrCreateWorksetId( doc, ActiveViewModel.GridWorksetName );
         return MoveToWorksets( doc, new FilteredElementCollector( doc ).OfClass( typeof( Level ) ).ToDictionary( x => x, x => worksetId ) );
      }

      /// <summary>
      /// Moves every Revit link and its type to the common Revit links workset.
      /// </summary>
      public static List<ResultItem> EnsureLinkOnCommonWorkset( Document doc )
      {
         if( !doc.IsWorkshared ) return new List<ResultItem>();
         int worksetId = GetOrCreateWorksetId( doc, RvDeepClean_Resources.Str_RvtLinksWorkset );
         var links = ModelInstances( doc, typeof( RevitLinkInstance ) );
         return MoveToWorksets( doc, links.Concat( links.Select( x => doc.GetElement( x.GetTypeId() ) ) ).Distinct().ToDictionary( x => x, x => worksetId ) );
      }

      /// <summary>
      /// Moves each Revit link and its type to a workset of its own, named after the linked file.
      /// </summary>
      public static List<ResultItem> SeparateLinksToWorksets( Document doc )
      {
         if( !doc.IsWorkshared ) return new List<ResultItem>();
         var worksetIds = new Dictionary<Element, int>();
         foreach( RevitLinkInstance link in ModelInstances( doc, typeof( RevitLinkInstance ) ) )
         {
            int worksetId = GetOrCreateWorksetId( doc, GetRevitLinkName( link ) );
            worksetIds[link] = worksetId;
            worksetIds[doc.GetElement( link.GetTypeId() )] = worksetId;
         }
         return MoveToWorksets( doc, worksetIds );
      }

      /// <summary>
      /// Stores the Revit links' paths as relative or absolute paths, as the option says; NoChange
      /// leaves them.
      /// </summary>
      public static List<ResultItem> UpdateRvtLinkType( Document doc, RvtRefType option )
      {
         var results = new List<ResultItem>();
         if( option == RvtRefType.NoChange ) return results;
         PathType pathType = option == RvtRefType.Relative ? PathType.Relative : PathType.Absolute;
         using( var t = new Transaction( doc, RvDeepClean_Resources.Str_SettingLinkPaths ) )
         {
            t.Start();
            foreach( RevitLinkType linkType in new FilteredElementCollector( doc ).OfClass( typeof( RevitLinkType ) ).Cast<RevitLinkType>().Where( x => x.PathType != pathType ) )
            {
               linkType.PathType = pathType;
               results.Add( new ResultItem()
               {
                  Name = linkType.Name,
                  Id = linkType.Id.GetIdInt(),
                  Result = RvDeepClean_Resources.Str_PathSetTo + pathType,
                  Category = PurgeHelpers.ToWordList( linkType.Category?.Name ),
                  ResultType = OperationResult.Successful
               } );
            }
            t.Commit();
         }
         return results;
      }

      /// <summary>
      /// The instances of the class placed in the model, leaving out those drawn in one view.
      /// </summary>
      private static List<Element> ModelInstances( Document doc, Type instanceClass )
      {
         return new FilteredElementCollector( doc ).OfClass( instanceClass ).Where( x => !x.ViewSpecific ).ToList();
      }

      /// <summary>
      /// The workset for the type of each instance: the one its instances share, or the common
      /// workset, made where it is missing.
      /// </summary>
      private static Dictionary<Element, int> TypeWorksets( Document doc, List<Element> instances, string commonWorksetName )
      {
         var worksetIds = new Dictionary<Element, int>();
         foreach( var byType in instances.GroupBy( x => x.GetTypeId() ) )
         {
            Element type = doc.GetElement( byType.Key );
            if( type == null ) continue;
            var instanceWorksetIds = byType.Select( x => x.WorksetId.IntegerValue ).Distinct().ToList();
            worksetIds[type] = instanceWorksetIds.Count == 1 ? instanceWorksetIds[0] : GetOrCreateWorksetId( doc, commonWorksetName );
         }
         return worksetIds;
      }

      /// <summary>
      /// Moves each element to its workset in one transaction and returns a result for each one
      /// that was on another.
      /// </summary>
      private static List<ResultItem> MoveToWorksets( Document doc, Dictionary<Element, int> worksetIds )
      {
         var results = new List<ResultItem>();
         using( var t = new Transaction( doc, RvDeepClean_Resources.Str_MovingToWorksets ) )
         {
            t.Start();
            foreach( var target in worksetIds.Where( x => x.Key.WorksetId.IntegerValue != x.Value ) )
            {
               target.Key.get_Parameter( BuiltInParameter.ELEM_PARTITION_PARAM ).Set( target.Value );
               results.Add( new ResultItem()
               {
                  Name = target.Key.Name,
                  Id = target.Key.Id.GetIdInt(),
                  Result = RvDeepClean_Resources.Str_MovedToWorkset + doc.GetWorksetTable().GetWorkset( new WorksetId( target.Value ) ).Name,
                  Category = PurgeHelpers.ToWordList( target.Key.Category?.Name ),
                  ResultType = OperationResult.Successful
               } );
            }
            t.Commit();
         }
         return results;
      }
   }
}
