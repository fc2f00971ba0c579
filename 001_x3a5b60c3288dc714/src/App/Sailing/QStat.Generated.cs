/*
 * Declares mutable record classes in which every property reads or writes one private backing
 * field with no check, conversion or change notice, plus two report-node classes made only of
 * auto-properties. No member calls another, except PriceQuote's explicit ReportRecord members,
 * which forward to its own virtual properties. The attributes are the only per-member metadata,
 * and nothing in these classes reads them. No value is derived from any other, so callers must
 * keep related figures consistent. This line turns off every compiler warning for the rest of the
 * file, including the nullable warnings that the uninitialised non-nullable title fields would
 * otherwise raise.
 */
#pragma warning disable
#nullable enable

namespace App.Sailing
{
    using Annotations;
    using Core;
    using Descriptions;
    using Geometry;
    using Persistence;

    /// <summary>
    /// Holds a title, four Vector values and 28 doubles, with no constructor or initializers. A
    /// fresh instance therefore has ScaleX, ScaleY and Opacity at 0, not 1, and callers that need
    /// other starting values must set them after construction.
    /// </summary>
    public class ChartStyle : IIdentified, ValueRecord, SummaryRecord, ItemRecord, IDetailed, Core.BindingContext, IPersistent, IValueSet, Describable, IMetadata
    {
        /// <summary>
        /// Declared non-nullable but never assigned here, so Title reads null until a caller sets
        /// it.
        /// </summary>
        private string title;
        private double width;
        private double height;
        private double depth;
        /// <summary>
        /// The Vector fields are not initialised here, so each one holds its type's default until
        /// its setter runs.
        /// </summary>
        private Vector primaryLayer;
        private Vector secondaryLayer;
        private Vector tertiaryLayer;
        private Vector background;
        private double marginLeft;
        private double marginRight;
        private double marginTop;
        private double marginBottom;
        private double paddingLeft;
        private double paddingRight;
        private double paddingTop;
        private double paddingBottom;
        private double offsetX;
        private double offsetY;
        private double scaleX;
        private double scaleY;
        private double rotation;
        private double skewX;
        private double skewY;
        private double opacity;
        private double borderWidth;
        private double borderTop;
        private double borderRight;
        private double borderBottom;
        private double borderLeft;
        private double shadowX;
        private double shadowY;
        private double shadowBlur;
        private double shadowSpread;

        /// <summary>
        /// Because Title is an override, code that holds the object through its base type reads and
        /// writes this same field.
        /// </summary>
        public override string Title
        {
            get => title;
            set => title = value;
        }

        /// <summary>
        /// Width and Height share the Primary tag, and the setter stores any double unchanged,
        /// including negatives, NaN and infinity.
        /// </summary>
        [Primary]
        public virtual double Width
        {
            get => width;
            set => width = value;
        }

        [Primary]
        public virtual double Height
        {
            get => height;
            set => height = value;
        }

        /// <summary>
        /// The Locked tag does not stop the setter: assigning Depth always overwrites the field, as
        /// for every other property here.
        /// </summary>
        [Locked]
        public virtual double Depth
        {
            get => depth;
            set => depth = value;
        }

        [Layout]
        public virtual Vector PrimaryLayer
        {
            get => primaryLayer;
            set => primaryLayer = value;
        }

        [Measured]
        public virtual Vector SecondaryLayer
        {
            get => secondaryLayer;
            set => secondaryLayer = value;
        }

        [Locked]
        public virtual Vector TertiaryLayer
        {
            get => tertiaryLayer;
            set => tertiaryLayer = value;
        }

        [Pinned]
        public virtual Vector Background
        {
            get => background;
            set => background = value;
        }

        /// <summary>
        /// The margin and padding properties are separate fields with no shared total, so setting
        /// MarginLeft to 4 changes no other side.
        /// </summary>
        [Layout]
        public virtual double MarginLeft
        {
            get => marginLeft;
            set => marginLeft = value;
        }

        [Layout]
        public virtual double MarginRight
        {
            get => marginRight;
            set => marginRight = value;
        }

        [Layout]
        public virtual double MarginTop
        {
            get => marginTop;
            set => marginTop = value;
        }

        [Layout]
        public virtual double MarginBottom
        {
            get => marginBottom;
            set => marginBottom = value;
        }

        [Layout]
        public virtual double PaddingLeft
        {
            get => paddingLeft;
            set => paddingLeft = value;
        }

        [Layout]
        public virtual double PaddingRight
        {
            get => paddingRight;
            set => paddingRight = value;
        }

        /// <summary>
        /// The padding tags differ by side: left and right are tagged Layout, top and bottom
        /// Measured. Code that selects properties by tag will see them in different groups.
        /// </summary>
        [Measured]
        public virtual double PaddingTop
        {
            get => paddingTop;
            set => paddingTop = value;
        }

