/*
 * Adds three values to the InstrumentBase keys, and none of them takes part in ordering.
 */
using System;
using Geometry;

namespace Instruments.Quotes
{
    /// <summary>
    /// Holds a description, an owning Vector and a single checked ratio.
    /// </summary>
    public class TrancheQuote : InstrumentBase
    {
        private readonly string description;
        private readonly Vector owner;
        private readonly double ratio;

        public virtual string Description => description;
        public virtual Vector Owner => owner;
        [Check] public virtual double Ratio => ratio;

        /// <summary>
        /// description and owner are stored as given, null included, since nothing here checks
        /// them.
        /// </summary>
        public TrancheQuote(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt,
                  string description, Vector owner, double ratio) : base(variableX, variableY, modelCategoryID, yAmt)
        {
            this.description = description;
            this.owner = owner;
            this.ratio = ratio;
        }
    }
}
