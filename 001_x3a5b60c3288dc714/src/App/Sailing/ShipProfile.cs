/*
 * Holds a ship's settings as a mutable record: one string label, eighteen doubles and four
 * vectors. Each sits behind a virtual property that reads or writes its own private field with no
 * checks or side effects. Category attributes on every property except Label sort these values
 * into Primary, Secondary, Basic, Extended, Special and Advanced groups, in the same way
 * BoatProfile groups its settings.
 */
namespace App.Sailing {
    public class ShipProfile : Core.IIdentified, ValueRecord, SummaryRecord, ItemRecord, Core.IDetailed, Core.BindingContext, Views.IViewable, Core.IValueSet, Describing.Describable, Views.IMeasured {
        private string label;
        private double ratio;
        private double factor;
        private double bias;
        /// <summary>
        /// The four angle settings are kept as Geometry.Vector values, apart from the plain doubles
        /// that follow.
        /// </summary>
        private Geometry.Vector anchor;
        private Geometry.Vector pivot;
        private Geometry.Vector origin;
        private Geometry.Vector target;
        private double speed;
        private double span;
        private double spacing;
        private double tempo;
        private double gain;
        private double drift;
        private double sway;
        private double swing;
        private double pitch;
        private double yaw;
        private double roll;
        private double heave;
        private double surge;
        private double sprint;
        private double stride;
        /// <summary>
        /// Label overrides a base member and keeps whatever string it is given, null included. A
        /// new instance reports null until Label is set.
        /// </summary>
        public override string Label {
            get => label;
            set => label = value;
        }
        /// <summary>
        /// Ratio, Factor and Bias are independent, and no property in this class combines them.
        /// Setting Ratio to 2 and Factor to 3 therefore reads back exactly 2 and 3.
        /// </summary>
        [Categories.Primary]
        public virtual double Ratio {
            get => ratio;
            set => ratio = value;
        }
        [Categories.Primary]
        public virtual double Factor {
            get => factor;
            set => factor = value;
        }
        [Categories.Secondary]
        public virtual double Bias {
            get => bias;
            set => bias = value;
        }
        /// <summary>
        /// Vector settings are spread across the Basic, Extended, Secondary and Special groups
        /// rather than kept together. Moving an attribute changes which group the value is shown
        /// and compared in.
        /// </summary>
        [Categories.Basic]
        public virtual Geometry.Vector Anchor {
            get => anchor;
            set => anchor = value;
        }
        [Categories.Extended]
        public virtual Geometry.Vector Pivot {
            get => pivot;
            set => pivot = value;
        }
        [Categories.Secondary]
        public virtual Geometry.Vector Origin {
            get => origin;
            set => origin = value;
        }
        [Categories.Special]
        public virtual Geometry.Vector Target {
            get => target;
            set => target = value;
        }
        /// <summary>
        /// Speed, Span, Spacing and Tempo are the four Basic doubles. Each starts at 0 and accepts
        /// any value, including negatives and NaN.
        /// </summary>
        [Categories.Basic]
        public virtual double Speed {
            get => speed;
            set => speed = value;
        }
        [Categories.Basic]
        public virtual double Span {
            get => span;
            set => span = value;
        }
        [Categories.Basic]
        public virtual double Spacing {
            get => spacing;
            set => spacing = value;
        }
        [Categories.Basic]
        public virtual double Tempo {
            get => tempo;
            set => tempo = value;
        }
        /// <summary>
        /// Gain, Drift, Sway and Swing are the four Extended doubles, and the Pivot vector shares
        /// that group with them.
        /// </summary>
        [Categories.Extended]
        public virtual double Gain {
            get => gain;
            set => gain = value;
        }
        [Categories.Extended]
        public virtual double Drift {
            get => drift;
            set => drift = value;
        }
        [Categories.Extended]
        public virtual double Sway {
            get => sway;
            set => sway = value;
        }
        [Categories.Extended]
        public virtual double Swing {
            get => swing;
            set => swing = value;
        }
        /// <summary>
        /// Pitch through Stride are the seven Advanced doubles. Each setter stores its value as
        /// given, with no wrapping or range limit, so a Yaw of 720 reads back as 720.
        /// </summary>
        [Categories.Advanced]
        public virtual double Pitch {
            get => pitch;
            set => pitch = value;
        }
        [Categories.Advanced]
        public virtual double Yaw {
            get => yaw;
            set => yaw = value;
        }
        [Categories.Advanced]
        public virtual double Roll {
            get => roll;
            set => roll = value;
        }
        [Categories.Advanced]
        public virtual double Heave {
            get => heave;
            set => heave = value;
        }
        [Categories.Advanced]
        public virtual double Surge {
            get => surge;
            set => surge = value;
        }
        [Categories.Advanced]
        public virtual double Sprint {
            get => sprint;
            set => sprint = value;
        }
        /// <summary>
        /// Stride is the last setting. A new one needs its own field, virtual property and category
        /// attribute before it takes part in grouping.
        /// </summary>
        [Categories.Advanced]
        public virtual double Stride {
            get => stride;
            set => stride = value;
        }
    }
}
