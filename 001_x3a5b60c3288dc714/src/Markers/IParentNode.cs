namespace Markers
{
    /// <summary>
    /// Marks a node that holds child nodes (a base of INode and INodeContainer).
    /// </summary>
    public interface IParentNode
    {
    }
}
