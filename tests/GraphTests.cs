/*
 * xUnit tests that pin down how the point types, the point collection and the named function graph
 * behave. They cover construction from numbers, arrays and lists, and what the collection shares
 * with its caller or copies. They also check one-time evaluation of the function and a round trip
 * through DataContractSerializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using GraphEntities;
using Xunit;

namespace GraphTests {
  public class PointTests {
    [Fact]
    public void PointFromCoordinatesOrArrayGivesSameValuesUnderBothNames() {
      Point fromArray = new Point(new double[] { 1.5, -2 });
      Point fromPair = new Point(1.5, -2);
      foreach (Point point in new[] { fromArray, fromPair }) {
        Assert.Equal(new double[] { 1.5, -2 }, point.AsDoubleMass());
        // X and Y mirror XCoordinate and YCoordinate, and setting X below shows both names reach
        // one stored value.
        Assert.Equal(point.XCoordinate, point.X);
        Assert.Equal(point.YCoordinate, point.Y);
      }
      fromPair.X = 7;
      Assert.Equal(7, fromPair.XCoordinate);
    }

    [Fact]
    public void PointFromArrayOfOtherLengthThrows() {
      // Throws<Exception> matches only the exact Exception type, so a derived exception type would
      // fail this test.
      Exception error = Assert.Throws<Exception>(() => new Point(new double[3]));
      Assert.Contains("input massive error", error.Message);
    }
  }

  public class PointsTests {
    [Fact]
    public void PointsFromDoubleArraysGiveTheInputBack() {
      double[][] input = { new double[] { 1, 2 }, new double[] { 3, 4 } };
      Points points = new Points(input);
      Assert.Equal(2, points.Count);
      Assert.Equal(3, points[1].X);
      Assert.Equal(new double[] { 1, 3 }, points.GetXValues());
      Assert.Equal(new double[] { 2, 4 }, points.GetYValues());
      // Each point comes back as a two-element array, in input order, and an empty collection
      // gives an empty sequence.
      Assert.Equal(input, points.AsMassOfDoubleMass());
      Assert.Empty(new Points().AsMassOfDoubleMass());
    }

    [Fact]
    public void OneBadInnerArrayAbortsTheWholeCollection() {
      double[][] input = { new double[] { 1, 2 }, new double[] { 3 } };
      // One inner array of length one makes the whole constructor throw rather than skip that
      // entry.
      Exception error = Assert.Throws<Exception>(() => new Points(input));
      Assert.Contains("double massive format error", error.Message);
    }

    [Fact]
    public void PointsKeepTheCallersListButPointListIsACopy() {
      List<Point> list = new List<Point> { new Point(1, 2) };
      Points points = new Points(list);
      list.Add(new Point(3, 4));
      // A count of 2 after the caller appends shows the collection holds the caller's list itself.
      Assert.Equal(2, points.Count);

      points.PointList.Clear();
      // Clearing PointList leaves the count at 2, so PointList hands out a separate list.
      Assert.Equal(2, points.Count);

      points.Add(new Point(5, 6));
      // Add appends after both earlier points, giving xs 1, 3, 5.
      Assert.Equal(new double[] { 1, 3, 5 }, points.GetXValues());
    }

    [Fact]
    public void IteratingVisitsASnapshotAndAsPointSeqKeepsOrder() {
      Points points = new Points(new double[][] { new double[] { 1, 2 }, new double[] { 3, 4 } });
      int visited = 0;
      // Adding inside the loop neither throws nor lengthens it, so exactly two points are visited
      // and four remain afterwards.
      foreach (Point point in points) {
        points.Add(new Point(point.X, point.Y));
        visited++;
      }
      Assert.Equal(2, visited);
      Assert.Equal(new double[] { 1, 3, 1, 3 }, points.AsPointSeq().Select(p => p.X));
    }
  }

  public class FunctionDataTests {
    [Fact]
    public void FunctionPointCallsFOnceAndKeepsY() {
      int calls = 0;
      TwoDimensionalFunctionPoint point = new TwoDimensionalFunctionPoint(x => { calls++; return x * x; }, 3);
      // f ran once, when the point was built with x = 3, so changing X to 5 leaves Y at 9 and the
      // tuple is (5, 9).
      point.X = 5;
      Assert.Equal(1, calls);
      Assert.Equal(9, point.Y);
      Assert.Equal(Tuple.Create(5.0, 9.0), point.CompleteTuple());
    }

    [Fact]
    public void FunctionDataStartsEmptyAndCarriesNameWithPoints() {
      TwoDimentionalFunctionData data = new TwoDimentionalFunctionData();
      // A new graph starts with an empty name rather than null, and with no points.
      Assert.Equal("", data.GraphName);
      Assert.Equal(0, data.Count);
      data.GraphName = "square";
      data.Add(new TwoDimensionalFunctionPoint(x => x * x, 2));
      Assert.Equal("square", data.GraphName);
      Assert.Equal(4, data[0].Y);
    }

    [Fact]
    public void FunctionDataRoundTripsThroughDataContractSerializer() {
      foreach (Type type in new[] { typeof(Point), typeof(Points), typeof(TwoDimensionalFunctionPoint), typeof(TwoDimentionalFunctionData) }) {
        // The false argument checks for the attribute on each type itself, not inherited from a
        // base type.
        Assert.True(type.IsDefined(typeof(SerializableAttribute), false), type.Name);
      }
      TwoDimentionalFunctionData data = new TwoDimentionalFunctionData();
      data.GraphName = "line";
      data.Add(new TwoDimensionalFunctionPoint(x => 2 * x, 1));
      data.Add(new TwoDimensionalFunctionPoint(x => 2 * x, 3));

      DataContractSerializer serializer = new DataContractSerializer(typeof(TwoDimentionalFunctionData),
                                                                     new[] { typeof(TwoDimensionalFunctionPoint) });
      MemoryStream stream = new MemoryStream();
      serializer.WriteObject(stream, data);
      // Rewind the stream so that ReadObject reads from the start of what was written.
      stream.Position = 0;
      TwoDimentionalFunctionData copy = (TwoDimentionalFunctionData)serializer.ReadObject(stream);

      Assert.Equal("line", copy.GraphName);
      // The points are (1, 2) and (3, 6) under 2x, and the copy must give the same pairs and keep
      // the subtype.
      Assert.Equal(data.AsMassOfDoubleMass(), copy.AsMassOfDoubleMass());
      Assert.IsType<TwoDimensionalFunctionPoint>(copy[1]);
    }
  }
}
