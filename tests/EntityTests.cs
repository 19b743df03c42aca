/*
 * Tests for the grips, object snaps and closest points of entities made by DwgDMFactory, each
 * built here with its geometry set directly. Grip order matters: end or defining points come first
 * and the Move grip comes last where there is one. Snap tests use a pick point to choose among
 * candidates. P and AssertAt are internal static so that DocumentTests uses the same point
 * helpers.
 */
using System;
using System.Linq;
using DwgDocumentMgr;
using Xunit;

public class EntityTests
{
    /// <summary>
    /// Shared by every test in the class, since only new objects are requested from it.
    /// </summary>
    static readonly DwgDMFactory Factory = new DwgDMFactory();

    /// <summary>
    /// Builds a point through the factory; z defaults to 0 for planar cases.
    /// </summary>
    internal static IDwgDMPoint P(double x, double y, double z = 0)
    {
        IDwgDMPoint p = Factory.CreateObject<IDwgDMPoint>();
        p.Set(x, y, z);
        return p;
    }

    internal static void AssertAt(IDwgDMPoint p, double x, double y, double z = 0)
    {
        // The precision argument rounds both values to 9 decimal places before comparing, which
        // absorbs trigonometric rounding.
        Assert.Equal(x, p.X, 9);
        Assert.Equal(y, p.Y, 9);
        Assert.Equal(z, p.Z, 9);
    }

    static IDwgDMLine Line(double x1, double y1, double x2, double y2)
    {
        IDwgDMLine line = Factory.CreateObject<IDwgDMLine>();
        line.Start = P(x1, y1);
        line.End = P(x2, y2);
        return line;
    }

    [Fact]
    public void LineGrips()
    {
        IDwgDMGrip[] grips = Line(0, 0, 4, 2).GetGrips();
        // Both ends are Modify grips, and the Move grip comes last at the midpoint: (0,0)-(4,2)
        // gives (2, 1).
        Assert.Equal(new[] { GripType.Modify, GripType.Modify, GripType.Move }, grips.Select(g => g.GripType).ToArray());
        AssertAt(grips[0].Point, 0, 0);
        AssertAt(grips[1].Point, 4, 2);
        AssertAt(grips[2].Point, 2, 1);
    }

    [Fact]
    public void LineSnapPoints()
    {
        IDwgDMEntity line = Line(0, 0, 4, 2);
        // Without a pick point, End returns both ends in start-then-end order, while Cen finds
        // nothing on a line.
        IDwgDMPoint[] ends = line.GetOsnapPoints(DwgDMOsnapMode.End, null, null);
        Assert.Equal(2, ends.Length);
        AssertAt(ends[0], 0, 0);
        AssertAt(ends[1], 4, 2);
        Assert.Empty(line.GetOsnapPoints(DwgDMOsnapMode.Cen, null, null));
    }

    [Fact]
    public void LineEndMidAndNear()
    {
        IDwgDMLine line = Line(0, 0, 10, 0);
        // The pick point (8, 3) is about 3.6 from (10, 0) and 8.5 from (0, 0), so only the nearer
        // end is returned.
        AssertAt(line.GetOsnapPoints(DwgDMOsnapMode.End, P(8, 3), null).Single(), 10, 0);
        AssertAt(line.GetOsnapPoints(DwgDMOsnapMode.End, P(2, 3), null).Single(), 0, 0);
        AssertAt(line.GetOsnapPoints(DwgDMOsnapMode.Mid, null, null).Single(), 5, 0);
        // Near drops the pick point straight onto the segment: (3, 4) becomes (3, 0).
        AssertAt(line.GetOsnapPoints(DwgDMOsnapMode.Near, P(3, 4), null).Single(), 3, 0);
        // Near stays on the segment; the closest point of the extended line lies past its end.
        AssertAt(line.GetOsnapPoints(DwgDMOsnapMode.Near, P(14, 4), null).Single(), 10, 0);
        // With extension allowed, the projection (14, 0) is kept even though it is outside the
        // segment.
        AssertAt(line.GetClosestPointTo(P(14, 4), true), 14, 0);
    }

