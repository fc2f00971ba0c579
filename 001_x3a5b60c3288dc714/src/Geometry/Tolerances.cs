/*
 * Four double constants; DefaultTolerance equals SmallTolerance at 1E-06, which lies between
 * VerySmallTolerance (1E-09) and LargeTolerance (0.001). Being const, they are compiled into every
 * caller.
 */
using System.Collections.Concurrent;

namespace Geometry
{
	public static class Tolerances
	{
		public const double VerySmallTolerance = 1E-09;

		public const double SmallTolerance = 1E-06; //0.000001

		public const double LargeTolerance = 0.001;

		public const double DefaultTolerance = 1E-06;
	}
}
