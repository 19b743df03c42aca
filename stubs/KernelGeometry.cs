// Stand-in for the CAD kernel's curve geometry: the parameters, the point at a parameter and the
// closest point of lines, arcs, circles, ellipses and splines, computed from their DXF data
// (arc angles in degrees, ellipse and spline parameters as stored).
using System;
using System.Collections.Generic;

internal static class DbGeometry
{
    internal static OdGePoint3d Pt(double x, double y, double z)
    {
        OdGePoint3d p = new OdGePoint3d();
        p.x = x; p.y = y; p.z = z;
        return p;
    }

    internal static OdGePoint3d Add(OdGePoint3d a, OdGePoint3d b) { return Pt(a.x + b.x, a.y + b.y, a.z + b.z); }
    internal static OdGePoint3d Sub(OdGePoint3d a, OdGePoint3d b) { return Pt(a.x - b.x, a.y - b.y, a.z - b.z); }
    internal static OdGePoint3d Scale(OdGePoint3d a, double s) { return Pt(a.x * s, a.y * s, a.z * s); }
    internal static double Dot(OdGePoint3d a, OdGePoint3d b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
    internal static double Length(OdGePoint3d a) { return Math.Sqrt(Dot(a, a)); }
    internal static OdGePoint3d Cross(OdGePoint3d a, OdGePoint3d b)
    {
        return Pt(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }
    internal static OdGePoint3d Unit(OdGePoint3d a) { double l = Length(a); return l == 0 ? a : Scale(a, 1 / l); }

    /// <summary>An object's normal (code 210), (0, 0, 1) where it has none.</summary>
    internal static OdGePoint3d Normal(DbObject o)
    {
        return o.GetString(210) == null ? Pt(0, 0, 1) : Unit(o.GetPoint(210));
    }

    /// <summary>The X and Y axes of the plane of a normal, by the DXF arbitrary axis rule.</summary>
    internal static void Axes(OdGePoint3d n, out OdGePoint3d ax, out OdGePoint3d ay)
    {
        ax = Unit(Math.Abs(n.x) < 1.0 / 64 && Math.Abs(n.y) < 1.0 / 64 ? Cross(Pt(0, 1, 0), n) : Cross(Pt(0, 0, 1), n));
        ay = Unit(Cross(n, ax));
    }

    static double Rad(double degrees) { return degrees * Math.PI / 180.0; }

    internal static double StartParam(DbObject o)
    {
        switch (o.ClassName)
        {
            case "AcDbArc": return Rad(o.GetDouble(50));
            case "AcDbEllipse": return o.GetDouble(41, 0);
            case "AcDbSpline":
                List<double> knots = o.GetDoubles(40);
                return knots.Count == 0 ? 0 : knots[o.GetInt(71, 3)];
            default: return 0;
        }
    }

    internal static double EndParam(DbObject o)
    {
        double start = StartParam(o), end;
        switch (o.ClassName)
        {
            case "AcDbArc": end = Rad(o.GetDouble(51)); break;
            case "AcDbEllipse": end = o.GetDouble(42, 2 * Math.PI); break;
            case "AcDbSpline":
                List<double> knots = o.GetDoubles(40);
                return knots.Count == 0 ? 0 : knots[knots.Count - o.GetInt(71, 3) - 1];
            case "AcDbLine": return Length(Sub(o.GetPoint(11), o.GetPoint(10)));
            default: return 2 * Math.PI;
        }
        while (end <= start)
            end += 2 * Math.PI;
        return end;
    }

    /// <summary>
    /// Any class other than line, ellipse or spline is evaluated here as a circle of radius code 40
    /// about code 10, and a polyline is treated the same way. The kernel evaluates each curve type
    /// by its own geometry.
    /// </summary>
    internal static OdGePoint3d PointAtParam(DbObject o, double t)
    {
        OdGePoint3d c = o.GetPoint(10), ax, ay;
        switch (o.ClassName)
        {
            case "AcDbLine":
                return Add(c, Scale(Unit(Sub(o.GetPoint(11), c)), t));
            case "AcDbEllipse":
                OdGePoint3d major = o.GetString(11) == null ? Pt(1, 0, 0) : o.GetPoint(11);
                OdGePoint3d minor = Scale(Unit(Cross(Normal(o), major)), Length(major) * o.GetDouble(40, 1));
                return Add(c, Add(Scale(major, Math.Cos(t)), Scale(minor, Math.Sin(t))));
            case "AcDbSpline":
                return SplinePoint(o, t);
            default:
                Axes(Normal(o), out ax, out ay);
                double r = o.GetDouble(40);
                return Add(c, Add(Scale(ax, r * Math.Cos(t)), Scale(ay, r * Math.Sin(t))));
        }
    }

    /// <summary>De Boor's evaluation of a (rational, where it has weights) B-spline.</summary>
    static OdGePoint3d SplinePoint(DbObject o, double t)
    {
        int p = o.GetInt(71, 3);
        List<double> knots = o.GetDoubles(40), weights = o.GetDoubles(41);
        int n = o.Count(10);
        if (knots.Count < n + p + 1)
            return o.GetPoint(10);
        int k = p;
        while (k < n - 1 && t >= knots[k + 1])
            k++;
        double[][] d = new double[p + 1][];
        for (int j = 0; j <= p; j++)
        {
            OdGePoint3d cp = o.GetPoint(10, j + k - p);
            double w = weights.Count == n ? weights[j + k - p] : 1.0;
            d[j] = new double[] { cp.x * w, cp.y * w, cp.z * w, w };
        }
        for (int r = 1; r <= p; r++)
            for (int j = p; j >= r; j--)
            {
                double den = knots[j + 1 + k - r] - knots[j + k - p];
                double a = den == 0 ? 0 : (t - knots[j + k - p]) / den;
                for (int i = 0; i < 4; i++)
                    d[j][i] = (1 - a) * d[j - 1][i] + a * d[j][i];
            }
        return Pt(d[p][0] / d[p][3], d[p][1] / d[p][3], d[p][2] / d[p][3]);
    }

    /// <summary>The point of the curve nearest p; with extend false it stays between the curve's
    /// ends, with extend true a line is taken as infinite and an arc as its whole circle.</summary>
    internal static OdGePoint3d ClosestPoint(DbObject o, OdGePoint3d p, bool extend)
    {
        switch (o.ClassName)
        {
            case "AcDbLine":
                OdGePoint3d s = o.GetPoint(10), dir = Unit(Sub(o.GetPoint(11), s));
                double t = Dot(Sub(p, s), dir);
                if (!extend)
                    t = Math.Max(0, Math.Min(EndParam(o), t));
                return Add(s, Scale(dir, t));
            case "AcDbArc":
            case "AcDbCircle":
                OdGePoint3d ax, ay, v = Sub(p, o.GetPoint(10));
                Axes(Normal(o), out ax, out ay);
                double angle = Math.Atan2(Dot(v, ay), Dot(v, ax));
                double start = StartParam(o), end = EndParam(o);
                while (angle < start)
                    angle += 2 * Math.PI;
                if (extend || o.ClassName == "AcDbCircle" || angle <= end)
                    return PointAtParam(o, angle);
                OdGePoint3d ps = PointAtParam(o, start), pe = PointAtParam(o, end);
                return Length(Sub(p, ps)) <= Length(Sub(p, pe)) ? ps : pe;
            default:
                return ClosestByParam(o, p, extend);
        }
    }

    /// <summary>Samples the parameter range for the nearest point, then finds by bisection the
    /// parameter beside it where the tangent is square to the way to p.</summary>
    static OdGePoint3d ClosestByParam(DbObject o, OdGePoint3d p, bool extend)
    {
        double lo = StartParam(o), hi = EndParam(o);
        if (extend && o.ClassName == "AcDbEllipse")
        {
            lo = 0;
            hi = 2 * Math.PI;
        }
        const int samples = 720;
        double best = lo, bestDist = double.MaxValue, step = (hi - lo) / samples;
        for (int i = 0; i <= samples; i++)
        {
            double dist = Length(Sub(p, PointAtParam(o, lo + step * i)));
            if (dist < bestDist)
            {
                bestDist = dist;
                best = lo + step * i;
            }
        }
        Func<double, double> slope = t => Dot(Sub(PointAtParam(o, t), p), Sub(PointAtParam(o, t + 1e-6), PointAtParam(o, t - 1e-6)));
        double a = Math.Max(lo, best - step), b = Math.Min(hi, best + step);
        if (slope(a) < 0 && slope(b) > 0)
        {
            for (int i = 0; i < 60; i++)
            {
                double m = (a + b) / 2;
                if (slope(m) < 0)
                    a = m;
                else
                    b = m;
            }
            best = (a + b) / 2;
        }
        return PointAtParam(o, best);
    }

    /// <summary>Makes o the arc from p1 through p2 to p3.</summary>
    internal static void SetArcThrough(DbObject o, OdGePoint3d p1, OdGePoint3d p2, OdGePoint3d p3)
    {
        OdGePoint3d a = Sub(p2, p1), b = Sub(p3, p1), n = Cross(a, b);
        double n2 = Dot(n, n);
        OdGePoint3d center = Add(p1, Scale(Add(Scale(Cross(n, a), Dot(b, b)), Scale(Cross(b, n), Dot(a, a))), 0.5 / n2));
        n = Unit(n);
        OdGePoint3d ax, ay;
        Axes(n, out ax, out ay);
        o.SetPoint(10, center);
        o.SetDouble(40, Length(Sub(p1, center)));
        o.SetPoint(210, n);
        Func<OdGePoint3d, double> angleOf = q => Math.Atan2(Dot(Sub(q, center), ay), Dot(Sub(q, center), ax)) * 180.0 / Math.PI;
        o.SetDouble(50, angleOf(p1));
        o.SetDouble(51, angleOf(p3));
    }

    /// <summary>The geometry of an object as a run of points: a curve sampled along its
    /// parameters, anything else the points of its data (codes 10 to 18).</summary>
    internal static List<OdGePoint3d> Outline(DbObject o)
    {
        List<OdGePoint3d> pts = new List<OdGePoint3d>();
        bool curve = o.ClassName == "AcDbLine" || o.ClassName == "AcDbArc" || o.ClassName == "AcDbCircle"
            || o.ClassName == "AcDbEllipse" || (o.ClassName == "AcDbSpline" && o.Count(10) > 0 && o.Count(40) > 0);
        if (curve)
        {
            double s = StartParam(o), e = EndParam(o);
            for (int i = 0; i <= 64; i++)
                pts.Add(PointAtParam(o, s + (e - s) * i / 64));
        }
        else
        {
            for (int code = 10; code <= 18; code++)
                for (int i = 0; i < o.Count(code); i++)
                    pts.Add(o.GetPoint(code, i));
        }
        return pts;
    }

    /// <summary>The box around the objects' geometry; false when they have none.</summary>
    internal static bool Extents(IEnumerable<DbObject> objs, out OdGePoint3d min, out OdGePoint3d max)
    {
        min = Pt(double.MaxValue, double.MaxValue, double.MaxValue);
        max = Pt(double.MinValue, double.MinValue, double.MinValue);
        bool any = false;
        foreach (DbObject o in objs)
            foreach (OdGePoint3d p in Outline(o))
            {
                any = true;
                min = Pt(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                max = Pt(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
            }
        return any;
    }
}