        [Measured]
        public virtual double PaddingBottom
        {
            get => paddingBottom;
            set => paddingBottom = value;
        }

        /// <summary>
        /// Offset and scale values are stored as given: a ScaleX of 0 or a negative offset is kept
        /// without complaint.
        /// </summary>
        [Measured]
        public virtual double OffsetX
        {
            get => offsetX;
            set => offsetX = value;
        }

        [Measured]
        public virtual double OffsetY
        {
            get => offsetY;
            set => offsetY = value;
        }

        [Measured]
        public virtual double ScaleX
        {
            get => scaleX;
            set => scaleX = value;
        }

        [Measured]
        public virtual double ScaleY
        {
            get => scaleY;
            set => scaleY = value;
        }

        [Optional]
        public virtual double Rotation
        {
            get => rotation;
            set => rotation = value;
        }

        [Optional]
        public virtual double SkewX
        {
            get => skewX;
            set => skewX = value;
        }

        [Optional]
        public virtual double SkewY
        {
            get => skewY;
            set => skewY = value;
        }

        /// <summary>
        /// Apart from Title, Opacity is the only ChartStyle property without an attribute, and its
        /// setter does no clamping, so 1.5 or -0.2 are kept as they are.
        /// </summary>
        public virtual double Opacity
        {
            get => opacity;
            set => opacity = value;
        }

        /// <summary>
        /// BorderWidth and the four per-side borders are independent fields. Setting BorderWidth to
        /// 2 leaves BorderTop, BorderRight, BorderBottom and BorderLeft at whatever they held
        /// before.
        /// </summary>
        [Optional]
        public virtual double BorderWidth
        {
            get => borderWidth;
            set => borderWidth = value;
        }

        [Optional]
        public virtual double BorderTop
        {
            get => borderTop;
            set => borderTop = value;
        }

        [Optional]
        public virtual double BorderRight
        {
            get => borderRight;
            set => borderRight = value;
        }

        [Optional]
        public virtual double BorderBottom
        {
            get => borderBottom;
            set => borderBottom = value;
        }

        [Optional]
        public virtual double BorderLeft
        {
            get => borderLeft;
            set => borderLeft = value;
        }

        /// <summary>
        /// The four shadow values are independent, and none is checked for sign, so a negative
        /// ShadowBlur is stored as is.
        /// </summary>
        [Optional]
        public virtual double ShadowX
        {
            get => shadowX;
            set => shadowX = value;
        }

        [Optional]
        public virtual double ShadowY
        {
            get => shadowY;
            set => shadowY = value;
        }

        [Optional]
        public virtual double ShadowBlur
        {
            get => shadowBlur;
            set => shadowBlur = value;
        }

        [Optional]
        public virtual double ShadowSpread
        {
            get => shadowSpread;
            set => shadowSpread = value;
        }
    }

    /// <summary>
    /// This class has the same shape as ChartStyle: one title, then numeric and Vector values, each
    /// read and written directly through its backing field.
    /// </summary>
    public class ChartAnimation : IIdentified, ValueRecord, SummaryRecord, ItemRecord, IDetailed, Core.BindingContext, IPersistent, IValueSet, Describable, IMetadata
    {
        /// <summary>
        /// Like ChartStyle, this class has no constructor, so Duration, Delay and Speed all start
        /// at 0 and Title starts null.
        /// </summary>
        private string title;
        private double duration;
        private double delay;
        private double speed;
        private Vector inLayer;
        private Vector outLayer;
        private Vector holdLayer;
        private Vector overlay;
        private double intensity;
        private double threshold;
        private double tolerance;
        private double gain;
        private double bias;
        private double weight;
        private double decay;
        private double attack;
        private double release;
        private double sustain;

        public override string Title
        {
            get => title;
            set => title = value;
        }

        [Primary]
        public virtual double Duration
        {
            get => duration;
            set => duration = value;
        }

        [Primary]
        public virtual double Delay
        {
            get => delay;
            set => delay = value;
        }

        /// <summary>
        /// The Locked tag on Speed is not enforced by the setter: any assignment replaces the
        /// stored value.
        /// </summary>
        [Locked]
        public virtual double Speed
        {
            get => speed;
            set => speed = value;
        }

        [Layout]
        public virtual Vector InLayer
        {
            get => inLayer;
            set => inLayer = value;
        }

        [Measured]
        public virtual Vector OutLayer
        {
            get => outLayer;
            set => outLayer = value;
        }

        [Locked]
        public virtual Vector HoldLayer
        {
            get => holdLayer;
            set => holdLayer = value;
        }

