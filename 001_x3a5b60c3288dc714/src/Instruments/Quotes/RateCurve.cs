/*
 * A CycleInstrumentBase record that adds nine double rates, each exposed by a virtual getter
 * marked CurvePoint. The six leading arguments go to the base constructor before the rates are
 * stored, and nothing changes the rates afterwards.
 */
using System;

namespace Instruments.Quotes
{
    /// <summary>
    /// Unlike ContractTerms, this record carries no name, code or count, only the rates.
    /// </summary>
    public class RateCurve : CycleInstrumentBase
    {
        private readonly double rate1;
        private readonly double rate2;
        private readonly double rate3;
        private readonly double rate4;
        private readonly double rate5;
        private readonly double rate6;
        private readonly double rate7;
        private readonly double rate8;
        private readonly double rate9;

        [CurvePoint] public virtual double Rate1 => rate1;
        [CurvePoint] public virtual double Rate2 => rate2;
        [CurvePoint] public virtual double Rate3 => rate3;
        [CurvePoint] public virtual double Rate4 => rate4;
        [CurvePoint] public virtual double Rate5 => rate5;
        [CurvePoint] public virtual double Rate6 => rate6;
        [CurvePoint] public virtual double Rate7 => rate7;
        [CurvePoint] public virtual double Rate8 => rate8;
        [CurvePoint] public virtual double Rate9 => rate9;

        /// <summary>
        /// rate1 sits on its own line but is still the seventh positional argument, right after
        /// cycle. Rates are stored as given, with no ordering or range check, so NaN or negative
        /// values pass through.
        /// </summary>
        public RateCurve(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt, double xAmt, int cycle,
                  double rate1,
                  double rate2, double rate3, double rate4, double rate5, double rate6, double rate7, double rate8, double rate9) : base(variableX, variableY, modelCategoryID, yAmt, xAmt, cycle)
        {
            // Each rateN parameter sets RateN. Callers pass the rates by position, so reordering
            // the parameters would silently swap the rates that callers give.
            this.rate1 = rate1;
            this.rate2 = rate2;
            this.rate3 = rate3;
            this.rate4 = rate4;
            this.rate5 = rate5;
            this.rate6 = rate6;
            this.rate7 = rate7;
            this.rate8 = rate8;
            this.rate9 = rate9;
        }
    }
}
