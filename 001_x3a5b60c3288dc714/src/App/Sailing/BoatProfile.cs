/*
 * Holds a boat's settings as a plain mutable record. Each public property reads and writes its own
 * private field with no checks, no derived values and no side effects. A category attribute on
 * every property except Caption and Current sorts the values into Primary, Secondary, Basic,
 * Extended, Special and Advanced groups. A new instance reports 0 for every double, a null caption
 * and the default Geometry.Vector for each vector until a caller assigns them, and no order of
 * assignment is required.
 */
namespace App.Sailing {
    /// <summary>
    /// Every property is virtual, so a derived type can replace an accessor and stop using the
    /// backing field.
    /// </summary>
    public class BoatProfile : Core.IIdentified, ValueRecord, SummaryRecord, ItemRecord, Core.IDetailed, Core.BindingContext, Views.IViewable, Core.IValueSet, Describing.Describable, Views.IMeasured {
        private string caption;
        private double density;
        private double mass;
        private double volume;
        private Geometry.Vector head;
        private Geometry.Vector tail;
        private Geometry.Vector crest;
        private Geometry.Vector keel;
        /// <summary>
        /// The 27 doubles from hull to gyre are independent scalars. None is computed from another,
        /// and each setter accepts any value, including negatives, NaN or infinity.
        /// </summary>
        private double hull;
        private double deck;
        private double bow;
        private double stern;
        private double mast;
        private double boom;
        private double sail;
        private double rudder;
        private double wake;
        private double foam;
        private double spray;
        private double gust;
        private double squall;
        private double breeze;
        private double lull;
        private double surf;
        private double tide;
        private double current;
        private double ebb;
        private double flow;
        private double wave;
        private double swell;
        private double chop;
        private double ripple;
        private double undertow;
        private double eddy;
        private double gyre;
        /// <summary>
        /// Caption overrides a base member and stores the string exactly as given, so a null or
        /// empty caption is kept as it is.
        /// </summary>
        public override string Caption {
            get => caption;
            set => caption = value;
        }
        /// <summary>
        /// Density, Mass and Volume are stored separately, and setting one never recalculates the
        /// others. If mass must equal density times volume, for example 2 × 3 = 6, the caller has
        /// to set all three itself.
        /// </summary>
        [Categories.Primary]
        public virtual double Density {
            get => density;
            set => density = value;
        }
        [Categories.Primary]
        public virtual double Mass {
            get => mass;
            set => mass = value;
        }
        [Categories.Secondary]
        public virtual double Volume {
            get => volume;
            set => volume = value;
        }
        /// <summary>
        /// The four vectors fall into four different groups, Basic, Extended, Secondary and
        /// Special, so no two of them are grouped together.
        /// </summary>
        [Categories.Basic]
        public virtual Geometry.Vector Head {
            get => head;
            set => head = value;
        }
        [Categories.Extended]
        public virtual Geometry.Vector Tail {
            get => tail;
            set => tail = value;
        }
        [Categories.Secondary]
        public virtual Geometry.Vector Crest {
            get => crest;
            set => crest = value;
        }
        [Categories.Special]
        public virtual Geometry.Vector Keel {
            get => keel;
            set => keel = value;
        }
        /// <summary>
        /// Hull through Rudder are the eight Basic doubles. Their group comes from the attribute,
        /// not from where they sit in the class, so reordering them changes nothing.
        /// </summary>
        [Categories.Basic]
        public virtual double Hull {
            get => hull;
            set => hull = value;
        }
        [Categories.Basic]
        public virtual double Deck {
            get => deck;
            set => deck = value;
        }
        [Categories.Basic]
        public virtual double Bow {
            get => bow;
            set => bow = value;
        }
        [Categories.Basic]
        public virtual double Stern {
            get => stern;
            set => stern = value;
        }
        [Categories.Basic]
        public virtual double Mast {
            get => mast;
            set => mast = value;
        }
        [Categories.Basic]
        public virtual double Boom {
            get => boom;
            set => boom = value;
        }
        [Categories.Basic]
        public virtual double Sail {
            get => sail;
            set => sail = value;
        }
        [Categories.Basic]
        public virtual double Rudder {
            get => rudder;
            set => rudder = value;
        }
        /// <summary>
        /// Wake through Breeze are the six Extended doubles, and the Tail vector joins them in that
        /// group.
        /// </summary>
        [Categories.Extended]
        public virtual double Wake {
            get => wake;
            set => wake = value;
        }
        [Categories.Extended]
        public virtual double Foam {
            get => foam;
            set => foam = value;
        }
        [Categories.Extended]
        public virtual double Spray {
            get => spray;
            set => spray = value;
        }
        [Categories.Extended]
        public virtual double Gust {
            get => gust;
            set => gust = value;
        }
        [Categories.Extended]
        public virtual double Squall {
            get => squall;
            set => squall = value;
        }
        [Categories.Extended]
        public virtual double Breeze {
            get => breeze;
            set => breeze = value;
        }
        /// <summary>
        /// From Lull to Gyre, every double is Advanced except Current, which gives twelve Advanced
        /// values.
        /// </summary>
        [Categories.Advanced]
        public virtual double Lull {
            get => lull;
            set => lull = value;
        }
        [Categories.Advanced]
        public virtual double Surf {
            get => surf;
            set => surf = value;
        }
        [Categories.Advanced]
        public virtual double Tide {
            get => tide;
            set => tide = value;
        }
        /// <summary>
        /// Current has no category attribute, unlike every other double here, so it belongs to none
        /// of the groups that the attributes define.
        /// </summary>
        public virtual double Current {
            get => current;
            set => current = value;
        }
        [Categories.Advanced]
        public virtual double Ebb {
            get => ebb;
            set => ebb = value;
        }
        [Categories.Advanced]
        public virtual double Flow {
            get => flow;
            set => flow = value;
        }
        [Categories.Advanced]
        public virtual double Wave {
            get => wave;
            set => wave = value;
        }
        [Categories.Advanced]
        public virtual double Swell {
            get => swell;
            set => swell = value;
        }
        [Categories.Advanced]
        public virtual double Chop {
            get => chop;
            set => chop = value;
        }
        [Categories.Advanced]
        public virtual double Ripple {
            get => ripple;
            set => ripple = value;
        }
        [Categories.Advanced]
        public virtual double Undertow {
            get => undertow;
            set => undertow = value;
        }
        [Categories.Advanced]
        public virtual double Eddy {
            get => eddy;
            set => eddy = value;
        }
        /// <summary>
        /// Gyre is the last setting. A new one needs its own field, property and category attribute
        /// before it is grouped like the others.
        /// </summary>
        [Categories.Advanced]
        public virtual double Gyre {
            get => gyre;
            set => gyre = value;
        }
    }
}
