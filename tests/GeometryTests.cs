/*
 * Tests for DwgDMFactory and the small value types it creates: points, vectors, transforms,
 * colours and the debug helper. The factory hands out one application per factory and a new object
 * on each create call, and it returns null for an unknown class name. Transform and colour tests
 * use unsafe pointers to read and write the native data behind the managed wrappers.
 */
using System;
using DwgDocumentMgr;
using Xunit;

public class FactoryTests
{
    [Fact]
    public void OneApplicationForEveryKeyAndNewObjectsByName()
    {
        DwgDMFactory factory = new DwgDMFactory();
        IDwgDMApplication app = factory.GetApplication("a");
        // The key does not matter, since a different key gives the same application.
        Assert.Same(app, factory.GetApplication("b"));

        IDwgDMPoint p = factory.CreateObject<IDwgDMPoint>();
        Assert.IsType<DwgDMPoint>(p);
        Assert.NotSame(p, factory.CreateObject<IDwgDMPoint>());
        // CreateObjectByName accepts class names here, and interface names as EntityTests shows.
        Assert.IsType<DwgDMVector>(factory.CreateObjectByName("DwgDMVector"));
        Assert.IsType<DwgDMTransform>(factory.CreateObject<IDwgDMTransform>());
        Assert.IsType<DwgDMColor>(factory.CreateObject<IDwgDMColor>());
        Assert.IsType<DwgDMDebug>(factory.CreateObject<IDwgDMDebug>());
        Assert.Null(factory.CreateObjectByName("NoSuchClass"));
    }
}

public class GeometryTests
{
    static readonly DwgDMFactory Factory = new DwgDMFactory();

    static IDwgDMPoint Point(double x, double y, double z)
    {
        IDwgDMPoint p = Factory.CreateObject<IDwgDMPoint>();
        p.Set(x, y, z);
        return p;
    }

    [Fact]
    public void PointCoordinatesDistanceAndMidpoint()
    {
        IDwgDMPoint a = Point(1, 2, 3);
        // Setting X changes only x; Get returns all three coordinates through ref parameters.
        a.X = 4;
        double x = 0, y = 0, z = 0;
        a.Get(ref x, ref y, ref z);
        Assert.Equal(new[] { 4.0, 2.0, 3.0 }, new[] { x, y, z });

        IDwgDMPoint b = Point(4, 6, 3);
        // (4,2,3) and (4,6,3) differ only in y, so the distance is 4 and the midpoint is (4, 4,
        // 3).
        Assert.Equal(4.0, a.DistanceTo(b), 12);
        IDwgDMPoint mid = a.MidpointTo(b);
        Assert.Equal(new[] { 4.0, 4.0, 3.0 }, new[] { mid.X, mid.Y, mid.Z });
    }

    [Fact]
    public void VectorLength()
    {
        IDwgDMVector v = Factory.CreateObject<IDwgDMVector>();
        Assert.Equal(0.0, v.GetLength());
        v.Set(2, 3, 6);
        v.Z = -6;
        // After Z is set to -6 the vector is (2, 3, -6), and its length is √(4+9+36) = 7.
        Assert.Equal(7.0, v.GetLength(), 12);
    }

    /// <summary>
    /// Copies the 16 native matrix entries in row-major order, so the translation sits at indexes
    /// 3, 7 and 11.
    /// </summary>
    static unsafe double[] Matrix(DwgDMTransform t)
    {
        double[] m = new double[16];
        for (int i = 0; i < 16; i++)
            m[i] = t.GetMatrixPointer()->entry[i];
        return m;
    }

    [Fact]
    public void TransformTranslationAndRotation()
    {
        DwgDMTransform t = new DwgDMTransform();
        IDwgDMVector v = Factory.CreateObject<IDwgDMVector>();
        v.Set(1, 2, 3);
        t.SetToTranslation(v);
        Assert.Equal(new double[] { 1, 0, 0, 1, 0, 1, 0, 2, 0, 0, 1, 3, 0, 0, 0, 1 }, Matrix(t));

        // A quarter turn about Z through (1, 0, 0): the origin goes to (1, -1, 0).
        v.Set(0, 0, 1);
        t.SetToRotation(Math.PI / 2, v, Point(1, 0, 0));
        double[] m = Matrix(t);
        // For origin O, the rotated point is (1,0,0) + R((0,0,0) − (1,0,0)) = (1,0,0) + (0,−1,0).
        // The translation is therefore (1, −1), and the rotation block holds −sin at [1] and sin
        // at [4].
        Assert.Equal(1.0, m[3], 12);
        Assert.Equal(-1.0, m[7], 12);
        Assert.Equal(-1.0, m[1], 12);
        Assert.Equal(1.0, m[4], 12);

        // A null argument leaves the matrix as it is.
        t.SetToRotation(1.0, null, Point(0, 0, 0));
        t.SetToTranslation(null);
        Assert.Equal(m, Matrix(t));
    }

    [Fact]
    public unsafe void ColourEqualityAndNone()
    {
        DwgDMColor a = new DwgDMColor(), b = new DwgDMColor();
        Assert.True(a.Equals(b));
        Assert.False(a.Equals(null));
        Assert.False(a.IsNone);

        // The colour method sits in the top byte of RGBM, so shifting None left by 24 marks the
        // colour as None.
        b.GetColorPointer()->color.RGBM = (uint)DwgDMColorMethod.None << 24;
        Assert.True(b.IsNone);
        Assert.False(a.Equals(b));
        a.Dispose();
    }
}

public class DebugTests
{
    [Fact]
    public void PulseAndNullDereference()
    {
        IDwgDMDebug debug = new DwgDMDebug();
        long first = debug.Pulse();
        // Pulse never decreases between calls.
        Assert.True(debug.Pulse() >= first);
        // A null dereference in unmanaged code is expected to surface as a NullReferenceException.
        Assert.Throws<NullReferenceException>(() => debug.NullDereferenceUnmanaged());
    }
}
