// Stand-in for the CAD kernel's file services: reads and writes drawings as ASCII DXF. It keeps
// the HEADER's version and custom properties, the BLOCKS and ENTITIES (each entity's group codes
// as they are), the layouts of OBJECTS and the THUMBNAILIMAGE; other sections are not kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

internal class DbHostAppServices
{
    /// <summary>
    /// Only these header versions are mapped: an $ACADVER not in the table reads as kDHL_Unknown,
    /// and a version not in it gives null from AcadVerOf and so cannot be written. The kernel reads
    /// and writes its later formats as well.
    /// </summary>
    static readonly string[,] Versions = {
        { "AC1002", "vAC025" }, { "AC1003", "vAC026" }, { "AC1004", "vAC09" }, { "AC1006", "vAC10" },
        { "AC1009", "vAC12" }, { "AC1012", "vAC13" }, { "AC1013", "vAC14beta" }, { "AC1014", "vAC14" },
        { "AC1500", "vAC15beta" }, { "AC1015", "vAC15" }, { "AC1800a", "vAC18beta" }, { "AC1018", "vAC18" },
        { "AC2100a", "vAC21beta" }, { "AC1021", "vAC21" } };

    /// <summary>Kernel class names of the DXF entity types; a DIMENSION's comes from its last
    /// subclass marker, or its type (code 70).</summary>
    static readonly Dictionary<string, string> Classes = new Dictionary<string, string> {
        { "LINE", "AcDbLine" }, { "ARC", "AcDbArc" }, { "CIRCLE", "AcDbCircle" }, { "ELLIPSE", "AcDbEllipse" },
        { "SPLINE", "AcDbSpline" }, { "SOLID", "AcDbSolid" }, { "LWPOLYLINE", "AcDbPolyline" }, { "HATCH", "AcDbHatch" },
        { "TEXT", "AcDbText" }, { "MTEXT", "AcDbMText" }, { "ATTDEF", "AcDbAttributeDefinition" },
        { "ATTRIB", "AcDbAttribute" }, { "INSERT", "AcDbBlockReference" }, { "ACAD_TABLE", "AcDbTable" },
        { "ARC_DIMENSION", "AcDbArcDimension" }, { "LARGE_RADIAL_DIMENSION", "AcDbRadialDimensionLarge" } };
    static readonly string[] DimensionClasses = {
        "AcDbRotatedDimension", "AcDbAlignedDimension", "AcDb2LineAngularDimension", "AcDbDiametricDimension",
        "AcDbRadialDimension", "AcDb3PointAngularDimension", "AcDbOrdinateDimension" };

    internal static OdDb.DwgVersion VersionOf(string acadver)
    {
        for (int i = 0; i < Versions.GetLength(0); i++)
            if (Versions[i, 0] == acadver)
                return (OdDb.DwgVersion)Enum.Parse(typeof(OdDb.DwgVersion), Versions[i, 1]);
        return OdDb.DwgVersion.kDHL_Unknown;
    }

    /// <summary>The $ACADVER of a version, null for one that cannot be written.</summary>
    internal static string AcadVerOf(OdDb.DwgVersion version)
    {
        for (int i = 0; i < Versions.GetLength(0); i++)
            if (Versions[i, 1] == version.ToString())
                return Versions[i, 0];
        return null;
    }

    static InvalidDataException Unreadable()
    {
        return new InvalidDataException("The file is not a readable drawing: only ASCII DXF files can be read.");
    }

