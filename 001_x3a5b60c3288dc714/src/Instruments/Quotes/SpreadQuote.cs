/*
 * An InstrumentBase record that adds six spreads and also declares ISpreadInstrument. Spread1 to
 * Spread3 are marked PrimaryMeasure and Spread4 to Spread6 SecondaryMeasure.
 */
using System;

namespace Instruments.Quotes
{
    public class SpreadQuote : InstrumentBase, ISpreadInstrument
    {
        private readonly double spread1;
        private readonly double spread2;
        private readonly double spread3;
        private readonly double spread4;
        private readonly double spread5;
        private readonly double spread6;

        [PrimaryMeasure] public virtual double Spread1 => spread1;
        [PrimaryMeasure] public virtual double Spread2 => spread2;
        [PrimaryMeasure] public virtual double Spread3 => spread3;
        [SecondaryMeasure] public virtual double Spread4 => spread4;
        [SecondaryMeasure] public virtual double Spread5 => spread5;
        [SecondaryMeasure] public virtual double Spread6 => spread6;

        /// <summary>
        /// The spreads are kept exactly as passed and take no part in InstrumentBase.CompareTo.
        /// Quotes with equal keys, rank and weight therefore tie whatever their spreads hold.
        /// </summary>
        public SpreadQuote(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt,
                  double spread1, double spread2, double spread3, double spread4, double spread5, double spread6) : base(variableX, variableY, modelCategoryID, yAmt)
        {
            this.spread1 = spread1;
            this.spread2 = spread2;
            this.spread3 = spread3;
            this.spread4 = spread4;
            this.spread5 = spread5;
            this.spread6 = spread6;
        }
    }
}
