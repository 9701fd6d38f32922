/*
 * Builds a graph of y equals x squared over x from 0 to 3 and prints its name with its x and y
 * lists, then builds a two-point collection from nested arrays and prints it back pair by pair.
 */
using System;
using GraphEntities;

namespace Example {
  static class Program {
    static void Main() {
      TwoDimentionalFunctionData squares = new TwoDimentionalFunctionData();
      squares.GraphName = "x^2";
      for (int x = 0; x <= 3; x++) {
        // Each point applies the lambda to its x when built, so x = 3 stores y = 9.
        squares.Add(new TwoDimensionalFunctionPoint(v => v * v, x));
      }
      Console.WriteLine("{0}: xs {1}, ys {2}", squares.GraphName,
                        string.Join(" ", squares.GetXValues()), string.Join(" ", squares.GetYValues()));

      Points points = new Points(new double[][] { new double[] { 1, 2 }, new double[] { 3, 4 } });
      Console.WriteLine("Points: count {0}, second ({1}, {2})", points.Count, points[1].X, points[1].Y);
      foreach (double[] pair in points.AsMassOfDoubleMass()) {
        // Doubled braces print as literal braces, so the first pair prints as {1, 2}.
        Console.WriteLine("{{{0}}}", string.Join(", ", pair));
      }
    }
  }
}
