// Two records name this marker as Describing.Describable; every other file names it unqualified.
global using Describable = Describing.Describable;

namespace Describing
{
    /// <summary>
    /// Marks an object that DescriptionExtensions.Describe can put into words.
    /// </summary>
    public interface Describable
    {
    }
}