    /// <summary>The group code and value pairs of an ASCII DXF file.</summary>
    static List<KeyValuePair<int, string>> ReadPairs(Stream stream)
    {
        List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
        // Text is decoded as UTF-8 whatever the file's $DWGCODEPAGE says, and WriteFile always
        // writes UTF-8. The kernel decodes an older file by its code page, so non-ASCII text from
        // such a file can come out differently here.
        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true, 4096, true))
        {
            string code;
            while ((code = reader.ReadLine()) != null)
            {
                int c;
                string value = reader.ReadLine();
                if (!int.TryParse(code.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out c) || value == null)
                    throw Unreadable();
                pairs.Add(new KeyValuePair<int, string>(c, value.Trim()));
            }
        }
        if (pairs.Count == 0 || pairs[0].Key != 0 || pairs[0].Value != "SECTION")
            throw Unreadable();
        return pairs;
    }

    /// <summary>
    /// Only ASCII DXF is accepted. A DWG or binary DXF stream fails in ReadPairs with
    /// InvalidDataException, while the kernel's reader loads both of those formats.
    /// </summary>
    internal DbDatabase ReadFile(Stream stream)
    {
        List<KeyValuePair<int, string>> pairs = ReadPairs(stream);
        DbDatabase db = new DbDatabase();
        db.AcadVer = null;
        List<DbObject> entities = new List<DbObject>(), layouts = new List<DbObject>();
        Dictionary<string, DbObject> blocksByHandle = new Dictionary<string, DbObject>();
        DbObject block = null, seq = null;
        string section = null;
        int i = 0;
        while (i < pairs.Count)
        {
            KeyValuePair<int, string> p = pairs[i];
            if (p.Key == 0 && p.Value == "SECTION")
            {
                section = pairs[i + 1].Value;
                i += 2;
            }
            else if (p.Key == 0 && (p.Value == "ENDSEC" || p.Value == "EOF"))
            {
                section = null;
                i++;
            }
            else if (section == "HEADER" && p.Key == 9)
            {
                string value = i + 1 < pairs.Count ? pairs[i + 1].Value : null;
                if (p.Value == "$ACADVER")
                    db.AcadVer = value;
                else if (p.Value == "$CUSTOMPROPERTYTAG")
                    db.CustomProperties.Add(new KeyValuePair<string, string>(value, null));
                else if (p.Value == "$CUSTOMPROPERTY" && db.CustomProperties.Count > 0)
                    db.CustomProperties[db.CustomProperties.Count - 1] = new KeyValuePair<string, string>(db.CustomProperties[db.CustomProperties.Count - 1].Key, value);
                i++;
            }
            else if (section == "THUMBNAILIMAGE" && p.Key == 310)
            {
                List<byte> bytes = new List<byte>(db.Thumbnail ?? new byte[0]);
                for (int h = 0; h + 1 < p.Value.Length; h += 2)
                    bytes.Add(byte.Parse(p.Value.Substring(h, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                db.Thumbnail = bytes.ToArray();
                i++;
            }
            else if (p.Key == 0 && (section == "BLOCKS" || section == "ENTITIES" || section == "OBJECTS"))
            {
                string owner;
                DbObject obj = ReadObject(pairs, ref i, out owner);
                if (section == "BLOCKS" && obj.DxfType == "BLOCK")
                {
                    block = obj;
                    db.BlockTable.Add(block);
                    if (block.Handle != null)
                        blocksByHandle[block.Handle] = block;
                    if (owner != null)
                        blocksByHandle[owner] = block;
                }
                else if (section == "BLOCKS" && obj.DxfType == "ENDBLK")
                    block = null;
                else if (section == "OBJECTS" && obj.DxfType == "LAYOUT")
                    layouts.Add(obj);
                else if (section != "OBJECTS" && seq != null && (obj.DxfType == "ATTRIB" || obj.DxfType == "VERTEX" || obj.DxfType == "SEQEND"))
                {
                    seq.Add(obj);
                    if (obj.DxfType == "SEQEND")
                        seq = null;
                }
                else if (section != "OBJECTS")
                {
                    if (block != null)
                        block.Add(obj);
                    else
                        entities.Add(obj);
                    seq = obj.DxfType == "POLYLINE" || (obj.DxfType == "INSERT" && obj.GetInt(66) == 1) ? obj : null;
                }
            }
            else
                i++;
        }
        if (db.AcadVer == null)
            throw Unreadable();

        DbObject model = db.FindBlock("*Model_Space"), paper = db.FindBlock("*Paper_Space");
        if (model == null)
        {
            model = new DbObject("AcDbBlockTableRecord");
            model.SetString(2, "*Model_Space");
            db.AddTo(db.BlockTable, model);
        }
        foreach (DbObject e in entities)
            (e.GetInt(67) == 1 && paper != null ? paper : model).Add(e);
        db.Claim(db);
        foreach (DbObject layout in layouts)
        {
            string blockHandle = layout.GetString(330);
            layout.Data.RemoveAll(kv => kv.Key == 330);
            blocksByHandle.TryGetValue(blockHandle ?? "", out layout.Ref);
            if (layout.Ref == null && layout.GetString(1) == "Model")
                layout.Ref = model;
            db.AddTo(db.LayoutDictionary, layout);
        }
        if (db.LayoutDictionary.Children.Count == 0)
            db.AddModelLayout(model);
        return db;
    }

    /// <summary>Reads the object that starts at pairs[i]: its type, handle (code 5), owner (the
    /// first code 330) and data; a LAYOUT keeps only its AcDbLayout data.</summary>
    static DbObject ReadObject(List<KeyValuePair<int, string>> pairs, ref int i, out string owner)
    {
        string type = pairs[i++].Value, lastMarker = null, handle = null;
        owner = null;
        List<KeyValuePair<int, string>> data = new List<KeyValuePair<int, string>>();
        for (; i < pairs.Count && pairs[i].Key != 0; i++)
        {
            KeyValuePair<int, string> p = pairs[i];
            if (p.Key == 5 && handle == null)
                handle = p.Value;
            else if (p.Key == 330 && owner == null)
                owner = p.Value;
            else
            {
                if (p.Key == 100)
                {
                    lastMarker = p.Value;
                    if (type == "LAYOUT")
                        data.Clear();
                }
                data.Add(p);
            }
        }
        string className;
        if (type == "DIMENSION")
        {
            int kind = 0;
            foreach (KeyValuePair<int, string> p in data)
                if (p.Key == 70)
                    kind = int.Parse(p.Value, CultureInfo.InvariantCulture) & 7;
            className = lastMarker != null && lastMarker != "AcDbDimension" ? lastMarker : DimensionClasses[kind];
        }
        else if (!Classes.TryGetValue(type, out className))
            className = type == "BLOCK" ? "AcDbBlockTableRecord" : lastMarker ?? "AcDb" + type;
        DbObject obj = new DbObject(className);
        obj.DxfType = type;
        obj.Handle = handle;
        obj.Data = data;
        return obj;
    }

    /// <summary>
    /// The output is always ASCII DXF, whatever version is asked for, and has no CLASSES or TABLES
    /// section, so no layer, linetype or style records are written. The kernel can also save DWG
    /// and writes the symbol tables.
    /// </summary>
    internal void WriteFile(DbDatabase db, Stream stream, string acadver)
    {
        StreamWriter w = new StreamWriter(stream, new UTF8Encoding(false), 4096, true);
        w.NewLine = "\r\n";
        Action<int, string> put = (code, value) => { w.WriteLine(code.ToString(CultureInfo.InvariantCulture).PadLeft(3)); w.WriteLine(value); };

        put(0, "SECTION"); put(2, "HEADER");
        put(9, "$ACADVER"); put(1, acadver);
        foreach (KeyValuePair<string, string> property in db.CustomProperties)
        {
            put(9, "$CUSTOMPROPERTYTAG"); put(1, property.Key);
            put(9, "$CUSTOMPROPERTY"); put(1, property.Value ?? "");
        }
        put(0, "ENDSEC");

        DbObject model = db.FindBlock("*Model_Space");
        put(0, "SECTION"); put(2, "BLOCKS");
        foreach (DbObject block in db.BlockTable.Children)
        {
            WriteObject(put, block, "BLOCK", new[] { "AcDbEntity", "AcDbBlockBegin" });
            if (block != model)
                foreach (DbObject e in block.Children)
                    WriteEntity(put, e);
            put(0, "ENDBLK"); put(100, "AcDbEntity"); put(100, "AcDbBlockEnd");
        }
        put(0, "ENDSEC");

        put(0, "SECTION"); put(2, "ENTITIES");
        foreach (DbObject e in model.Children)
            WriteEntity(put, e);
        put(0, "ENDSEC");

        put(0, "SECTION"); put(2, "OBJECTS");
        put(0, "DICTIONARY"); put(5, db.Handle); put(330, "0"); put(100, "AcDbDictionary");
        put(3, "ACAD_LAYOUT"); put(350, db.LayoutDictionary.Handle);
        put(0, "DICTIONARY"); put(5, db.LayoutDictionary.Handle); put(330, db.Handle); put(100, "AcDbDictionary");
        foreach (DbObject layout in db.LayoutDictionary.Children)
        {
            put(3, layout.GetString(1, "")); put(350, layout.Handle);
        }
        foreach (DbObject layout in db.LayoutDictionary.Children)
        {
            WriteObject(put, layout, "LAYOUT", new[] { "AcDbPlotSettings", "AcDbLayout" });
            if (layout.Ref != null)
                put(330, layout.Ref.Handle);
        }
        put(0, "ENDSEC");

        if (db.Thumbnail != null)
        {
            put(0, "SECTION"); put(2, "THUMBNAILIMAGE");
            put(90, db.Thumbnail.Length.ToString(CultureInfo.InvariantCulture));
            for (int at = 0; at < db.Thumbnail.Length; at += 127)
                put(310, BitConverter.ToString(db.Thumbnail, at, Math.Min(127, db.Thumbnail.Length - at)).Replace("-", ""));
            put(0, "ENDSEC");
        }
        put(0, "EOF");
        w.Flush();
    }

    static void WriteEntity(Action<int, string> put, DbObject e)
    {
        string type = e.DxfType;
        foreach (KeyValuePair<string, string> kv in Classes)
            if (type == null && kv.Value == e.ClassName)
                type = kv.Key;
        if (type == null)
            type = e.ClassName.EndsWith("Dimension") ? "DIMENSION" : e.ClassName.Replace("AcDb", "").ToUpperInvariant();
        WriteObject(put, e, type, type == "DIMENSION" ? new[] { "AcDbEntity", "AcDbDimension", e.ClassName } : new[] { "AcDbEntity", e.ClassName });
        foreach (DbObject child in e.Children)
            WriteEntity(put, child);
    }

    /// <summary>Writes an object's type, handle, owner and data; where its data has no subclass
    /// markers (an object made here), the markers go first.</summary>
    static void WriteObject(Action<int, string> put, DbObject o, string type, string[] markers)
    {
        put(0, type);
        if (o.Handle != null)
            put(5, o.Handle);
        if (o.Owner != null && o.Owner.Handle != null)
            put(330, o.Owner.Handle);
        if (o.Count(100) == 0)
            foreach (string marker in markers)
                put(100, marker);
        foreach (KeyValuePair<int, string> kv in o.Data)
            put(kv.Key, kv.Value);
    }
}
