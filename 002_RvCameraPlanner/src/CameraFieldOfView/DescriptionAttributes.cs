using System;

namespace CameraFieldOfView
{
    /// <summary>
    /// A description of one named part of a method, for readers of the method's metadata.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public abstract class NamedDescriptionAttribute : Attribute
    {
        protected NamedDescriptionAttribute(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; }
        public string Description { get; }
    }

    /// <summary>A parameter of the method.</summary>
    public class ParameterInfoAttribute : NamedDescriptionAttribute
    {
        public ParameterInfoAttribute(string name, string description) : base(name, description) { }
    }

    /// <summary>What the method returns.</summary>
    public class ReturnInfoAttribute : NamedDescriptionAttribute
    {
        public ReturnInfoAttribute(string name, string description) : base(name, description) { }
    }

    /// <summary>A parameter of the method.</summary>
    public class ParameterDescriptionAttribute : NamedDescriptionAttribute
    {
        public ParameterDescriptionAttribute(string name, string description) : base(name, description) { }
    }

    /// <summary>A value the method hands back.</summary>
    public class MemberDescriptionAttribute : NamedDescriptionAttribute
    {
        public MemberDescriptionAttribute(string name, string description) : base(name, description) { }
    }
}
