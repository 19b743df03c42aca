// Stand-in for the CAD kernel that the library was written against, which cannot be had:
// its geometry value types (points, vectors, matrices, colours), its version enums, and a
// plain database of objects, each keeping its kernel class name, handle, owner and data
// (the data as DXF group codes and values, so that the file stand-in reads and writes it).
using System;
using System.Collections.Generic;
using System.Globalization;

internal struct OdGePoint3d
{
    public double x, y, z;
}

internal struct OdGeVector3d
{
    public double x, y, z;
}

internal unsafe struct OdGeMatrix3d
{
    public fixed double entry[16];

    internal static OdGeMatrix3d* setToIdentity(OdGeMatrix3d* m)
    {
        for (int i = 0; i < 16; i++)
            m->entry[i] = i % 5 == 0 ? 1.0 : 0.0;
        return m;
    }

    internal static OdGeMatrix3d* setToTranslation(OdGeMatrix3d* m, OdGeVector3d* v)
    {
        setToIdentity(m);
        m->entry[3] = v->x;
        m->entry[7] = v->y;
        m->entry[11] = v->z;
        return m;
    }

    /// <summary>Rotation by angle (radians, right hand) about the axis through center.</summary>
    internal static OdGeMatrix3d* setToRotation(OdGeMatrix3d* m, double angle, OdGeVector3d* axis, OdGePoint3d* center)
    {
        double len = Math.Sqrt(axis->x * axis->x + axis->y * axis->y + axis->z * axis->z);
        double x = axis->x / len, y = axis->y / len, z = axis->z / len;
        double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
        double[] r = {
            t * x * x + c,     t * x * y - s * z, t * x * z + s * y,
            t * x * y + s * z, t * y * y + c,     t * y * z - s * x,
            t * x * z - s * y, t * y * z + s * x, t * z * z + c };
        setToIdentity(m);
        double[] p = { center->x, center->y, center->z };
        for (int i = 0; i < 3; i++)
        {
            double rp = 0;
            for (int j = 0; j < 3; j++)
            {
                m->entry[i * 4 + j] = r[i * 3 + j];
                rp += r[i * 3 + j] * p[j];
            }
            m->entry[i * 4 + 3] = p[i] - rp;
        }
        return m;
    }
}

/// <summary>Colour value: the high byte is the colour method, the low bytes its index or RGB.</summary>
internal struct OdCmEntityColor
{
    public uint RGBM;
}

internal struct OdCmColor
{
    public OdCmEntityColor color;
}

namespace OdDb
{
    internal enum DwgVersion
    {
        kDHL_MC0_0 = 0,
        vAC025 = 9, vAC026 = 10, vAC09 = 11, vAC10 = 13, vAC12 = 16, vAC13 = 19, vAC14beta = 20,
        vAC14 = 21, vAC15beta = 22, vAC15 = 23, vAC18beta = 24, vAC18 = 25, vAC21beta = 26, vAC21 = 27,
        kDHL_Unknown = 32766,
    }

    internal enum SaveType
    {
        kDwg = 0,
        kDxf = 1,
        kDxb = 2,
    }
}

/// <summary>The kernel's smart pointer to a database object, handed on by value.</summary>
internal struct xv
{
    internal DbObject Object;

    internal xv(DbObject obj)
    {
        Object = obj;
    }
}

/// <summary>An object of a drawing: its kernel class name, handle, owner and DXF data.</summary>
internal class DbObject
{
    internal string ClassName;
    /// <summary>The DXF type the object was read as, null for an object made here.</summary>
    internal string DxfType;
    internal string Handle;
    internal DbObject Owner;
    internal List<KeyValuePair<int, string>> Data = new List<KeyValuePair<int, string>>();
    /// <summary>Objects this one owns, in order (a block's entities, an insert's attributes).</summary>
    internal List<DbObject> Children = new List<DbObject>();
    /// <summary>The object this one refers to: a layout's or a block reference's block record.</summary>
    internal DbObject Ref;

    internal DbObject(string className)
    {
        ClassName = className;
    }

    internal void Add(DbObject child)
    {
        child.Owner = this;
        Children.Add(child);
    }

    int Find(int code, int occurrence)
    {
        for (int i = 0; i < Data.Count; i++)
            if (Data[i].Key == code && occurrence-- == 0)
                return i;
        return -1;
    }

    internal string GetString(int code, string dflt = null)
    {
        int i = Find(code, 0);
        return i < 0 ? dflt : Data[i].Value;
    }

    internal void SetString(int code, string value)
    {
        int i = Find(code, 0);
        KeyValuePair<int, string> kv = new KeyValuePair<int, string>(code, value);
        if (i < 0)
            Data.Add(kv);
        else
            Data[i] = kv;
    }

