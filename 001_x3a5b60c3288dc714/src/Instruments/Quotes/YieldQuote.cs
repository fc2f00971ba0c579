/*
 * An InstrumentBase record that adds seven yields, each set once by the constructor. Yield1 is
 * marked Limit and Yield2 to Yield7 Deviation.
 */
using System;

namespace Instruments.Quotes
{
    public class YieldQuote : InstrumentBase
    {
        private readonly double yield1;
        private readonly double yield2;
        private readonly double yield3;
        private readonly double yield4;
        private readonly double yield5;
        private readonly double yield6;
        private readonly double yield7;

        [Limit] public virtual double Yield1 => yield1;
        [Deviation] public virtual double Yield2 => yield2;
        [Deviation] public virtual double Yield3 => yield3;
        [Deviation] public virtual double Yield4 => yield4;
        [Deviation] public virtual double Yield5 => yield5;
        [Deviation] public virtual double Yield6 => yield6;
        [Deviation] public virtual double Yield7 => yield7;

        /// <summary>
        /// Yields are stored in parameter order. Ordering still comes only from
        /// InstrumentBase.CompareTo on keys, rank and weight, so two quotes that differ only in
        /// their yields compare as 0.
        /// </summary>
        public YieldQuote(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt,
                  double yield1, double yield2, double yield3, double yield4, double yield5, double yield6, double yield7) : base(variableX, variableY, modelCategoryID, yAmt)
        {
            this.yield1 = yield1;
            this.yield2 = yield2;
            this.yield3 = yield3;
            this.yield4 = yield4;
            this.yield5 = yield5;
            this.yield6 = yield6;
            this.yield7 = yield7;
        }
    }
}
