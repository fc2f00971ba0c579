using System.Collections.Generic;
using App.Sailing;

namespace Entries
{
    /// <summary>
    /// Entries of values against records. Where a second or third record is null, the first one
    /// stands for it.
    /// </summary>
    public record ValueEntry(double Value, ItemRecord Record) : Describable;

    public record TripleEntry(double Value1, double Value2, double Value3, ItemRecord Record) : Describable;

    public record TransferEntry(double Value1, double Value2, double Value3, double Value4, ItemRecord Record, ItemRecord SecondRecord) : Describable;

    public record ExchangeEntry(double Value1, double Value2, double Value3, double Value4, ItemRecord Record, ItemRecord SecondRecord) : Describable;

    public record SplitEntry(double Value1, double Value2, double Value3, double Value4, double Value5, ItemRecord Record, ItemRecord SecondRecord, ItemRecord ThirdRecord) : Describable;

    public record RangeEntry(double Value1, double Value2, double Value3, double Value4, double Value5, double Value6, ItemRecord Record) : Describable;

    public record PairEntry(double Value1, double Value2) : Describable;

    /// <summary>
    /// A list of value entries, null ones allowed, under one record.
    /// </summary>
    public record ListEntry(List<ValueEntry> Items, ItemRecord Record) : Describable;

    public record LinkEntry(double Value1, Describable First, double Value2, Describable Second, double Value3, double Value4) : Describable;

    public record ElementEntry(Describable Element, double Value1, double Value2, double Value3, double Value4, double Value5) : Describable;
}