        [Pinned]
        public virtual Vector Overlay
        {
            get => overlay;
            set => overlay = value;
        }

        /// <summary>
        /// Intensity, Threshold and Tolerance are stored separately, and no ordering or range
        /// between them is checked.
        /// </summary>
        [Layout]
        public virtual double Intensity
        {
            get => intensity;
            set => intensity = value;
        }

        [Layout]
        public virtual double Threshold
        {
            get => threshold;
            set => threshold = value;
        }

        [Layout]
        public virtual double Tolerance
        {
            get => tolerance;
            set => tolerance = value;
        }

        [Measured]
        public virtual double Gain
        {
            get => gain;
            set => gain = value;
        }

        [Optional]
        public virtual double Bias
        {
            get => bias;
            set => bias = value;
        }

        [Optional]
        public virtual double Weight
        {
            get => weight;
            set => weight = value;
        }

        [Optional]
        public virtual double Decay
        {
            get => decay;
            set => decay = value;
        }

        /// <summary>
        /// Attack, Decay, Sustain and Release are unrelated fields here, so their sum is not
        /// bounded by Duration: an Attack of 5 with a Duration of 2 is accepted.
        /// </summary>
        [Optional]
        public virtual double Attack
        {
            get => attack;
            set => attack = value;
        }

        [Optional]
        public virtual double Release
        {
            get => release;
            set => release = value;
        }

        [Optional]
        public virtual double Sustain
        {
            get => sustain;
            set => sustain = value;
        }
    }

    /// <summary>
    /// Stores a title and seven monetary doubles. Total is a field, not a calculation: with Price
    /// 100, Discount 10 and Tax 9, Total stays 0 until a caller sets it, and later changes to Price
    /// do not update it.
    /// </summary>
    public class PriceQuote : IIdentified, ReportRecord, ItemRecord, IDetailed, Core.BindingContext, IPersistent, IValueSet, Describable, IMetadata
    {
        private string title;
        private double price;
        private double cost;
        private double discount;
        private double tax;
        private double total;
        private double rebate;
        private double surcharge;

        /// <summary>
        /// Overrides the base type's Title so that code using the base type reaches this field.
        /// </summary>
        public override string Title
        {
            get => title;
            set => title = value;
        }

        [Primary]
        public virtual double Price
        {
            get => price;
            set => price = value;
        }

        [Locked]
        public virtual double Cost
        {
            get => cost;
            set => cost = value;
        }

        /// <summary>
        /// Discount is a plain double with no sign or unit rule, so it is up to the caller whether
        /// it is subtracted or given as a negative amount.
        /// </summary>
        [Locked]
        public virtual double Discount
        {
            get => discount;
            set => discount = value;
        }

        [Pinned]
        public virtual double Tax
        {
            get => tax;
            set => tax = value;
        }

        [Layout]
        public virtual double Total
        {
            get => total;
            set => total = value;
        }

        /// <summary>
        /// Rebate and Surcharge have no explicit ReportRecord members below, unlike the five
        /// figures before them.
        /// </summary>
        [Optional]
        public virtual double Rebate
        {
            get => rebate;
            set => rebate = value;
        }

        [Optional]
        public virtual double Surcharge
        {
            get => surcharge;
            set => surcharge = value;
        }

        /// <summary>
        /// The report shows the five figures before Rebate and Surcharge, in the order above.
        /// </summary>
        double ReportRecord.Price => Price;
        /// <summary>
        /// Each explicit member reads the virtual property rather than the field. A subclass that
        /// overrides Cost therefore also changes what code reading the object as ReportRecord
        /// receives.
        /// </summary>
        double ReportRecord.Cost => Cost;
        double ReportRecord.Discount => Discount;
        double ReportRecord.Tax => Tax;
        double ReportRecord.Total => Total;
    }

    /// <summary>
    /// Holds a title, six Vector values and ten doubles, all starting at their defaults because
    /// nothing initializes them.
    /// </summary>
    public class QueueSettings : IIdentified, ValueRecord, SummaryRecord, ItemRecord, IDetailed, Core.BindingContext, IPersistent, IValueSet, Describable, IMetadata
    {
        private string title;
        private double volume;
        private double capacity;
        private double density;
        private Vector source;
        private Vector target;
        private Vector route;
        private Vector relay;
        private Vector inbox;
        private Vector outbox;
        /// <summary>
        /// Priority and Retries are doubles, so fractional values such as 2.5 retries are stored;
        /// nothing rounds or checks them.
        /// </summary>
        private double priority;
        private double retries;
        private double timeout;
        private double backoff;
        private double jitter;
        private double ceiling;
        private double floor;

        public override string Title
        {
            get => title;
            set => title = value;
        }