    [Fact]
    public void ArcThroughThreePointsGripsAndSnaps()
    {
        IDwgDMArc arc = Factory.CreateObject<IDwgDMArc>();
        // The circle through (1,0), (0,1) and (-1,0) has its centre at the origin and radius 1.
        // Angles are in degrees, running counterclockwise from 0 to 180, and the radian form is
        // also available.
        arc.Set(P(1, 0), P(0, 1), P(-1, 0));
        AssertAt(arc.Center, 0, 0);
        Assert.Equal(1.0, arc.Radius, 9);
        Assert.Equal(0.0, arc.StartAngle, 9);
        Assert.Equal(180.0, arc.EndAngle, 9);
        Assert.Equal(Math.PI, arc.EndAngleRadians, 9);

        // Grips are start, end, the arc's midpoint, and a Move grip at the centre last.
        IDwgDMGrip[] grips = arc.GetGrips();
        AssertAt(grips[0].Point, 1, 0);
        AssertAt(grips[1].Point, -1, 0);
        AssertAt(grips[2].Point, 0, 1);
        Assert.Equal(GripType.Move, grips[3].GripType);
        AssertAt(grips[3].Point, 0, 0);

        AssertAt(arc.GetOsnapPoints(DwgDMOsnapMode.Mid, null, null).Single(), 0, 1);
        // The pick point (-2, 1) is nearer to (-1, 0) than to (1, 0).
        AssertAt(arc.GetOsnapPoints(DwgDMOsnapMode.End, P(-2, 1), null).Single(), -1, 0);
        // Near projects radially onto the arc: (0, 3) becomes (0, 1).
        AssertAt(arc.GetOsnapPoints(DwgDMOsnapMode.Near, P(0, 3), null).Single(), 0, 1);
        // Below the arc the nearest point is an end of the arc, unless the arc is extended.
        AssertAt(arc.GetOsnapPoints(DwgDMOsnapMode.Near, P(0.5, -3), null).Single(), 1, 0);
        AssertAt(arc.GetClosestPointTo(P(0, -3), true), 0, -1);
    }

    [Fact]
    public void ArcAnglesAcrossZero()
    {
        IDwgDMArc arc = Factory.CreateObject<IDwgDMArc>();
        arc.Center = P(0, 0);
        arc.Radius = 2;
        // Set takes radians. The arc runs counterclockwise from 270° through 0° to 90°, so its
        // middle is at 0°, that is (2, 0) at radius 2.
        arc.Set(3 * Math.PI / 2, Math.PI / 2);
        Assert.Equal(270.0, arc.StartAngle, 9);
        AssertAt(arc.GetOsnapPoints(DwgDMOsnapMode.Mid, null, null).Single(), 2, 0);
    }

    [Fact]
    public void CircleGripsAndSnaps()
    {
        IDwgDMCircle circle = Factory.CreateObject<IDwgDMCircle>();
        IDwgDMVector normal = Factory.CreateObject<IDwgDMVector>();
        normal.Set(0, 0, 1);
        circle.Set(P(1, 1), 2, normal);
        // Grips come as quadrant points starting at 0° ((3, 1) and then (1, 3) at 90°), with the
        // centre fifth.
        IDwgDMGrip[] grips = circle.GetGrips();
        Assert.Equal(5, grips.Length);
        AssertAt(grips[0].Point, 3, 1);
        AssertAt(grips[1].Point, 1, 3);
        AssertAt(grips[4].Point, 1, 1);
        AssertAt(circle.GetOsnapPoints(DwgDMOsnapMode.Cen, null, null).Single(), 1, 1);
        // Near moves the pick point radially onto the circle: (1, -5) becomes (1, -1), 2 below the
        // centre.
        AssertAt(circle.GetOsnapPoints(DwgDMOsnapMode.Near, P(1, -5), null).Single(), 1, -1);
    }

    [Fact]
    public void ClosedEllipseHasNoEndOrMid()
    {
        IDwgDMEllipse ellipse = Factory.CreateObject<IDwgDMEllipse>();
        ellipse.Center = P(5, 5);
        // A new ellipse is closed, so it has no End or Mid points. Its Near result (5, 6) shows
        // that the default ellipse reaches one unit above its centre.
        Assert.True(ellipse.IsClosed);
        Assert.Empty(ellipse.GetOsnapPoints(DwgDMOsnapMode.End, P(0, 0), null));
        Assert.Empty(ellipse.GetOsnapPoints(DwgDMOsnapMode.Mid, P(0, 0), null));
        AssertAt(ellipse.GetOsnapPoints(DwgDMOsnapMode.Cen, null, null).Single(), 5, 5);
        AssertAt(ellipse.GetOsnapPoints(DwgDMOsnapMode.Near, P(5, 9), null).Single(), 5, 6);
        Assert.Equal(5, ellipse.GetGrips().Length);
    }

