using System;

namespace Categories
{
    /// <summary>
    /// The group a record's value belongs to.
    /// </summary>
    public class PrimaryAttribute : Attribute { }

    public class SecondaryAttribute : Attribute { }

    public class BasicAttribute : Attribute { }

    public class ExtendedAttribute : Attribute { }

    public class SpecialAttribute : Attribute { }

    public class AdvancedAttribute : Attribute { }
}
