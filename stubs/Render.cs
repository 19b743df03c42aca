// Stand-in for the kernel's renderer: draws the objects' geometry (a block record's objects for
// a block record), fitted with a margin, in black on white, on a bitmap of the size asked.
using System;
using System.Collections.Generic;
using System.Drawing;

internal static class DbRenderer
{
    static IEnumerable<List<OdGePoint3d>> Runs(DbObject o)
    {
        if (o.ClassName == "AcDbBlockTableRecord")
        {
            foreach (DbObject child in o.Children)
                foreach (List<OdGePoint3d> run in Runs(child))
                    yield return run;
        }
        else
            yield return DbGeometry.Outline(o);
    }

    internal static Bitmap Draw(IEnumerable<DbObject> objects, int width, int height)
    {
        List<List<OdGePoint3d>> runs = new List<List<OdGePoint3d>>();
        double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
        foreach (DbObject o in objects)
            foreach (List<OdGePoint3d> run in Runs(o))
            {
                runs.Add(run);
                foreach (OdGePoint3d p in run)
                {
                    minX = Math.Min(minX, p.x); maxX = Math.Max(maxX, p.x);
                    minY = Math.Min(minY, p.y); maxY = Math.Max(maxY, p.y);
                }
            }
        Bitmap bitmap = new Bitmap(width, height);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            g.Clear(Color.White);
            double scale = Math.Min((width - 4) / Math.Max(maxX - minX, 1e-9), (height - 4) / Math.Max(maxY - minY, 1e-9));
            double offX = (width - (maxX - minX) * scale) / 2, offY = (height - (maxY - minY) * scale) / 2;
            Func<OdGePoint3d, PointF> map = p => new PointF((float)(offX + (p.x - minX) * scale), (float)(height - offY - (p.y - minY) * scale));
            foreach (List<OdGePoint3d> run in runs)
            {
                if (run.Count == 1)
                    g.FillRectangle(Brushes.Black, map(run[0]).X - 1, map(run[0]).Y - 1, 2, 2);
                else if (run.Count > 1)
                    g.DrawLines(Pens.Black, run.ConvertAll(p => map(p)).ToArray());
            }
        }
        return bitmap;
    }
}