    [Fact]
    public void SolidEndGivesTheNearestCorner()
    {
        IDwgDMSolid solid = Factory.CreateObject<IDwgDMSolid>();
        solid[0] = P(0, 0);
        solid[1] = P(4, 0);
        solid[2] = P(0, 3);
        solid[3] = P(4, 3);
        Assert.Equal(4, solid.GetGrips().Length);
        // End returns the corner nearest the pick point: (4, 3) is about 1.12 away, against 2.06
        // for (4, 0).
        AssertAt(solid.GetOsnapPoints(DwgDMOsnapMode.End, P(3.5, 2), null).Single(), 4, 3);
        Assert.Empty(solid.GetOsnapPoints(DwgDMOsnapMode.Mid, P(3.5, 2), null));
    }

    [Fact]
    public void DimensionGrips()
    {
        IDwgDMRotatedDimension rotated = Factory.CreateObject<IDwgDMRotatedDimension>();
        rotated.TextPosition = P(1, 1);
        rotated.xLine1Point = P(0, 0);
        rotated.xLine2Point = P(4, 0);
        rotated.DimLinePoint = P(4, 2);
        rotated.JogSymbolPosition = P(2, 2);
        // With the jog off there are 4 grips; turning it on adds a fifth at JogSymbolPosition.
        Assert.Equal(4, rotated.GetGrips().Length);
        rotated.JogSymbolOn = true;
        AssertAt(rotated.GetGrips()[4].Point, 2, 2);

        IDwgDMAlignedDimension aligned = Factory.CreateObject<IDwgDMAlignedDimension>();
        aligned.TextPosition = P(1, 1);
        aligned.DimLinePoint = P(4, 2);
        IDwgDMGrip[] grips = aligned.GetGrips();
        // The first grip is the text position and the fourth is the dimension line point.
        AssertAt(grips[0].Point, 1, 1);
        AssertAt(grips[3].Point, 4, 2);
        Assert.Empty(aligned.GetOsnapPoints(DwgDMOsnapMode.End, null, null));
    }

    [Theory]
    [InlineData("IDwgDMLine", 3)]
    [InlineData("IDwgDMArc", 4)]
    [InlineData("IDwgDMCircle", 5)]
    [InlineData("IDwgDMEllipse", 5)]
    [InlineData("IDwgDMSpline", 0)]
    [InlineData("IDwgDMSolid", 4)]
    [InlineData("IDwgDMPolyline", 0)]
    [InlineData("IDwgDMHatch", 0)]
    [InlineData("IDwgDMText", 1)]
    [InlineData("IDwgDMMText", 1)]
    [InlineData("IDwgDMAttributeDefinition", 1)]
    [InlineData("IDwgDMAttribute", 1)]
    [InlineData("IDwgDMBlockReference", 1)]
    [InlineData("IDwgDMTable", 1)]
    [InlineData("IDwgDMAlignedDimension", 4)]
    [InlineData("IDwgDMRotatedDimension", 4)]
    [InlineData("IDwgDMArcDimension", 5)]
    [InlineData("IDwgDMRadialDimension", 3)]
    [InlineData("IDwgDMRadialDimensionLarge", 5)]
    [InlineData("IDwgDMDiametricDimension", 3)]
    [InlineData("IDwgDMOrdinateDimension", 4)]
    public void EveryEntityClassGivesGripsAndSnapPoints(string name, int grips)
    {
        // Each class is built in its default state from its interface name; spline, polyline and
        // hatch have no grips until given geometry. The snap result must never be null, even when
        // it is empty.
        IDwgDMEntity entity = (IDwgDMEntity)Factory.CreateObjectByName(name);
        Assert.Equal(grips, entity.GetGrips().Length);
        Assert.NotNull(entity.GetOsnapPoints(DwgDMOsnapMode.End, P(1, 1), null));
    }
}
