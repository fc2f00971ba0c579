/*
 * Carries a height with curve loops and polylines; Loops has no initializer and Elements starts
 * null, so both can be null.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using Geometry;

namespace RvCameraPlanner.Views
{
    public class FootprintData
    {
        public double Height { get; set; }
        public List<CurveLoop> Loops { get; set; }
        public List<Polyline> Elements { get; set; } = null;

        public FootprintData()
        {
        }
    }
}
