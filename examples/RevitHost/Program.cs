// Plays Revit's part for the two add-ins: builds a small model in the Revit stand-in, calls each
// add-in's OnStartup, then each ribbon command's Execute, and prints what came back.
using System;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

Application application = new Application();
Document document = new Document { Title = "Sample", PathName = "Sample.rvt", Application = application };
Category cameras = document.Settings.Categories.get_Item(BuiltInCategory.OST_SecurityDevices);
Level level = document.Add(new Level { Name = "Level 1", Elevation = 0 });
ViewPlan plan = document.Add(new ViewPlan { Name = "Level 1", GenLevel = level });
document.Add(new ViewFamilyType { Name = "3D View", ViewFamily = ViewFamily.ThreeDimensional });
document.Add(new FilledRegionType { Name = "Solid" });
document.Add(new FamilyInstance { Name = "Camera", Category = cameras, Location = new LocationPoint(new XYZ(0, 0, 8), 0) });
document.Add(new Material { Name = "Unused material" });
document.ActiveView = plan;
UIApplication host = new UIApplication(application) { ActiveUIDocument = new UIDocument(document) };
// Set before any add-in starts, so code running inside OnStartup or Execute can already reach the
// host.
ExternalEvent.HostApplication = host;

Start("GardaTra2026.RvDeepClean", "RvDeepClean.App", "RvDeepClean.EntryCommand");
Start("GardaTra2026.RvCameraPlanner", "RvCameraPlanner.App", "RvCameraPlanner.EditSettings", "RvCameraPlanner.CreateRegions", "RvCameraPlanner.CreateViews");

// Loads the add-in's classes by name, as the host does from its manifest.
void Start(string assemblyName, string applicationClass, params string[] commandClasses)
{
    Assembly assembly = Assembly.Load(assemblyName);
    // OnStartup runs before any of the add-in's commands, as it would when the host loads it.
    Report(applicationClass + ".OnStartup", () => ((IExternalApplication)Create(assembly, applicationClass)).OnStartup(new UIControlledApplication(new ControlledApplication(application))));
    foreach (string commandClass in commandClasses)
    {
        // Each command gets its own empty message, so text written by one command never shows up
        // for the next.
        string message = string.Empty;
        Report(commandClass + ".Execute", () => ((IExternalCommand)Create(assembly, commandClass)).Execute(new ExternalCommandData { Application = host }, ref message, new ElementSet()));
    }
}

// Passing true allows classes with non-public constructors. GetType with throwOnError throws for
// an unknown class name, and Report catches that.
static object Create(Assembly assembly, string className) => Activator.CreateInstance(assembly.GetType(className, true), true);

static void Report(string step, Func<Result> run)
{
    try
    {
        Console.WriteLine(step + ": " + run());
    }
    catch (Exception e)
    {
        // Exceptions thrown inside a constructor called through Activator arrive wrapped in
        // TargetInvocationException. Unwrapping prints the exception the add-in actually raised.
        Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
        // Trim drops trailing line breaks so each step prints on one line.
        Console.WriteLine(step + ": " + inner.GetType().Name + ": " + inner.Message.Trim());
    }
}