    internal double GetDouble(int code, double dflt = 0)
    {
        string s = GetString(code);
        return s == null ? dflt : double.Parse(s, CultureInfo.InvariantCulture);
    }

    internal void SetDouble(int code, double value)
    {
        SetString(code, value.ToString("R", CultureInfo.InvariantCulture));
    }

    internal int GetInt(int code, int dflt = 0)
    {
        string s = GetString(code);
        return s == null ? dflt : int.Parse(s.Trim(), CultureInfo.InvariantCulture);
    }

    internal void SetInt(int code, int value)
    {
        SetString(code, value.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>Every value of a repeated code, in order.</summary>
    internal List<double> GetDoubles(int code)
    {
        List<double> values = new List<double>();
        foreach (KeyValuePair<int, string> kv in Data)
            if (kv.Key == code)
                values.Add(double.Parse(kv.Value, CultureInfo.InvariantCulture));
        return values;
    }

    /// <summary>The index-th point stored under code (x), code + 10 (y), code + 20 (z).</summary>
    internal OdGePoint3d GetPoint(int code, int index = 0)
    {
        List<double> xs = GetDoubles(code), ys = GetDoubles(code + 10), zs = GetDoubles(code + 20);
        OdGePoint3d p = new OdGePoint3d();
        if (index < xs.Count) p.x = xs[index];
        if (index < ys.Count) p.y = ys[index];
        if (index < zs.Count) p.z = zs[index];
        return p;
    }

    internal void SetPoint(int code, OdGePoint3d p)
    {
        SetDouble(code, p.x);
        SetDouble(code + 10, p.y);
        SetDouble(code + 20, p.z);
    }

    internal int Count(int code)
    {
        int n = 0;
        foreach (KeyValuePair<int, string> kv in Data)
            if (kv.Key == code)
                n++;
        return n;
    }
}

/// <summary>A drawing: its version, custom properties and thumbnail, its block table (block
/// records, each owning its entities) and its layout dictionary (layouts, each referring to the
/// block record that holds its objects).</summary>
internal class DbDatabase : DbObject
{
    internal string AcadVer = "AC1015";
    internal List<KeyValuePair<string, string>> CustomProperties = new List<KeyValuePair<string, string>>();
    internal byte[] Thumbnail;
    internal DbObject BlockTable = new DbObject("AcDbBlockTable");
    internal DbObject LayoutDictionary = new DbObject("AcDbDictionary");
    int _nextHandle = 0x100;

    internal DbDatabase() : base("AcDbDatabase")
    {
        Add(BlockTable);
        Add(LayoutDictionary);
        Claim(this);
    }

    /// <summary>A new drawing: its model space and the "Model" layout.</summary>
    internal static DbDatabase CreateNew()
    {
        DbDatabase db = new DbDatabase();
        DbObject model = new DbObject("AcDbBlockTableRecord");
        model.SetString(2, "*Model_Space");
        db.AddTo(db.BlockTable, model);
        db.AddModelLayout(model);
        return db;
    }

    internal void AddModelLayout(DbObject model)
    {
        DbObject layout = new DbObject("AcDbLayout");
        layout.SetString(1, "Model");
        layout.Ref = model;
        AddTo(LayoutDictionary, layout);
    }

    /// <summary>Adds obj to owner, giving obj and the objects it owns a handle in this drawing
    /// where they have none.</summary>
    internal void AddTo(DbObject owner, DbObject obj)
    {
        owner.Add(obj);
        Claim(obj);
    }

    internal void Claim(DbObject obj)
    {
        int h;
        if (obj.Handle == null)
            obj.Handle = (_nextHandle++).ToString("X", CultureInfo.InvariantCulture);
        else if (int.TryParse(obj.Handle, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out h) && h >= _nextHandle)
            _nextHandle = h + 1;
        foreach (DbObject child in obj.Children)
            Claim(child);
    }

    internal DbObject FindBlock(string name)
    {
        foreach (DbObject b in BlockTable.Children)
            if (string.Equals(b.GetString(2), name, StringComparison.OrdinalIgnoreCase))
                return b;
        return null;
    }

    /// <summary>The drawing that holds obj, null for an object not in a drawing.</summary>
    internal static DbDatabase Of(DbObject obj)
    {
        while (obj != null && !(obj is DbDatabase))
            obj = obj.Owner;
        return (DbDatabase)obj;
    }

    /// <summary>Every object of the drawing, owners before the objects they own.</summary>
    internal IEnumerable<DbObject> AllObjects()
    {
        Stack<DbObject> todo = new Stack<DbObject>();
        todo.Push(this);
        while (todo.Count > 0)
        {
            DbObject o = todo.Pop();
            yield return o;
            for (int i = o.Children.Count - 1; i >= 0; i--)
                todo.Push(o.Children[i]);
        }
    }
}
