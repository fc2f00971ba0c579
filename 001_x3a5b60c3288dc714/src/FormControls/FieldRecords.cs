using System;
using System.Collections.Generic;
using System.Globalization;

namespace FormControls
{
    /// <summary>
    /// Kinds of number a numeric text field accepts; Number accepts any, the others add a rule
    /// each and can be combined.
    /// </summary>
    [Flags]
    public enum RuleKind
    {
        Number = 0,
        Integer = 1,
        Positive = 2
    }

    /// <summary>
    /// A numeric text field; a NaN value is unset and leaves the box empty.
    /// </summary>
    public class TextFieldTag : ValueFieldTag
    {
        public double Value { get; set; } = double.NaN;

        public double Min { get; set; }

        public double Max { get; set; }

        public RuleKind AcceptedTypes { get; set; }
    }

    /// <summary>
    /// A whole-number text field.
    /// </summary>
    public class NumericFieldTag : ValueFieldTag
    {
        public int Value { get; set; }
    }

    /// <summary>
    /// An option of a choice field: KeyValue identifies it, Tag is the value read back.
    /// </summary>
    public class ChoiceItem
    {
        public object KeyValue { get; set; }

        public object Tag { get; set; }
    }

    /// <summary>
    /// A node of a collection control's tree; Value is the item it stands for, Child its nodes.
    /// </summary>
    public class FieldRule
    {
        public string Text { get; set; }

        public object Value { get; set; }

        public FieldRule Parent { get; set; }

        public List<FieldRule> Child { get; } = new List<FieldRule>();

        public bool? IsChecked { get; set; } = false;

        public bool IsSelectable { get; set; } = true;
    }

    /// <summary>
    /// Data context of a collection control: the top nodes of its tree.
    /// </summary>
    public class RecordSet
    {
        public List<FieldRule> RootCategories { get; }

        public RecordSet(List<FieldRule> rules)
        {
            RootCategories = rules;
        }
    }

    /// <summary>
    /// Converts numeric field text both ways in the current culture.
    /// </summary>
    public static class ValueConverter
    {
        /// <summary>
        /// Blank text gives the fallback; text that is no number or breaks a rule of types gives
        /// null.
        /// </summary>
        public static double? SafeConvToDouble(string text, double fallback, RuleKind types)
        {
            if (string.IsNullOrWhiteSpace(text))
                return fallback;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double value))
                return null;
            if (types.HasFlag(RuleKind.Integer) && value != Math.Floor(value))
                return null;
            if (types.HasFlag(RuleKind.Positive) && value <= 0)
                return null;
            return value;
        }

        /// <summary>
        /// Brings the value within min and max when they make a range (min below max) and rounds
        /// it to the given number of decimals.
        /// </summary>
        public static string FormatNumber(this double value, double min, double max, int digits)
        {
            if (min < max)
                value = Math.Min(Math.Max(value, min), max);
            return Math.Round(value, digits).ToString(CultureInfo.CurrentCulture);
        }
    }
}
