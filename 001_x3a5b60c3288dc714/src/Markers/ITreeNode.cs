namespace Markers
{
    /// <summary>
    /// Marks a node of a tree: the base of the node interfaces and the type of their children.
    /// </summary>
    public interface ITreeNode
    {
    }
}
