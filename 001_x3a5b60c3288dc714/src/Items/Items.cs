using App.Sailing;
using Display;

namespace Items
{
    /// <summary>
    /// Items that tie an Element to the Record it belongs to, or place a record by its values.
    /// </summary>
    public record AssignedItem(Describable Element, ItemRecord Record) : Describable, DisplayItem;

    public record MountedItem(Describable Element, ItemRecord Record) : Describable, DisplayItem;

    public record AttachedItem(Describable Element, ItemRecord Record) : Describable, DisplayItem;

    public record FittedItem(Describable Element, ItemRecord Record) : Describable, DisplayItem;

    public record StoredItem(Describable Element, ItemRecord Record) : Describable, DisplayItem;

    public record PositionedItem(double Value1, double Value2, ItemRecord Record) : Describable, DisplayItem;

    public record ArrangedItem(double Value1, double Value2, double Value3, double Value4, ItemRecord Record) : Describable, DisplayItem;
}
