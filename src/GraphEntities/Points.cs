/*
 * Holds an ordered, growable list of Point objects and exposes it as a copied list, parallel X and
 * Y arrays, an array of pairs, an indexer and enumerators. Accessors may copy the list container,
 * but the Point objects inside are shared with callers. The array constructor builds each point
 * through PointFactory.
 */
using System.Collections.Generic;
using System.Linq;

namespace GraphEntities {
  [System.Serializable]
  public class Points : System.Collections.IEnumerable {
    public List<Point> m_points;

    public Points() {
      m_points = new List<Point> ();
    }

    /// <summary>
    /// Throws on the first inner array whose length is not two, so no object is produced from a
    /// partly valid input.
    /// </summary>
    public Points(double[][] pointsArray) {
      Point [] points = (from point in pointsArray
                        select GraphSupport.PointFactory.FromDoubleArray(point)).ToArray<Point>();
      m_points = new List<Point>(points);
    }

    /// <summary>
    /// Keeps the caller's list itself, so later changes made through either reference are seen by
    /// both.
    /// </summary>
    public Points(List<Point> pointsList) {
      m_points = pointsList;
    }

    public List<Point> PointList {
      get {
        // Returns a new list each time, so adding to it leaves this set unchanged. Editing a Point
        // in it still changes the same Point held here.
        return new List<Point>(m_points);
      }
      set {
        m_points = value;
      }
    }

    public int Count {
      get {
        return m_points.Count;
      }
    }

    // utilities

    public IEnumerable<Point> AsPointSeq() {
      // Iterates the live list lazily, so adding points while consuming this sequence makes the
      // list's enumerator throw InvalidOperationException.
      foreach(Point point in m_points) {
        yield return point;
      }
    }

    public double[][] AsMassOfDoubleMass() {
      Point [] points = m_points.ToArray();
      double [][] massOfDoubleMass = new double[points.Length][];

      // For three points the result is {{x0,y0},{x1,y1},{x2,y2}}; an empty set gives an empty
      // outer array.
      for (int i = 0; i <= points.Length - 1; i++) {
        massOfDoubleMass[i] = new double [] { points[i].XCoordinate, points[i].YCoordinate }; 
      }

      return massOfDoubleMass;
    }

    public double [] GetXValues() {
      Point [] points = m_points.ToArray();
      double [] xValues = new double[points.Length];
      // The output lines up index by index with GetYValues.
      for(int i = 0; i <= points.Length - 1; i++) {
        xValues[i] = points[i].XCoordinate;
      }

      return xValues;
    }

    public double [] GetYValues() {
      Point [] points = m_points.ToArray();
      double [] yValues = new double[points.Length];
      for(int i = 0; i <= points.Length - 1; i++) {
        yValues[i] = points[i].YCoordinate;
      }

      return yValues;
    }

    // Indexer for List Container
    public Point this[int idx] {
        get {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list.
            return m_points[idx];
        }
    }
    
    public void Add(Point point) {
      m_points.Add(point);
    }

    #region IEnumerable Members
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
        // Enumerates a snapshot array, so the set can be changed inside a foreach without the
        // enumerator failing.
        return m_points.ToArray().GetEnumerator();
    }

    public System.Collections.IEnumerator GetEnumerator() {
        return ((System.Collections.IEnumerable)this).GetEnumerator();
    }

    #endregion
  }
}
