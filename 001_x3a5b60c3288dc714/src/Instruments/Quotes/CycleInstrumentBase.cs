using System;

namespace Instruments.Quotes
{
    /// <summary>
    /// Base for the records kept per cycle: the two keys, rank and weight of InstrumentBase, plus a
    /// second amount and the cycle.
    /// </summary>
    public abstract class CycleInstrumentBase : InstrumentBase
    {
        protected CycleInstrumentBase(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt, double xAmt, int cycle)
            : base(variableX, variableY, modelCategoryID, yAmt)
        {
            XAmount = xAmt;
            Cycle = cycle;
        }

        public virtual double XAmount { get; }

        public virtual int Cycle { get; }
    }
}
