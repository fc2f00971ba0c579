namespace RvDeepClean.ViewModels;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.Revit.DB;
using DeepCleanCore;
using RvDeepClean.DataModels;

/// <summary>
/// The Revit links of the open model, one row per link type placed in it; a checked row keeps its
/// link when the purge deletes Revit links.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class RvtLinksViewModel
{
    public ObservableCollection<LinkItem> LinkCollection { get; set; } = new ObservableCollection<LinkItem>();

    /// <summary>
    /// Lists the link types of App.Context's document by name, each row holding the id of the
    /// type's first instance; a row that was checked before stays checked.
    /// </summary>
    public void UpdateLinks()
    {
        Document doc = App.Context.RvtDoc;
        var rows = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).GroupBy(x => x.GetTypeId())
            .Select(x => new LinkItem { IdInt = x.First().Id.GetIdInt(), Name = doc.GetElement(x.Key)?.Name })
            .ToList();
        foreach (LinkItem row in rows) row.IsChecked = LinkCollection.Any(x => x.IdInt == row.IdInt && x.IsChecked);
        RestoreLinkCollection(rows);
    }

    public void RestoreLinkCollection(List<LinkItem> links)
    {
        LinkCollection.Clear();
        foreach (LinkItem link in links) LinkCollection.Add(link);
    }
}
