// Stand-in for Revit's Creation.Document (Document.Create): makes curve elements; each call needs an open transaction.
using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document document;

        internal Document(DB.Document document) { this.document = document; }

        /// <summary>The curve must lie in the sketch plane; it takes the first line style.</summary>
        public ModelCurve NewModelCurve(Curve curve, SketchPlane sketchPlane)
        {
            document.EnsureModifiable();
            var plane = sketchPlane.GetPlane();
            if (curve.Tessellate().Any(p => Math.Abs(plane.SignedDistanceTo(p)) > 1e-6)) throw new ArgumentException("The curve does not lie in the sketch plane.");
            var modelCurve = new ModelCurve();
            modelCurve.GeometryCurve = curve;
            modelCurve.Category = document.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            modelCurve.LineStyle = document.GetElement(GraphicsStyle.LineStyleIds(document).FirstOrDefault());
            return document.Add(modelCurve);
        }

        /// <summary>One detail curve per curve, owned by the view.</summary>
        public DetailCurveArray NewDetailCurveArray(View view, CurveArray curves)
        {
            document.EnsureModifiable();
            var lines = document.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            var lineStyle = document.GetElement(GraphicsStyle.LineStyleIds(document).FirstOrDefault());
            return new DetailCurveArray(curves.Select(c => document.Add(new DetailCurve { GeometryCurve = c, OwnerViewId = view.Id, Category = lines, LineStyle = lineStyle })).ToList());
        }
    }
}
