// Stand-in for Revit's Analysis.Polyloop: a closed loop of points.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Analysis
{
    public class Polyloop
    {
        private readonly List<XYZ> points;

        public Polyloop(IList<XYZ> points) { this.points = points.ToList(); }

        public IList<XYZ> GetPoints() => points.ToList();
    }
}
