using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace CameraFieldOfView
{
    /// <summary>
    /// Items sorted by where their plan boxes lie, so that those near a box are found without
    /// testing every item. A node holds its items, or cells that each hold the items meeting them.
    /// </summary>
    public class SpatialIndex<T>
    {
        internal BoundingBox Bounds { get; set; }
        internal List<T> Items { get; set; }
        internal List<SpatialIndex<T>> Cells { get; set; }
        internal Func<T, BoundingBox> BoundsOf { get; set; }
    }

    public static class SpatialIndexBuilder
    {
        /// <summary>
        /// A grid of columns × rows cells over all the items; a cell meeting more than cellCapacity
        /// items is gridded again the same way.
        /// </summary>
        public static SpatialIndex<T> Build<T>(List<T> items, Func<T, BoundingBox> boundsOf, int columns, int rows, int cellCapacity)
        {
            var boxes = items.Select(boundsOf).ToList();
            var bounds = new BoundingBox
            {
                Min = new Point2D { X = boxes.Min(b => b.Min.X), Y = boxes.Min(b => b.Min.Y) },
                Max = new Point2D { X = boxes.Max(b => b.Max.X), Y = boxes.Max(b => b.Max.Y) }
            };
            return Build(items, boundsOf, bounds, columns, rows, cellCapacity);
        }

        private static SpatialIndex<T> Build<T>(List<T> items, Func<T, BoundingBox> boundsOf, BoundingBox bounds, int columns, int rows, int cellCapacity)
        {
            var node = new SpatialIndex<T> { Bounds = bounds, Items = items, BoundsOf = boundsOf };
            if (items.Count <= cellCapacity) return node;
            double width = (bounds.Max.X - bounds.Min.X) / columns, height = (bounds.Max.Y - bounds.Min.Y) / rows;
            node.Cells = new List<SpatialIndex<T>>();
            for (int column = 0; column < columns; column++)
                for (int row = 0; row < rows; row++)
                {
                    var cell = new BoundingBox
                    {
                        Min = new Point2D { X = bounds.Min.X + column * width, Y = bounds.Min.Y + row * height },
                        Max = new Point2D { X = bounds.Min.X + (column + 1) * width, Y = bounds.Min.Y + (row + 1) * height }
                    };
                    var inCell = items.Where(i => SpatialIndexQuery.Overlaps(boundsOf(i), cell, 0d)).ToList();
                    if (inCell.Count == 0) continue;
                    // A cell meeting every item would be gridded again without end, so it stays whole.
                    node.Cells.Add(inCell.Count < items.Count ? Build(inCell, boundsOf, cell, columns, rows, cellCapacity) : new SpatialIndex<T> { Bounds = cell, Items = inCell, BoundsOf = boundsOf });
                }
            return node;
        }
    }

    public static class SpatialIndexQuery
    {
        /// <summary>
        /// The items whose boxes come within tolerance of the box, each once, in the order found.
        /// </summary>
        public static IEnumerable<T> Query<T>(SpatialIndex<T> index, BoundingBox bounds, double tolerance)
        {
            var found = new List<T>();
            Collect(index, bounds, tolerance, found, new HashSet<T>());
            return found;
        }

        private static void Collect<T>(SpatialIndex<T> node, BoundingBox bounds, double tolerance, List<T> found, HashSet<T> seen)
        {
            if (!Overlaps(node.Bounds, bounds, tolerance)) return;
            if (node.Cells == null)
                found.AddRange(node.Items.Where(i => Overlaps(node.BoundsOf(i), bounds, tolerance) && seen.Add(i)));
            else
                foreach (var cell in node.Cells) Collect(cell, bounds, tolerance, found, seen);
        }

        internal static bool Overlaps(BoundingBox first, BoundingBox second, double tolerance) =>
            first.Min.X <= second.Max.X + tolerance && first.Max.X >= second.Min.X - tolerance
            && first.Min.Y <= second.Max.Y + tolerance && first.Max.Y >= second.Min.Y - tolerance;
    }
}
