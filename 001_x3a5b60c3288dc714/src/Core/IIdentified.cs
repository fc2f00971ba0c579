namespace Core
{
    /// <summary>
    /// Base class of the identified records. It is a class, so a record names it first among its
    /// bases and every other base must be an interface. A record names itself by overriding Title,
    /// Label or Caption; each reads through the next, so ShownName, the name readers take, sees whichever
    /// one the record overrides.
    /// </summary>
    public abstract class IIdentified
    {
        public virtual string Title { get; set; }

        public virtual string Label
        {
            get => Title;
            set => Title = value;
        }

        public virtual string Caption
        {
            get => Label;
            set => Label = value;
        }

        public string ShownName => Caption;
    }
}
