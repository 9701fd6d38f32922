/*
 * Mutable 2D point: public X and Y fields, properties that read and write those same fields, and
 * conversion to and from a two-element array.
 */
using System;

namespace GraphEntities {
  [System.Serializable]
  public class Point {
    public double XCoordinate;
    public double YCoordinate;

    public Point(double x, double y) {
      XCoordinate = x;
      YCoordinate = y;
    }

    public Point(double[] point) {
      // Only exactly two elements are accepted; index 0 becomes X and index 1 becomes Y.
      if (point.Length != 2) {
        throw new Exception("Cannot create Point(double[]): input massive error");
      }
      XCoordinate = point[0];
      YCoordinate = point[1];
    }

    public double X {
      get {
        return XCoordinate;
      }
      set {
        XCoordinate = value;
      }
    }

    public double Y {
      get {
        return YCoordinate;
      }
      set {
        YCoordinate = value;
      }
    }

    // utilities

    public double[] AsDoubleMass() {
      return new double [] { XCoordinate, YCoordinate };
    }
  }
}
