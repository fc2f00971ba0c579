/*
 * A DerivativeBase that adds eight double points, with Point5 and Point6 marked Sensitivity and
 * the others Estimate. All ten base arguments pass through unchanged, so ordering comes entirely
 * from DerivativeBase.CompareTo and ignores the points.
 */
using System;
using Geometry;
using Records;

namespace Instruments.Quotes
{
    /// <summary>
    /// IWeightedRecord is listed here rather than on DerivativeBase, so a DerivativeBase subclass
    /// implements it only if it declares it, as this class and SwapQuote do.
    /// </summary>
    public class OptionQuote : DerivativeBase, IWeightedRecord
    {
        private readonly double point1;
        private readonly double point2;
        private readonly double point3;
        private readonly double point4;
        private readonly double point5;
        private readonly double point6;
        private readonly double point7;
        private readonly double point8;

        [Estimate] public virtual double Point1 => point1;
        [Estimate] public virtual double Point2 => point2;
        [Estimate] public virtual double Point3 => point3;
        [Estimate] public virtual double Point4 => point4;
        [Sensitivity] public virtual double Point5 => point5;
        [Sensitivity] public virtual double Point6 => point6;
        [Estimate] public virtual double Point7 => point7;
        [Estimate] public virtual double Point8 => point8;

        /// <summary>
        /// The first ten parameters are forwarded in order to DerivativeBase. point1 to point8 then
        /// fill Point1 to Point8 by position, with no range check.
        /// </summary>
        public OptionQuote(IComparable variableX, IComparable variableY, IComparable variableXSeperate, IComparable variableYSeperate, int modelCategoryID, double yAmt,
                  QuoteMode analysisType, double factor, QuoteCategory rejectionCriterion, Orientation analysisLogsAccountsType,
                  double point1, double point2, double point3, double point4, double point5, double point6, double point7, double point8
        ) : base(variableX, variableY, variableXSeperate, variableYSeperate, modelCategoryID, yAmt, analysisType, factor, rejectionCriterion, analysisLogsAccountsType)
        {
            this.point1 = point1;
            this.point2 = point2;
            this.point3 = point3;
            this.point4 = point4;
            this.point5 = point5;
            this.point6 = point6;
            this.point7 = point7;
            this.point8 = point8;
        }
    }
}
