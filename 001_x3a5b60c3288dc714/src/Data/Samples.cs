using System;
using System.Collections.Generic;
using Geometry;

namespace Data
{
    /// <summary>
    /// Data that names the samples of its owner by Key; the samples carry the key's text.
    /// </summary>
    public interface IKeyedData
    {
        object Key { get; }
    }

    /// <summary>
    /// A point of a section's line: Ratio of the way along it, moved by the offsets. Samples sort
    /// by Ratio.
    /// </summary>
    public class Sample : IComparable<Sample>
    {
        public string Key { get; set; }

        public double Ratio { get; set; }

        public double OffsetX { get; set; }

        public double OffsetY { get; set; }

        public double OffsetZ { get; set; }

        public int CompareTo(Sample other) => Ratio.CompareTo(other.Ratio);
    }

    /// <summary>
    /// The samples of one body under Key; Items holds VertexSamples.
    /// </summary>
    public class SampleSet
    {
        public string Key { get; set; }

        public List<object> Items { get; set; } = new List<object>();
    }

    /// <summary>
    /// The move of one vertex, U, V and W along the axes of Frame.
    /// </summary>
    public class VertexSample
    {
        public string Key { get; set; }

        public Context Frame { get; set; }

        public double U { get; set; }

        public double V { get; set; }

        public double W { get; set; }
    }
}
