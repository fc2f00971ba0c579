// Stand-in for Revit's FillPatternElement, FillPattern and LinePatternElement.
namespace Autodesk.Revit.DB
{
    public class FillPattern
    {
        public FillPattern(string name, bool isSolidFill)
        {
            Name = name;
            IsSolidFill = isSolidFill;
        }

        public string Name { get; }
        public bool IsSolidFill { get; }
    }

    public class FillPatternElement : Element
    {
        private FillPattern pattern;

        public FillPattern GetFillPattern() => pattern;

        /// <summary>The element takes the pattern's name.</summary>
        public void SetFillPattern(FillPattern fillPattern)
        {
            pattern = fillPattern;
            Name = fillPattern.Name;
        }
    }

    public class LinePatternElement : Element
    {
    }
}
