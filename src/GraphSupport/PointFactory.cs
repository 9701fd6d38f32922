/*
 * Turns one two-element double array into a Point, throwing for any other length; Points uses it
 * for each pair.
 */
using System;

namespace GraphSupport {
    static class PointFactory {
    internal static GraphEntities.Point FromDoubleArray(double[] doubleCouple) {
      if (doubleCouple.Length != 2) {
        throw new Exception("Points new(double[][]): double massive format error");
      }

      return new GraphEntities.Point(doubleCouple[0], doubleCouple[1]);
    }
  }
}
