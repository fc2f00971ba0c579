// Stand-in for Revit's ribbon: UIControlledApplication's tabs and panels, RibbonPanel, PushButtonData, PushButton and ContextualHelp.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Autodesk.Revit.UI
{
    public partial class UIControlledApplication
    {
        private const string AddInsTab = "Add-Ins";
        private readonly Dictionary<string, List<RibbonPanel>> tabs = new Dictionary<string, List<RibbonPanel>> { [AddInsTab] = new List<RibbonPanel>() };

        public IntPtr MainWindowHandle { get; set; }

        public void CreateRibbonTab(string tabName)
        {
            if (tabs.ContainsKey(tabName)) throw new ArgumentException("The tab exists already.");
            tabs[tabName] = new List<RibbonPanel>();
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            var panels = tabs.TryGetValue(tabName, out var list) ? list : throw new ArgumentException("There is no tab " + tabName + ".");
            if (panels.Any(p => p.Name == panelName)) throw new ArgumentException("The tab has a panel of that name.");
            var panel = new RibbonPanel(panelName);
            panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName) =>
            tabs.TryGetValue(tabName, out var panels) ? panels.ToList() : throw new ArgumentException("There is no tab " + tabName + ".");
    }

    public class RibbonPanel
    {
        private readonly List<RibbonItem> items = new List<RibbonItem>();

        internal RibbonPanel(string name) { Name = name; }

        public string Name { get; }

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            if (items.Any(i => i.Name == itemData.Name)) throw new ArgumentException("The panel has an item of that name.");
            RibbonItem item = itemData is PushButtonData data ? new PushButton(data) : throw new ArgumentException("Only push buttons are supported.");
            items.Add(item);
            return item;
        }
    }

    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name) { Name = name; }

        public string Name { get; }
    }

    public class PushButtonData : RibbonItemData
    {
        /// <summary>
        /// This stub drops text, assembly name and class name, which Revit's PushButtonData keeps.
        /// </summary>
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name) { }
    }

    public abstract class RibbonItem
    {
        protected RibbonItem(string name) { Name = name; }

        public string Name { get; }
        public string ToolTip { get; set; }
    }

    public abstract class RibbonButton : RibbonItem
    {
        protected RibbonButton(string name) : base(name) { }

        public ImageSource Image { get; set; }
        public ImageSource LargeImage { get; set; }
    }

    /// <summary>A button on a panel; it runs nothing itself: the host runs a command by creating its class and calling Execute.</summary>
    public class PushButton : RibbonButton
    {
        private ContextualHelp contextualHelp;

        internal PushButton(PushButtonData data) : base(data.Name) { }

        public void SetContextualHelp(ContextualHelp help) => contextualHelp = help;
    }

    public enum ContextualHelpType
    {
        Url,
    }

    public class ContextualHelp
    {
        /// <summary>
        /// This stub ignores type and path, which Revit's ContextualHelp keeps.
        /// </summary>
        public ContextualHelp(ContextualHelpType helpType, string helpPath) { }
    }
}
