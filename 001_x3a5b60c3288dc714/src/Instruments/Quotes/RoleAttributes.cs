using System;

namespace Instruments.Quotes
{
    /// <summary>
    /// The role of a record's value: a criterion, an estimate, a sensitivity, a checked value, a
    /// curve point, a result, a limit, a deviation, or a primary or secondary measure.
    /// </summary>
    public class CriterionAttribute : Attribute { }

    public class EstimateAttribute : Attribute { }

    public class SensitivityAttribute : Attribute { }

    public class CheckAttribute : Attribute { }

    public class CurvePointAttribute : Attribute { }

    public class ResultAttribute : Attribute { }

    public class LimitAttribute : Attribute { }

    public class DeviationAttribute : Attribute { }

    public class PrimaryMeasureAttribute : Attribute { }

    public class SecondaryMeasureAttribute : Attribute { }

    /// <summary>
    /// Marks a record of a spread between two instruments.
    /// </summary>
    public interface ISpreadInstrument { }
}
