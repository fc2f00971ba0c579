/*
 * Builds a view arc whose sweep is the full angle that a segment of the given width, centred at
 * the end point, subtends from the start point.
 */
using System;
using Geometry;
using Geometry.Arcs;
using Geometry.Operations;

namespace Geometry.Contours
{
    public static class ArcFactory
    {
        /// <summary>
        /// 2点と幅から視野角の扇形を作る
        /// </summary>
        /// <param name="start">始点</param>
        /// <param name="end">終点</param>
        /// <param name="width">終点での幅</param>
        /// <returns>扇形</returns>
        public static Arc2 CreateArcFromChord(Point2D start, Point2D end, double width)
        {
            double distance = Converter.Distance(start, end);
            // The half-angle's tangent is half the width over the distance; width 2 at distance 1
            // gives 2·atan(1) = π/2.
            return new Arc2 { Start = start, End = end, Sweep = 2.0 * Math.Atan(width / 2.0 / distance) };
        }
    }
}
