using System;

namespace Instruments.Quotes
{
    /// <summary>
    /// Immutable record of nine curve points, each marked with CurvePoint; the six leading keys go
    /// to CycleInstrumentBase unchanged.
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

        public RateCurve(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt, double xAmt, int cycle,
                  double smallX,
                  double smallY, double bigX, double bigY, double tinyX, double tinyY, double zY, double xY, double xX) : base(variableX, variableY, modelCategoryID, yAmt, xAmt, cycle)
        {
            // Parameters map to fields by position, not by name: smallX becomes Rate1, smallY
            // Rate2, and so on up to xX as Rate9. Reordering the parameters silently reassigns the
            // rates.
            rate1 = smallX;
            rate2 = smallY;
            rate3 = bigX;
            rate4 = bigY;
            rate5 = tinyX;
            rate6 = tinyY;
            rate7 = zY;
            rate8 = xY;
            rate9 = xX;
        }
    }
}
