namespace FormControls
{
    /// <summary>
    /// Base of every field tag; ControlFactory.ToControl builds the control that matches the
    /// runtime tag type.
    /// </summary>
    public abstract class FieldTag
    {
    }

    /// <summary>
    /// A field tag whose control is a text box or a value list named after ControlName.
    /// </summary>
    public abstract class ValueFieldTag : FieldTag
    {
        public string ControlName { get; set; }
    }
}
