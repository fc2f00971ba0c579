/*
 * Top-level data for the app's views; the constructor sets the app name and creates both view
 * models unless App.IsImporting is set, leaving them null.
 */
namespace RvDeepClean.DataModels
{
    using System.Reflection;
    using RvDeepClean.ViewModels;

    [Obfuscation(Exclude = true)]
    public class AppData
    {
        public string AppName { get; set; }
        public bool Executed { get; set; }
        public MainViewModel MainVM { get; set; }
        public RvtLinksViewModel RvtLinksVM { get; set; }

        public AppData()
        {
            if (App.IsImporting) return;
            AppName = App.Context.AppName;
            MainVM = new MainViewModel();
            RvtLinksVM = new RvtLinksViewModel();
        }
    }
}
