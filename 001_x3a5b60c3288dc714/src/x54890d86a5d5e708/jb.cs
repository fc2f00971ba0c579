namespace x54890d86a5d5e708
{
    /// <summary>
    /// Marks a node that holds child nodes (a base of INode and INodeContainer).
    /// </summary>
    public interface jb
    {
    }
}
