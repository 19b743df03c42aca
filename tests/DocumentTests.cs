/*
 * Tests for opening, inspecting, changing and saving drawings through the application from
 * DwgDMFactory. Each test opens the sample DXF file by path, COM stream or .NET stream, or creates
 * a new document, and then checks model-space contents, file versions, custom properties, layouts,
 * block definitions and spline grips. ComStream wraps a byte array so that the COM open route can
 * be tested next to the path and stream routes. Each test instance gets its own temporary
 * directory, created in the constructor and deleted with its contents in Dispose, and any saved
 * files are reopened from there.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using DwgDocumentMgr;
using Xunit;

/// <summary>A COM stream over bytes, as a COM caller hands one in.</summary>
class ComStream : System.Runtime.InteropServices.ComTypes.IStream
{
    /// <summary>
    /// Holds the bytes being read; its current position is the stream position that Read and Seek
    /// share.
    /// </summary>
    readonly MemoryStream _ms;
    public ComStream(byte[] bytes) { _ms = new MemoryStream(bytes); }
    /// <summary>
    /// Reads up to cb bytes from the current position and reports the count through pcbRead only
    /// when a pointer is given, so a caller that passes IntPtr.Zero still works.
    /// </summary>
    public void Read(byte[] pv, int cb, IntPtr pcbRead)
    {
        int n = _ms.Read(pv, 0, cb);
        if (pcbRead != IntPtr.Zero) Marshal.WriteInt32(pcbRead, n);
    }
    public void Write(byte[] pv, int cb, IntPtr pcbWritten) { }
    /// <summary>
    /// The COM seek origins 0, 1 and 2 have the same values as SeekOrigin Begin, Current and End,
    /// so the cast maps them directly; the new position is not reported back.
    /// </summary>
    public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) { _ms.Seek(dlibMove, (SeekOrigin)dwOrigin); }
    public void SetSize(long libNewSize) { }
    public void CopyTo(System.Runtime.InteropServices.ComTypes.IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { }
    public void Commit(int grfCommitFlags) { }
    public void Revert() { }
    public void LockRegion(long libOffset, long cb, int dwLockType) { }
    public void UnlockRegion(long libOffset, long cb, int dwLockType) { }
    /// <summary>
    /// Only the stream length is filled in; every other STATSTG field keeps its default.
    /// </summary>
    public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag) { pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG { cbSize = _ms.Length }; }
    public void Clone(out System.Runtime.InteropServices.ComTypes.IStream ppstm) { ppstm = null; }
}

public class DocumentTests : IDisposable
{
    /// <summary>
    /// Points to data/sample.dxf next to the test binaries, so the file must be copied to the
    /// output directory.
    /// </summary>
    internal static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.dxf");
    /// <summary>
    /// FactoryTests shows that a factory returns the same application whatever key is passed.
    /// </summary>
    readonly IDwgDMApplication _app = new DwgDMFactory().GetApplication("tests");
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets a fresh directory with a
    /// unique name.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public DocumentTests() { Directory.CreateDirectory(_dir); }
    public void Dispose() { Directory.Delete(_dir, true); }

    /// <summary>
    /// Lists the runtime type names of the model-space objects in order, so two documents can be
    /// compared by content without comparing geometry.
    /// </summary>
    static string[] Kinds(IDwgDMDocument doc)
    {
        return doc.LayoutDictionary.ModelLayout.GetBlockDefinition().GetObjects().Select(o => o.GetType().Name).ToArray();
    }

    [Fact]
    public void OpenFromPathComStreamAndStreamAndNew()
    {
        byte[] bytes = File.ReadAllBytes(Sample);
        IDwgDMDocument fromPath = _app.OpenDocument(Sample);
        IDwgDMDocument fromCom = _app.OpenDocument2(new ComStream(bytes));
        IDwgDMDocument fromStream = _app.OpenDocument(new MemoryStream(bytes));
        // The sample's model space in file order; all three open routes must give exactly this
        // order.
        string[] expected = { "DwgDMLine", "DwgDMArc", "DwgDMBlockReference", "DwgDMSpline", "DwgDMSpline" };
        Assert.Equal(expected, Kinds(fromPath));
        Assert.Equal(expected, Kinds(fromCom));
        Assert.Equal(expected, Kinds(fromStream));
        Assert.Same(_app, fromPath.Application);

        // A new document has an empty model space but still has a model layout.
        IDwgDMDocument created = _app.NewDocument();
        Assert.Empty(Kinds(created));
        Assert.True(created.LayoutDictionary.ModelLayout.IsModelLayout);
    }

    [Fact]
    public void FileVersion()
    {
        IDwgDMDocument doc = _app.OpenDocument(Sample);
        Assert.Equal(DwgDMFileVersion.vAC15, doc.FileVersion);
        // The display name is looked up from the version, so it must match the vAC15 entry.
        Assert.Equal("AutoCAD 2000/2000i/2002", doc.FileVersionStr);
    }

    [Theory]
    [InlineData("AC1006", DwgDMFileVersion.vAC10, "AutoCAD 10")]
    [InlineData("AC1009", DwgDMFileVersion.vAC12, "AutoCAD 11/12")]
    [InlineData("AC1012", DwgDMFileVersion.vAC13, "AutoCAD 13")]
    [InlineData("AC1014", DwgDMFileVersion.vAC14, "AutoCAD 14")]
    [InlineData("AC1018", DwgDMFileVersion.vAC18, "AutoCAD 2004/2005/2006")]
    [InlineData("AC1021", DwgDMFileVersion.vAC21, "AutoCAD 2007/2008/2009")]
    [InlineData("AC1032", DwgDMFileVersion.Unknown, null)]
    public void EachAcadVerGivesItsVersion(string acadver, DwgDMFileVersion version, string name)
    {
        // A minimal DXF: a HEADER section with only the $ACADVER variable (group code 9 for the
        // name, 1 for its value), followed by ENDSEC and EOF. The version is read from that one
        // value alone.
        string text = "  0\r\nSECTION\r\n  2\r\nHEADER\r\n  9\r\n$ACADVER\r\n  1\r\n" + acadver + "\r\n  0\r\nENDSEC\r\n  0\r\nEOF\r\n";
        IDwgDMDocument doc = _app.OpenDocument(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(text)));
        Assert.Equal(version, doc.FileVersion);
        // A version string with no mapping gives Unknown and a null name, not an exception.
        Assert.Equal(name, doc.FileVersionStr);
    }

    [Fact]
    public void SaveAsTakesTheNewFileSaveCopyDoesNot()
    {
        IDwgDMDocument doc = _app.OpenDocument(Sample);
        string copy = Path.Combine(_dir, "copy.dxf"), saved = Path.Combine(_dir, "saved.dxf");
        // A copy is written at the requested version, but the document keeps its own version.
        Assert.True(doc.SaveDocumentCopy(copy, DwgDMFileVersion.vAC18));
        Assert.Equal(DwgDMFileVersion.vAC15, doc.FileVersion);
        // SaveDocumentAs switches the document to the new version, while a save with Unknown is
        // refused by returning false.
        Assert.True(doc.SaveDocumentAs(saved, DwgDMFileVersion.vAC12));
        Assert.Equal(DwgDMFileVersion.vAC12, doc.FileVersion);
        Assert.False(doc.SaveDocumentAs(Path.Combine(_dir, "x.dxf"), DwgDMFileVersion.Unknown));

        IDwgDMDocument reopened = _app.OpenDocument(copy);
        Assert.Equal(DwgDMFileVersion.vAC18, reopened.FileVersion);
        // The copy keeps the entity order and the custom properties of the original.
        Assert.Equal(Kinds(doc), Kinds(reopened));
        Assert.Equal("Acme Works", reopened.GetCustomProperty("Client"));
        Assert.Equal(DwgDMFileVersion.vAC12, _app.OpenDocument(saved).FileVersion);
    }

    [Fact]
    public void CloseAndDisposeForgetTheirDocuments()
    {
        // This application comes from a new factory and, unlike _app, is disposed at the end of
        // the test.
        IDwgDMApplication app = new DwgDMFactory().GetApplication("own");
        DwgDMDocument first = (DwgDMDocument)app.OpenDocument(Sample), second = (DwgDMDocument)app.NewDocument();
        int firstClosed = 0, secondClosed = 0;
        first.DocumentClosing += d => firstClosed++;
        second.DocumentClosing += d => secondClosed++;
        // Close raises DocumentClosing and sets Database to null.
        first.Close();
        Assert.Null(first.Database);
        // Disposing the application closes the document that is still open. The first document's
        // count stays at 1, so an already closed document is not closed again.
        app.Dispose();
        Assert.Equal(1, firstClosed);
        Assert.Equal(1, secondClosed);
        Assert.Null(second.Database);
    }

    [Fact]
    public void CustomProperties()
    {
        IDwgDMDocument doc = _app.OpenDocument(Sample);
        Assert.Equal("Acme Works", doc.GetCustomProperty("Client"));
        Assert.Equal("A-101", doc.GetCustomProperty("Sheet"));
        // An unknown property name gives null rather than throwing.
        Assert.Null(doc.GetCustomProperty("Missing"));
        Assert.Equal(2, doc.SummaryInfo.CustomPropertyCount);
    }

    [Fact]
    public void WalkTheDrawingAndAddAnEntity()
    {
        IDwgDMDocument doc = _app.OpenDocument(Sample);
        IDwgDMLayout model = doc.LayoutDictionary.ModelLayout;
        Assert.Equal("Model", model.Name);
        // The layout dictionary lists Layout1 before Model.
        Assert.Equal(new[] { "Layout1", "Model" }, doc.LayoutDictionary.Elements.Cast<IDwgDMLayout>().Select(l => l.Name).ToArray());
        IDwgDMBlockDefinition space = model.GetBlockDefinition();
        Assert.True(space.IsLayout);
        Assert.Equal("Model", space.GetLayout().Name);

        IDwgDMBlockReference insert = space.GetObjects().OfType<IDwgDMBlockReference>().Single();
        EntityTests.AssertAt(insert.Position, 20, 5);
        IDwgDMAttribute attribute = insert.Attributes.Single();
        Assert.Equal("NUMBER", attribute.Tag);
        Assert.Equal("7", attribute.Value);
        IDwgDMBlockDefinition tag = insert.BlockDefinition;
        // The inserted block is an ordinary named block, not a layout, an anonymous block or an
        // xref.
        Assert.False(tag.IsLayout || tag.IsAnonymous || tag.IsXREF);
        Assert.True(tag.HasAttributeDefinitions);
        Assert.Equal("NUMBER", tag.AttributeDefinitions.Single().Tag);
        Assert.Single(tag.BlockReferences);
        IDwgDMPoint min = null, max = null;
        // The ref parameters start out null and are filled in; the call returns true when extents
        // exist. Here they span (-1, -1) to (1, 1).
        Assert.True(tag.GetGeomExtents(ref min, ref max));
        EntityTests.AssertAt(min, -1, -1);
        EntityTests.AssertAt(max, 1, 1);

        IDwgDMLine line = new DwgDMFactory().CreateObject<IDwgDMLine>();
        line.Start = EntityTests.P(0, 0);
        line.End = EntityTests.P(0, 7);
        // Adding the line to the model layout appends it to the same block definition, so the
        // count goes from the sample's 5 objects to 6.
        Assert.True(model.AddEntity(line));
        Assert.Equal(6, space.GetObjects().Length);
        string path = Path.Combine(_dir, "added.dxf");
        doc.SaveDocumentCopy(path, DwgDMFileVersion.vAC15);
        // The added line is saved last, so it is the last object after the file is reopened.
        IDwgDMLine saved = (IDwgDMLine)_app.OpenDocument(path).LayoutDictionary.ModelLayout.GetBlockDefinition().GetObjects().Last();
        EntityTests.AssertAt(saved.End, 0, 7);
    }

    [Fact]
    public void UnreadableFilesAreRefused()
    {
        byte[] dwg = { 0x41, 0x43, 0x31, 0x30, 0x31, 0x35, 0, 0, 0, 0, 0, 0x0F, 0x01, 0, 0x1F, 0x80 };
        // Both a fixed short byte sequence and an empty stream must raise InvalidDataException
        // instead of giving a document.
        Assert.Throws<InvalidDataException>(() => _app.OpenDocument(new MemoryStream(dwg)));
        Assert.Throws<InvalidDataException>(() => _app.OpenDocument(new MemoryStream(new byte[0])));
    }

    [Fact]
    public void DrawingWithoutObjectsHasItsModelLayout()
    {
        // A second data file next to the binaries that reads as vAC12. Its document still has a
        // model layout holding the file's line and circle.
        IDwgDMDocument doc = _app.OpenDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "r12.dxf"));
        Assert.Equal(DwgDMFileVersion.vAC12, doc.FileVersion);
        IDwgDMLayout model = doc.LayoutDictionary.ModelLayout;
        Assert.True(model.IsModelLayout);
        Assert.Equal(new[] { "DwgDMLine", "DwgDMCircle" }, Kinds(doc));
    }

    [Fact]
    public void SplineGripsFromFitPointsOrControlPoints()
    {
        IDwgDMSpline[] splines = _app.OpenDocument(Sample).LayoutDictionary.ModelLayout.GetBlockDefinition().GetObjects().OfType<IDwgDMSpline>().ToArray();
        // The first spline gives one grip per control point (4). The second gives one grip per fit
        // point (3), and its middle fit point is also the point at parameter 0.5.
        IDwgDMGrip[] control = splines[0].GetGrips();
        Assert.Equal(4, control.Length);
        EntityTests.AssertAt(control[1].Point, 1, 12);
        IDwgDMGrip[] fit = splines[1].GetGrips();
        Assert.Equal(3, fit.Length);
        EntityTests.AssertAt(fit[1].Point, 2, 22);
        EntityTests.AssertAt(splines[1].GetPointAtParam(0.5), 2, 22);

        // A cubic Bezier: its middle is at (2, 11.5).
        Assert.Equal(0.0, splines[0].StartParam);
        Assert.Equal(1.0, splines[0].EndParam);
        EntityTests.AssertAt(splines[0].GetOsnapPoints(DwgDMOsnapMode.Mid, null, null).Single(), 2, 11.5);
        // With a pick point of (5, 9), End returns only the nearer end, (4, 10).
        EntityTests.AssertAt(splines[0].GetOsnapPoints(DwgDMOsnapMode.End, EntityTests.P(5, 9), null).Single(), 4, 10);
    }
}