        [Primary]
        public virtual double Volume
        {
            get => volume;
            set => volume = value;
        }

        [Primary]
        public virtual double Capacity
        {
            get => capacity;
            set => capacity = value;
        }

        /// <summary>
        /// Density is tagged Locked but is set freely by its setter, and it is not derived from
        /// Volume and Capacity.
        /// </summary>
        [Locked]
        public virtual double Density
        {
            get => density;
            set => density = value;
        }

        /// <summary>
        /// Source and Target share the Layout tag, Route is Locked, Relay Pinned, and Inbox and
        /// Outbox Measured. Each is read and written only through its own field.
        /// </summary>
        [Layout]
        public virtual Vector Source
        {
            get => source;
            set => source = value;
        }

        [Layout]
        public virtual Vector Target
        {
            get => target;
            set => target = value;
        }

        [Locked]
        public virtual Vector Route
        {
            get => route;
            set => route = value;
        }

        [Pinned]
        public virtual Vector Relay
        {
            get => relay;
            set => relay = value;
        }

        [Measured]
        public virtual Vector Inbox
        {
            get => inbox;
            set => inbox = value;
        }

        [Measured]
        public virtual Vector Outbox
        {
            get => outbox;
            set => outbox = value;
        }

        [Optional]
        public virtual double Priority
        {
            get => priority;
            set => priority = value;
        }

        [Optional]
        public virtual double Retries
        {
            get => retries;
            set => retries = value;
        }

        [Optional]
        public virtual double Timeout
        {
            get => timeout;
            set => timeout = value;
        }

        /// <summary>
        /// Backoff and Jitter are not checked against Timeout, so a Backoff larger than Timeout is
        /// stored as is.
        /// </summary>
        [Optional]
        public virtual double Backoff
        {
            get => backoff;
            set => backoff = value;
        }

        [Optional]
        public virtual double Jitter
        {
            get => jitter;
            set => jitter = value;
        }

        /// <summary>
        /// No check keeps Floor at or below Ceiling: a Floor of 10 with a Ceiling of 5 is accepted
        /// as given.
        /// </summary>
        [Optional]
        public virtual double Ceiling
        {
            get => ceiling;
            set => ceiling = value;
        }

        [Optional]
        public virtual double Floor
        {
            get => floor;
            set => floor = value;
        }
    }
}

namespace Reporting
{
    using System.Collections.Generic;
    using Annotations;
    using Containers;
    using Core;
    using Geometry;

    /// <summary>
    /// Only Items is initialized. Lookup starts null and Header starts at its type's default, so
    /// code that reads them before assignment must handle that state.
    /// </summary>
    public class ReportContext : IIdentified, IContainerSet<Container>, IValueSet, Core.BindingContext, IReportNode
    {
        /// <summary>
        /// Keys are doubles, and Dictionary matches them by exact value. A lookup with 0.1 + 0.2
        /// therefore does not find an entry stored under 0.3.
        /// </summary>
        [Persisted] public virtual Dictionary<double, double> Lookup { get; set; }
        public virtual ReportSection Header { get; set; }
        /// <summary>
        /// The empty collection is created per instance, but the public setter accepts any
        /// replacement, including null.
        /// </summary>
        public virtual ItemCollection<Container> Items { get; set; } = new();
        public virtual ReportMode Mode { get; set; }
        /// <summary>
        /// IsActive is false on a new instance until a caller sets it.
        /// </summary>
        public virtual bool IsActive { get; set; }
    }

    /// <summary>
    /// Parallels ReportContext: Summary, Entries, Kind and IsVisible take the places of Header,
    /// Items, Mode and IsActive, while Meta is a Vector tagged Keyed rather than a Persisted
    /// dictionary.
    /// </summary>
    public class ReportContextView : IIdentified, IContainerSet<Container>, IValueSet, Core.BindingContext, IReportNode
    {
        /// <summary>
        /// Meta is created with a new instance, so it is not null on construction, unlike the Vector
        /// fields in the classes above.
        /// </summary>
        [Keyed] public virtual Vector Meta { get; set; } = new();
        /// <summary>
        /// Summary has no initializer, so it starts at its type's default, as Header does in
        /// ReportContext.
        /// </summary>
        public virtual ReportSection Summary { get; set; }
        /// <summary>
        /// Each instance gets its own empty Entries collection, which a caller may replace through
        /// the setter.
        /// </summary>
        public virtual ItemCollection<Container> Entries { get; set; } = new();
        public virtual ReportMode Kind { get; set; }
        /// <summary>
        /// IsVisible starts false, so a new view is not visible until a caller sets it.
        /// </summary>
        public virtual bool IsVisible { get; set; }
    }

}
