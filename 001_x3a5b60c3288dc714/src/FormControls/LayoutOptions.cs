namespace FormControls
{
    /// <summary>
    /// Sizes used when building form controls; a value of zero or less counts as unset.
    /// </summary>
    public struct LayoutOptions
    {
        /// <summary>
        /// Height of a single-line control and of one row in a list.
        /// </summary>
        public double DefaultHeight { get; set; }

        /// <summary>
        /// Least height of a grid row that holds a collection control.
        /// </summary>
        public double MinRowHeight { get; set; }

        /// <summary>
        /// Greatest height of a form in device pixels.
        /// </summary>
        public double MaxHeight { get; set; }

        /// <summary>
        /// Returns a copy whose unset values are replaced by the defaults; set values are kept.
        /// </summary>
        public LayoutOptions WithDefaults()
        {
            return new LayoutOptions()
            {
                DefaultHeight = DefaultHeight > 0 ? DefaultHeight : 25,
                MinRowHeight = MinRowHeight > 0 ? MinRowHeight : 100,
                MaxHeight = MaxHeight > 0 ? MaxHeight : 1200
            };
        }
    }
}
