namespace Elements
{
    /// <summary>
    /// Cross-section profiles given by their dimensions, Value1 onwards; ProfileI has none.
    /// </summary>
    public record ProfileA(double Value1, double Value2, double Value3, double Value4) : Describable;

    public record ProfileB(double Value1, double Value2, double Value3) : Describable;

    public record ProfileC(double Value1, double Value2, double Value3, double Value4) : Describable;

    public record ProfileD(double Value1, double Value2, double Value3, double Value4) : Describable;

    public record ProfileE(double Value1, double Value2, double Value3, double Value4, double Value5) : Describable;

    /// <summary>
    /// Nine positional dimensions. Callers and deconstruction depend on this order, so reordering
    /// parameters changes the meaning of existing calls without any compile error.
    /// </summary>
    public record ProfileF(double Value1, double Value2, double Value3, double Value4, double Value5, double Value6, double Value7, double Value8, double Value9) : Describable;

    public record ProfileG(double Value1, double Value2, double Value3) : Describable;

    public record ProfileH(double Value1, double Value2, double Value3, double Value4, double Value5, double Value6) : Describable;

    /// <summary>
    /// With no dimensions, every ProfileI equals every other ProfileI under record value equality.
    /// </summary>
    public record ProfileI : Describable;

    public record ProfileJ(double Value1, double Value2, double Value3, double Value4) : Describable;

    public record ProfileK(double Value1, double Value2, double Value3, double Value4, double Value5, double Value6) : Describable;

    public record ProfileL(double Value1, double Value2) : Describable;
}
