/*
 * An immutable record that hands six arguments unchanged to CycleInstrumentBase and keeps its own
 * name, code, count and thirteen double amounts. Its own fields are readonly and are set only in
 * the constructor. Each field is read back through a virtual getter.
 */
using System;

namespace Instruments.Quotes
{
    public class ContractTerms : CycleInstrumentBase
    {
        /// <summary>
        /// Filled from the constructor's name parameter, since there is no parameter called title.
        /// </summary>
        private readonly string title;
        private readonly string code;
        /// <summary>
        /// Holds the constructor's cycleSequenceNumber argument as given, so zero or negative
        /// values are kept.
        /// </summary>
        private readonly int lots;
        private readonly double amount1;
        private readonly double amount2;
        private readonly double amount3;
        private readonly double amount4;
        private readonly double amount5;
        private readonly double amount6;
        private readonly double amount7;
        private readonly double amount8;
        private readonly double amount9;
        private readonly double amount10;
        private readonly double amount11;
        private readonly double amount12;
        private readonly double amount13;

        public virtual string Title => title;
        public virtual string Code => code;
        public virtual int Lots => lots;
        public virtual double Amount1 => amount1;
        public virtual double Amount2 => amount2;
        public virtual double Amount3 => amount3;
        public virtual double Amount4 => amount4;
        public virtual double Amount5 => amount5;
        public virtual double Amount6 => amount6;
        public virtual double Amount7 => amount7;
        public virtual double Amount8 => amount8;
        public virtual double Amount9 => amount9;
        public virtual double Amount10 => amount10;
        public virtual double Amount11 => amount11;
        public virtual double Amount12 => amount12;
        public virtual double Amount13 => amount13;

        /// <summary>
        /// Arguments are matched by position. variableX through cycle go to the base constructor,
        /// then name, code, cycleSequenceNumber and amount1 to amount13 fill this class's fields in
        /// that order. A call site that swaps two adjacent doubles still compiles and stores the
        /// amounts swapped.
        /// </summary>
        public ContractTerms(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt, double xAmt, int cycle,
                  string name,
                  string code, int cycleSequenceNumber,
                  double amount1, double amount2, double amount3, double amount4, double amount5,
                  double amount6, double amount7, double amount8, double amount9, double amount10,
                  double amount11, double amount12, double amount13
        ) : base(variableX, variableY, modelCategoryID, yAmt, xAmt, cycle)
        {
            title = name;
            // The this. prefix is needed because the parameter code hides the field of the same
            // name.
            this.code = code;
            lots = cycleSequenceNumber;
            // amountN goes to AmountN for every N from 1 to 13, with no range or NaN check.
            this.amount1 = amount1;
            this.amount2 = amount2;
            this.amount3 = amount3;
            this.amount4 = amount4;
            this.amount5 = amount5;
            this.amount6 = amount6;
            this.amount7 = amount7;
            this.amount8 = amount8;
            this.amount9 = amount9;
            this.amount10 = amount10;
            this.amount11 = amount11;
            this.amount12 = amount12;
            this.amount13 = amount13;
        }
    }
}
