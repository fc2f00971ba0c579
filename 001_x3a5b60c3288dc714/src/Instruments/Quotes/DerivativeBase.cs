/*
 * Abstract base for derivative quotes that stores four comparable keys, a slot, an amount, three
 * values marked Criterion and an Orientation, and defines how such records sort. OptionQuote and
 * SwapQuote pass all ten values through the protected constructor. They inherit CompareTo without
 * overriding it.
 */
using System;
using Geometry;
using Records;

namespace Instruments.Quotes
{
    public abstract class DerivativeBase : ISeparatedRecord, IRecord, BindingContext, IComparable<IRecord>, IDescribable, IInstrument, IPairedRecord, IKeyedRecord, ICategorizedRecord
    {
        private readonly IComparable label;
        private readonly IComparable code;
        private readonly IComparable group;
        private readonly IComparable region;
        private readonly int slot;
        private readonly double amount;
        private readonly QuoteMode mode;
        private readonly double factor;
        private readonly QuoteCategory category;
        /// <summary>
        /// The Orientation.Default initializer runs first, but the constructor then overwrites it
        /// with its last argument.
        /// </summary>
        private readonly Orientation style = Orientation.Default;

        public virtual IComparable Label => label;
        public virtual IComparable Code => code;
        public virtual IComparable Group => group;
        public virtual IComparable Region => region;
        public virtual int Slot => slot;
        public virtual double Amount => amount;
        [Criterion] public virtual QuoteMode Mode => mode;
        [Criterion] public virtual double Factor => factor;
        [Criterion] public virtual QuoteCategory Category => category;
        public virtual Orientation Style => style;

        /// <summary>
        /// Parameters map to fields by position: variableX to Label, variableY to Code,
        /// variableXSeperate to Group, variableYSeperate to Region, modelCategoryID to Slot and
        /// yAmt to Amount.
        /// </summary>
        protected DerivativeBase(IComparable variableX, IComparable variableY, IComparable variableXSeperate, IComparable variableYSeperate, int modelCategoryID, double yAmt,
                  QuoteMode analysisType, double factor, QuoteCategory rejectionCriterion, Orientation analysisLogsAccountsType)
        {
            label = variableX;
            code = variableY;
            group = variableXSeperate;
            region = variableYSeperate;
            slot = modelCategoryID;
            amount = yAmt;
            mode = analysisType;
            this.factor = factor;
            category = rejectionCriterion;
            style = analysisLogsAccountsType;
        }

        /// <summary>
        /// Orders by Label, then Region, Slot, Group, Code and Amount, returning the first nonzero
        /// result. Mode, Factor, Category and Style never affect the order. Example: two quotes
        /// with equal Label and Region and slots 2 and 5 give 2.CompareTo(5), which is negative,
        /// before Group is looked at.
        /// </summary>
        public int CompareTo(IRecord other)
        {
            var derivative = other as DerivativeBase;
            // A record that is not a DerivativeBase, such as an InstrumentBase subclass, is
            // ordered by type name instead. For example, an OptionQuote against a CouponQuote
            // compares "OptionQuote" with "CouponQuote".
            if (derivative == null) return GetType().Name.CompareTo(other.GetType().Name);

            int result = Label.CompareTo(derivative.Label);
            if (result != 0) return result;

            result = Region.CompareTo(derivative.Region);
            if (result != 0) return result;

            result = Slot.CompareTo(derivative.Slot);
            if (result != 0) return result;

            result = Group.CompareTo(derivative.Group);
            if (result != 0) return result;

            result = Code.CompareTo(derivative.Code);
            if (result != 0) return result;

            // double.CompareTo puts NaN before every other amount and treats two NaNs as equal, so
            // NaN amounts still get a consistent place.
            return Amount.CompareTo(derivative.Amount);
        }
    }
}
