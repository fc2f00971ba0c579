using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Mechanical;
using ExportModels;
using RevitExport;
using Xunit;

namespace RvDeepClean.Tests
{
    public class ExportTests
    {
        private readonly Document doc = new Document();

        private IndependentTag Tag(View view, string text, double x)
        {
            var tag = doc.Add(new IndependentTag { OwnerViewId = view.Id, TagText = text, TagHeadPosition = new XYZ(x, 0, 0), Category = doc.Settings.Categories.get_Item(BuiltInCategory.OST_RoomTags) });
            // Each tag gets one line from (x-1, -1) to (x+1, 1), so the tag at x = 10 exports the
            // x values 9 and 11.
            tag.GeometryObjects.Add(Line.CreateBound(new XYZ(x - 1, -1, 0), new XYZ(x + 1, 1, 0)));
            return tag;
        }

        [Fact]
        public void ExportElements_RecordsTheLinesOfEachTagAsked_AndTheTextOfAFilledOneOnly()
        {
            var view = doc.Add(new ViewPlan { Name = "Level 1" });
            var other = doc.Add(new ViewPlan { Name = "Level 2" });
            var empty = Tag(view, "", 0);
            var filled = Tag(view, "A1", 10);
            var notAsked = Tag(view, "B2", 20);
            var elsewhere = Tag(other, "C3", 0);

            // notAsked is left out of the ids, and elsewhere belongs to another view, so neither
            // may be exported.
            Dictionary<ElementId, ExportedElementData> exported = new List<ElementId> { empty.Id, filled.Id, elsewhere.Id }.ExportElements(doc, new ExportSettings { TargetView = view });

            Assert.Equal(new[] { empty.Id, filled.Id }, exported.Keys);
            Assert.Equal(empty.Id, exported[empty.Id].Key);
            Assert.Equal(2, exported[empty.Id].Polylines.Count);
            Assert.Equal(new[] { 9.0, 11.0 }, exported[filled.Id].Polylines.Select(p => p.X));
            // Both texts share one prefix, and only the tag's own text is appended to it.
            Assert.Equal(exported[empty.Id].Text + "A1", exported[filled.Id].Text);
        }

        [Fact]
        public void IsLinkedTag_OnlyForTagsPointingIntoAnUnloadedLink()
        {
            // Only the link that has a LinkDocument counts as loaded.
            var loaded = doc.Add(new RevitLinkInstance { LinkDocument = new Document() });
            var unloaded = doc.Add(new RevitLinkInstance());
            var wall = doc.Add(new Element());
            IndependentTag TagOf(LinkElementId id)
            {
                var tag = doc.Add(new IndependentTag());
                tag.GetTaggedElementIds().Add(id);
                return tag;
            }

            Assert.False(TagOf(new LinkElementId(wall.Id)).IsLinkedTag());
            Assert.False(TagOf(new LinkElementId(loaded.Id, new ElementId(5L))).IsLinkedTag());
            Assert.True(TagOf(new LinkElementId(unloaded.Id, new ElementId(5L))).IsLinkedTag());
            // A room tag is judged by the link in TaggedRoomId.
            Assert.False(doc.Add(new RoomTag { IsTaggingLink = true, TaggedRoomId = new LinkElementId(loaded.Id, new ElementId(5L)) }).IsLinkedTag());
            Assert.True(doc.Add(new RoomTag { IsTaggingLink = true, TaggedRoomId = new LinkElementId(unloaded.Id, new ElementId(5L)) }).IsLinkedTag());
            Assert.False(doc.Add(new SpaceTag()).IsLinkedTag());
            // A space tag counts as linked from IsTaggingLink alone, with no link id to check.
            Assert.True(doc.Add(new SpaceTag { IsTaggingLink = true }).IsLinkedTag());
            // An element that is not a tag is never a linked tag.
            Assert.False(wall.IsLinkedTag());
        }
    }
}
