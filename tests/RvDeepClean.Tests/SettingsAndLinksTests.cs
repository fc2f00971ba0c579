using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using GardaTra.Json;
using RvDeepClean.DataModels;
using RvDeepClean.Models;
using RvDeepClean.ViewModels;
using Xunit;

namespace RvDeepClean.Tests
{
    public class SettingsAndLinksTests
    {
        [Fact]
        public void SettingsSerializer_WritesTheSettingsAndReadsThemBack_AndABrokenFileGivesNull()
        {
            string path = Path.GetTempFileName();
            // IsImporting is static and is set only around the round trip; the finally block
            // clears it for other tests.
            App.IsImporting = true;
            try
            {
                var data = new AppData { AppName = "RvDeepClean", MainVM = new MainViewModel { DeleteViews = true, _KeepViewsOnSheets = true, MaxErrorCount = 7, RvtLinkWorkset = RvtLinkWorkset.Separate, ViewNamesToKeep = "Level 1\nA101" }, RvtLinksVM = new RvtLinksViewModel() };
                data.RvtLinksVM.LinkCollection.Add(new LinkItem { IdInt = 42, Name = "Site.rvt", IsChecked = true });

                SettingsSerializer.Serialize(path, data);
                var read = SettingsSerializer.Deserialize<AppData>(path, new PluginContext("GardaTra2026.RvDeepClean", "T" + Guid.NewGuid().ToString("N"), new Version(1, 0), "", "", "").JsonSerializerOptions);

                Assert.Equal("RvDeepClean", read.AppName);
                Assert.True(read.MainVM.DeleteViews);
                // SaveFile was never set, so it comes back false.
                Assert.False(read.MainVM.SaveFile);
                Assert.True(read.MainVM._KeepViewsOnSheets);
                Assert.Equal(7, read.MainVM.MaxErrorCount);
                Assert.Equal(RvtLinkWorkset.Separate, read.MainVM.RvtLinkWorkset);
                // The newline in the list of names must survive the round trip.
                Assert.Equal("Level 1\nA101", read.MainVM.ViewNamesToKeep);
                var link = Assert.Single(read.RvtLinksVM.LinkCollection);
                Assert.Equal((42, "Site.rvt", true), (link.IdInt, link.Name, link.IsChecked));

                // Truncated JSON must give null instead of throwing, even with no options.
                File.WriteAllText(path, "{ \"MainVM\": [");
                Assert.Null(SettingsSerializer.Deserialize<AppData>(path, null));
            }
            finally
            {
                App.IsImporting = false;
                File.Delete(path);
            }
        }

        [Fact]
        public void UpdateLinks_ListsEachPlacedLinkTypeOnce_KeepingTheRowsThatWereChecked()
        {
            var doc = new Document();
            var site = doc.Add(new RevitLinkType { Name = "Site.rvt" });
            var structure = doc.Add(new RevitLinkType { Name = "Structure.rvt" });
            doc.Add(new RevitLinkType { Name = "Unplaced.rvt" });
            var siteLink = doc.Add(new RevitLinkInstance());
            siteLink.ChangeTypeId(site.Id);
            doc.Add(new RevitLinkInstance()).ChangeTypeId(site.Id);
            var structureLink = doc.Add(new RevitLinkInstance());
            structureLink.ChangeTypeId(structure.Id);
            // UpdateLinks reads the document from the static App.Context, so it is set here.
            App.Context = new PluginContext("GardaTra2026.RvDeepClean", "T" + Guid.NewGuid().ToString("N"), new Version(1, 0), "", "", "") { RvtDoc = doc };
            var links = new RvtLinksViewModel();

            links.UpdateLinks();
            links.LinkCollection[1].IsChecked = true;
            // The second refresh must keep the check made on the Structure.rvt row.
            links.UpdateLinks();

            Assert.Equal(new[] { "Site.rvt", "Structure.rvt" }, links.LinkCollection.Select(x => x.Name));
            // Each row takes the id of the first placed instance of its type. Unplaced.rvt has no
            // instance and gets no row.
            Assert.Equal(new[] { (int)siteLink.Id.Value, (int)structureLink.Id.Value }, links.LinkCollection.Select(x => x.IdInt));
            Assert.Equal(new[] { false, true }, links.LinkCollection.Select(x => x.IsChecked));
        }
    }
}
