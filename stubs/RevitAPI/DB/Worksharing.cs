// Stand-in for Revit's worksharing and saving options and WorksharingUtils; the stand-in has no central file, so these check and record only.
using System;

namespace Autodesk.Revit.DB
{
    public class TransactWithCentralOptions
    {
    }

    public class RelinquishOptions
    {
        public RelinquishOptions(bool relinquishEverything)
        {
            CheckedOutElements = FamilyWorksets = UserWorksets = ViewWorksets = relinquishEverything;
        }

        public bool CheckedOutElements { get; set; }
        public bool FamilyWorksets { get; set; }
        public bool UserWorksets { get; set; }
        public bool ViewWorksets { get; set; }
    }

    public class SynchronizeWithCentralOptions
    {
        private RelinquishOptions relinquishOptions;

        public bool Compact { get; set; }
        public void SetRelinquishOptions(RelinquishOptions options) => relinquishOptions = options;
    }

    public class WorksharingSaveAsOptions
    {
        public bool SaveAsCentral { get; set; }
    }

    public class SaveAsOptions
    {
        private WorksharingSaveAsOptions worksharingOptions;

        public bool OverwriteExistingFile { get; set; }
        public bool Compact { get; set; }
        public void SetWorksharingOptions(WorksharingSaveAsOptions options) => worksharingOptions = options;
    }

    public static class WorksharingUtils
    {
        /// <summary>Only a workshared document has anything to give up.</summary>
        public static void RelinquishOwnership(Document document, RelinquishOptions generalCategories, TransactWithCentralOptions options)
        {
            // Beyond this check nothing happens here; Revit also returns the relinquished items.
            if (!document.IsWorkshared) throw new InvalidOperationException("The document is not workshared.");
        }
    }
}
