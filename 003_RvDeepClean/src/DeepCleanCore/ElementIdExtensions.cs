namespace DeepCleanCore
{
    using Autodesk.Revit.DB;

    public static class ElementIdExtensions
    {
        /// <summary>
        /// The id as the int that ResultItem and the id lists keep.
        /// </summary>
        public static int GetIdInt(this ElementId id)
        {
            return (int)id.Value;
        }
    }
}
