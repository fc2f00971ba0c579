using System;

namespace Annotations
{
    /// <summary>
    /// Markers that sort a record's properties into groups.
    /// </summary>
    public class PrimaryAttribute : Attribute { }

    public class LockedAttribute : Attribute { }

    public class LayoutAttribute : Attribute { }

    public class MeasuredAttribute : Attribute { }

    public class PinnedAttribute : Attribute { }

    public class OptionalAttribute : Attribute { }

    public class PersistedAttribute : Attribute { }

    public class KeyedAttribute : Attribute { }
}
