using System.Collections.Generic;

namespace FormControls
{
    /// <summary>
    /// A check box field.
    /// </summary>
    public class CheckFieldTag : FieldTag
    {
        public string Name { get; set; }

        public bool IsChecked { get; set; }
    }

    /// <summary>
    /// A free text field.
    /// </summary>
    public class StringFieldTag : ValueFieldTag
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// A list of texts.
    /// </summary>
    public class StringListFieldTag : ValueFieldTag
    {
        public IEnumerable<string> List { get; set; }
    }

    /// <summary>
    /// A list of numbers, each shown within Min and Max like a numeric text field.
    /// </summary>
    public class DoubleListFieldTag : ValueFieldTag
    {
        public IEnumerable<double> List { get; set; }

        public double Min { get; set; }

        public double Max { get; set; }
    }

    /// <summary>
    /// A list of whole numbers.
    /// </summary>
    public class IntegerListFieldTag : ValueFieldTag
    {
        public IEnumerable<int> List { get; set; }
    }
}
