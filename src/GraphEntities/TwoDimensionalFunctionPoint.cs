/*
 * Point whose Y may be f(x), evaluated once at construction; changing X later does not recompute
 * Y.
 */
using System;

namespace GraphEntities {
  [Serializable]
  public class TwoDimensionalFunctionPoint : Point {
    public TwoDimensionalFunctionPoint(Func<double, double> f, double x) : base(x, f.Invoke(x)) { }
    public TwoDimensionalFunctionPoint(double x, double y) : base(x, y) { }

    public Tuple<double, double> CompleteTuple() {
      return new Tuple<double, double>(this.XCoordinate, this.YCoordinate);
    }
  }
}
