/*
 * A read-only record shaped like ContractTerms, but with sixteen double measures in place of
 * thirteen amounts, the code exposed as Symbol and the name as Name. The first six arguments go
 * unchanged to CycleInstrumentBase. The rest are copied into readonly fields that virtual getters
 * return.
 */
using System;

namespace Instruments.Quotes
{
    public class ExtendedContractTerms : CycleInstrumentBase
    {
        /// <summary>
        /// Set from the constructor's name parameter, which shadows this field, hence this.name.
        /// </summary>
        private readonly string name;
        /// <summary>
        /// Receives the constructor's code argument. Unlike ContractTerms, this class has no Code
        /// property.
        /// </summary>
        private readonly string symbol;
        /// <summary>
        /// Holds cycleSequenceNumber as given, with no range check, so zero or negative values are
        /// kept.
        /// </summary>
        private readonly int lots;
        private readonly double measure1;
        private readonly double measure2;
        private readonly double measure3;
        private readonly double measure4;
        private readonly double measure5;
        private readonly double measure6;
        private readonly double measure7;
        private readonly double measure8;
        private readonly double measure9;
        private readonly double measure10;
        private readonly double measure11;
        private readonly double measure12;
        private readonly double measure13;
        private readonly double measure14;
        private readonly double measure15;
        private readonly double measure16;

        public virtual string Name => name;
        public virtual string Symbol => symbol;
        public virtual int Lots => lots;
        public virtual double Measure1 => measure1;
        public virtual double Measure2 => measure2;
        public virtual double Measure3 => measure3;
        public virtual double Measure4 => measure4;
        public virtual double Measure5 => measure5;
        public virtual double Measure6 => measure6;
        public virtual double Measure7 => measure7;
        public virtual double Measure8 => measure8;
        public virtual double Measure9 => measure9;
        public virtual double Measure10 => measure10;
        public virtual double Measure11 => measure11;
        public virtual double Measure12 => measure12;
        public virtual double Measure13 => measure13;
        public virtual double Measure14 => measure14;
        public virtual double Measure15 => measure15;
        public virtual double Measure16 => measure16;

        /// <summary>
        /// The twenty-five parameters are matched by position, and measure1 to measure16 fill
        /// Measure1 to Measure16 in order. A call with two doubles swapped still compiles and
        /// stores them swapped. The list matches ContractTerms up to cycleSequenceNumber, so
        /// switching a call between the two types changes only the trailing doubles.
        /// </summary>
        public ExtendedContractTerms(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt, double xAmt, int cycle,
                  string name,
                  string code, int cycleSequenceNumber,
                  double measure1, double measure2, double measure3, double measure4, double measure5,
                  double measure6, double measure7, double measure8, double measure9, double measure10,
                  double measure11, double measure12, double measure13, double measure14, double measure15,
                  double measure16
        ) : base(variableX, variableY, modelCategoryID, yAmt, xAmt, cycle)
        {
            this.name = name;
            // No this. prefix is needed because no parameter is named symbol.
            symbol = code;
            lots = cycleSequenceNumber;
            // Each measure is stored as passed, so NaN or infinite values reach the getters
            // unchanged.
            this.measure1 = measure1;
            this.measure2 = measure2;
            this.measure3 = measure3;
            this.measure4 = measure4;
            this.measure5 = measure5;
            this.measure6 = measure6;
            this.measure7 = measure7;
            this.measure8 = measure8;
            this.measure9 = measure9;
            this.measure10 = measure10;
            this.measure11 = measure11;
            this.measure12 = measure12;
            this.measure13 = measure13;
            this.measure14 = measure14;
            this.measure15 = measure15;
            this.measure16 = measure16;
        }
    }
}
