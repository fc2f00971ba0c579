/*
 * Abstract base for the simpler quote records. It keeps two comparable keys, a rank and a weight,
 * and sorts records by them. CouponQuote, SpreadQuote, TrancheQuote and YieldQuote add their own
 * fields on top.
 */
using System;
using Records;

namespace Instruments.Quotes
{
    public abstract class InstrumentBase : IInstrument, IPairedRecord, IRecord, BindingContext, IComparable<IRecord>, IDescribable, IKeyedRecord, ICategorizedRecord, IWeightedRecord
    {
        private readonly IComparable firstKey;
        private readonly IComparable secondKey;
        private readonly int rank;
        private readonly double weight;

        public virtual IComparable FirstKey => firstKey;
        public virtual IComparable SecondKey => secondKey;
        public virtual int Rank => rank;
        public virtual double Weight => weight;

        /// <summary>
        /// The constructor is public, but since the class is abstract it can run only as part of a
        /// derived constructor.
        /// </summary>
        public InstrumentBase(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt)
        {
            firstKey = variableX;
            secondKey = variableY;
            rank = modelCategoryID;
            weight = yAmt;
        }

        /// <summary>
        /// Compares FirstKey, SecondKey, Rank and Weight in that order, stopping at the first
        /// nonzero result. Subclass fields are never consulted, so a YieldQuote and a CouponQuote
        /// with the same four values compare as 0. Records of other types are ordered by type name.
        /// </summary>
        public int CompareTo(IRecord other)
        {
            var instrument = other as InstrumentBase;
            if (instrument == null) return GetType().Name.CompareTo(other.GetType().Name);

            int result = FirstKey.CompareTo(instrument.FirstKey);
            if (result != 0) return result;

            result = SecondKey.CompareTo(instrument.SecondKey);
            if (result != 0) return result;

            result = Rank.CompareTo(instrument.Rank);
            if (result != 0) return result;

            return Weight.CompareTo(instrument.Weight);
        }
    }
}
