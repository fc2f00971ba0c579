/*
 * A read-only InstrumentBase record that adds ten double coupons, set once by the constructor.
 * Coupon1 carries Limit, Coupon2 Deviation, Coupon3 Estimate and Coupon5 to Coupon10 Check.
 * Coupon4 carries no attribute.
 */
using System;

namespace Instruments.Quotes
{
    public class CouponQuote : InstrumentBase
    {
        private readonly double coupon1;
        private readonly double coupon2;
        private readonly double coupon3;
        private readonly double coupon4;
        private readonly double coupon5;
        private readonly double coupon6;
        private readonly double coupon7;
        private readonly double coupon8;
        private readonly double coupon9;
        private readonly double coupon10;

        [Limit] public virtual double Coupon1 => coupon1;
        [Deviation] public virtual double Coupon2 => coupon2;
        [Estimate] public virtual double Coupon3 => coupon3;
        public virtual double Coupon4 => coupon4;
        [Check] public virtual double Coupon5 => coupon5;
        [Check] public virtual double Coupon6 => coupon6;
        [Check] public virtual double Coupon7 => coupon7;
        [Check] public virtual double Coupon8 => coupon8;
        [Check] public virtual double Coupon9 => coupon9;
        [Check] public virtual double Coupon10 => coupon10;

        /// <summary>
        /// The four leading arguments go to InstrumentBase, and coupon1 to coupon10 then fill
        /// Coupon1 to Coupon10 by position. The coupons take no part in InstrumentBase.CompareTo,
        /// so two quotes with equal keys, rank and weight compare as 0 whatever their coupons hold.
        /// </summary>
        public CouponQuote(IComparable variableX, IComparable variableY, int modelCategoryID, double yAmt,
                  double coupon1, double coupon2, double coupon3, double coupon4, double coupon5, double coupon6, double coupon7, double coupon8, double coupon9, double coupon10
        ) : base(variableX, variableY, modelCategoryID, yAmt)
        {
            this.coupon1 = coupon1;
            this.coupon2 = coupon2;
            this.coupon3 = coupon3;
            this.coupon4 = coupon4;
            this.coupon5 = coupon5;
            this.coupon6 = coupon6;
            this.coupon7 = coupon7;
            this.coupon8 = coupon8;
            this.coupon9 = coupon9;
            this.coupon10 = coupon10;
        }
    }
}
