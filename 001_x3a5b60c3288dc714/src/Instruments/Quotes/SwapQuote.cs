/*
 * A DerivativeBase that adds six legs and declares IDerivative and IWeightedRecord. The first
 * three legs are marked Parameter and the last three Result.
 */
using System;
using Geometry;
using Records;

namespace Instruments.Quotes
{
    public class SwapQuote : DerivativeBase, IDerivative, IWeightedRecord
    {
        private readonly double leg1;
        private readonly double leg2;
        private readonly double leg3;
        private readonly double leg4;
        private readonly double leg5;
        private readonly double leg6;

        [Parameter] public virtual double Leg1 => leg1;
        [Parameter] public virtual double Leg2 => leg2;
        [Parameter] public virtual double Leg3 => leg3;
        [Result] public virtual double Leg4 => leg4;
        [Result] public virtual double Leg5 => leg5;
        [Result] public virtual double Leg6 => leg6;

        /// <summary>
        /// The ten leading arguments go to DerivativeBase in order, then leg1 to leg6 fill Leg1 to
        /// Leg6. Because the legs are not compared, an OptionQuote and a SwapQuote with equal base
        /// values sort as equal.
        /// </summary>
        public SwapQuote(IComparable variableX, IComparable variableY, IComparable variableXSeperate, IComparable variableYSeperate, int modelCategoryID, double yAmt,
                  QuoteMode analysisType, double factor, QuoteCategory rejectionCriterion, Orientation analysisLogsAccountsType,
                  double leg1, double leg2, double leg3, double leg4, double leg5, double leg6
        ) : base(variableX, variableY, variableXSeperate, variableYSeperate, modelCategoryID, yAmt, analysisType, factor, rejectionCriterion, analysisLogsAccountsType)
        {
            this.leg1 = leg1;
            this.leg2 = leg2;
            this.leg3 = leg3;
            this.leg4 = leg4;
            this.leg5 = leg5;
            this.leg6 = leg6;
        }
    }
}
