/*
 * Declares the COM-visible interfaces through which clients reach the drawing model: an
 * application that opens or creates documents, then documents, layouts, dictionaries, block
 * definitions, and a tree of entities, curves and dimensions down to points, vectors, grips and
 * transforms. Each interface carries a fixed Guid and numbered DispIds. None sets InterfaceType,
 * so COM exposure uses the default dual layout: clients bind either through the vtable in
 * declaration order or by DispId. The factory interface is the entry point that hands out the
 * application and builds the classes behind these interfaces by name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace DwgDocumentMgr
{
    using IStream = System.Runtime.InteropServices.ComTypes.IStream;

    /// <summary>
    /// Angular dimension defined by two lines
    /// </summary>
    [Guid("B10C951E-4A56-4d5e-A58B-463C9436CB48")]
    public interface IDwgDM2LineAngularDimension : IDwgDMDimension
    {
        [DispId(1)]
        IDwgDMPoint ArcPoint { get; set; }

        [DispId(2)]
        IDwgDMPoint XLine1Start { get; set; }

        [DispId(3)]
        IDwgDMPoint XLine1End { get; set; }

        [DispId(4)]
        IDwgDMPoint XLine2Start { get; set; }

        [DispId(5)]
        IDwgDMPoint XLine2End { get; set; }

        /// <summary>
        /// Both accessors marshal the bool as a single byte instead of the default two-byte
        /// VARIANT_BOOL. A COM client reading or writing this flag must use that one-byte form; the
        /// same pattern recurs on every bool below.
        /// </summary>
        [DispId(6)]
        bool ExtArcOn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
    }

    /// <summary>
    /// 2D polyline
    /// </summary>
    [Guid("1582B32A-0118-4971-AA4E-78844EC2C253")]
    public interface IDwgDM2dPolyline : IDwgDMCurve
    {
        [DispId(1)]
        DwgDM2dPolylineType Type { get; }

        /// <summary>
        /// Only a setter is declared, so COM clients can open or close the polyline but cannot read
        /// the state back through this interface.
        /// </summary>
        [DispId(2)]
        bool IsClosed
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [DispId(3)]
        double DefaultStartWidth { get; set; }

        [DispId(4)]
        double DefaultEndWidth { get; set; }

        [DispId(5)]
        bool LinetypeGeneration
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [DispId(6)]
        void AppendVertex(IDwgDM2dVertex vertex);

        [DispId(7)]
        IDwgDM2dVertex AppendPointAsVertex(IDwgDMPoint point);

        [DispId(8)]
        void InsertVertextAt(IDwgDM2dVertex location, IDwgDM2dVertex vertex);

        /// <summary>
        /// An array-typed member crosses COM as a SAFEARRAY; each read yields a fresh array.
        /// </summary>
        [DispId(9)]
        IDwgDM2dVertex[] Vertices { get; }
    }

    /// <summary>
    /// Vertex of a 2D polyline
    /// </summary>
    [Guid("A5A4C439-6FD9-446f-BC1D-FB751AA2C4AC")]
    public interface IDwgDM2dVertex : IDwgDMEntity
    {
        [DispId(1)]
        DwgDM2dVertexType Type { get; set; }

        [DispId(2)]
        IDwgDMPoint Position { get; set; }

        [DispId(3)]
        double StartWidth { get; set; }

        [DispId(4)]
        double EndWidth { get; set; }

        [DispId(5)]
        double Bulge { get; set; }
    }

    /// <summary>
    /// Angular dimension defined by three points
    /// </summary>
    [Guid("503B6DBF-32FC-41ae-B813-58DFECFE1E8D")]
    public interface IDwgDM3PointAngularDimension : IDwgDMDimension
    {
        [DispId(1)]
        IDwgDMPoint ArcPoint { get; set; }

        [DispId(2)]
        IDwgDMPoint xLine1Point { get; set; }

        [DispId(3)]
        IDwgDMPoint xLine2Point { get; set; }

        [DispId(4)]
        IDwgDMPoint CenterPoint { get; set; }

        [DispId(5)]
        bool ExtArcOn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
    }

    /// <summary>
    /// Aligned dimension
    /// </summary>
    [Guid("1C0A58F0-2193-4363-8F91-81333A86ED21")]
    public interface IDwgDMAlignedDimension : IDwgDMDimension
    {
        [DispId(1)]
        IDwgDMPoint xLine1Point { get; set; }

        [DispId(2)]
        IDwgDMPoint xLine2Point { get; set; }

        [DispId(3)]
        IDwgDMPoint DimLinePoint { get; set; }

        [DispId(4)]
        double Oblique { get; set; }
    }

    /// <summary>
    /// Application opening and creating documents
    /// </summary>
    [Guid("FF05BC61-56B8-4f9c-A3C5-D65A26FD920D")]
    public interface IDwgDMApplication : IDisposable
    {
        /// <summary>
        /// Hidden from COM because it takes a .NET Stream; COM clients use OpenDocument2 with an
        /// IStream instead. Giving the stream version its own name also keeps COM from seeing two
        /// members called OpenDocument.
        /// </summary>
        [ComVisible(false)]
        IDwgDMDocument OpenDocument(Stream inFile);

        [DispId(1)]
        IDwgDMDocument OpenDocument(string FileName);

        /// <summary>
        /// The thumbnail comes back as an OLE picture so that COM clients can display it directly.
        /// </summary>
        [DispId(2)]
        stdole.IPicture GetFileThumbnail(string FileName);

        [DispId(3)]
        IDwgDMDocument OpenDocument2(IStream inFile);

        /// <summary>
        /// This is the IStream counterpart of GetFileThumbnail for callers that hold the drawing in
        /// memory rather than in a file.
        /// </summary>
        [DispId(4)]
        stdole.IPicture GetFileThumbnail2(IStream inFile);

        [DispId(5)]
        IDwgDMDocument NewDocument();

        /// <summary>
        /// This is the .NET-only form, returning a System.Drawing Image; it is hidden from COM like
        /// the Stream overload of OpenDocument.
        /// </summary>
        [ComVisible(false)]
        Image GetFileThumbnailFromStream(Stream inFile);
    }

    /// <summary>
    /// Arc
    /// </summary>
    [Guid("75C1A5B1-398D-48e1-9465-DFFFB5537177")]
    public partial interface IDwgDMArc : IDwgDMCurve
    {
        [DispId(1)]
        IDwgDMPoint Center { get; set; }

        [DispId(2)]
        double Radius { get; set; }

        [DispId(3)]
        double StartAngle { get; set; }

        [DispId(4)]
        double EndAngle { get; set; }

        /// <summary>
        /// DwgDMCurve offers NormalVector and SetNormal, which read and write a curve's normal at
        /// group code 210. NormalVector builds a new vector on each call, so editing the returned
        /// vector changes nothing until it is passed back.
        /// </summary>
        [DispId(5)]
        IDwgDMVector Normal { get; set; }

        [DispId(6)]
        void Set(IDwgDMPoint pt1, IDwgDMPoint pt2, IDwgDMPoint pt3);
    }

    /// <summary>
    /// Arc length dimension
    /// </summary>
    [Guid("E2444CD6-2708-4467-8E25-6B70EBF01E83")]
    public interface IDwgDMArcDimension : IDwgDMDimension
    {
        [DispId(1)]
        IDwgDMPoint ArcPoint { get; set; }

        [DispId(2)]
        IDwgDMPoint xLine1Point { get; set; }

        [DispId(3)]
        IDwgDMPoint xLine2Point { get; set; }

        [DispId(4)]
        IDwgDMPoint CenterPoint { get; set; }
    }

    /// <summary>
    /// Attribute of a block reference
    /// </summary>
    [Guid("2BA58185-E835-4d7d-8903-654E57ED734B")]
    public interface IDwgDMAttribute : IDwgDMText
    {
        [DispId(1)]
        string Tag { get; set; }

        [DispId(2)]
        string Value { get; set; }

        [DispId(3)]
        bool IsInvisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [DispId(4)]
        bool IsConstant
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
    }

    /// <summary>
    /// Attribute definition of a block
    /// </summary>
    [Guid("32CDA388-E90D-4c01-A179-571015F3B757")]
    public interface IDwgDMAttributeDefinition : IDwgDMText
    {
        [DispId(1)]
        string Tag { get; set; }

        [DispId(2)]
        string Value { get; set; }

        [DispId(3)]
        bool IsInvisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [DispId(4)]
        bool IsConstant
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
    }

    /// <summary>
    /// Block definition
    /// </summary>
    [Guid("DD26B4B6-CDD0-4965-B844-AB31C44FDB03")]
    public interface IDwgDMBlockDefinition : IDwgDMSymbolTableRecord
    {
        [DispId(1)]
        stdole.IPicture GetThumbnail();

        [DispId(2)]
        bool IsLayout
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [DispId(3)]
        bool IsAnonymous
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [DispId(4)]
        bool HasAttributeDefinitions
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [DispId(5)]
        bool IsXREF
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [DispId(6)]
        IDwgDMBlockReference[] BlockReferences { get; }

        [DispId(7)]
        string PathName { get; set; }

        [DispId(8)]
        IDwgDMAttributeDefinition[] AttributeDefinitions { get; }

        [DispId(9)]
        IDwgDMLayout GetLayout();

        [DispId(10)]
        IDwgDMObject[] GetObjects();

        /// <summary>
        /// Both points are passed by reference so that the callee can fill them in. The result
        /// marshals as a single byte, like the bool properties.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetGeomExtents(ref IDwgDMPoint minPoint, ref IDwgDMPoint maxPoint);
    }

    /// <summary>
    /// Block reference
    /// </summary>
    [Guid("197BBA9B-FC27-40bd-9F10-CDA16B5B944E")]
    public interface IDwgDMBlockReference : IDwgDMEntity
    {
        [DispId(1)]
        IDwgDMAttribute[] Attributes { get; }

        [DispId(2)]
        IDwgDMBlockDefinition BlockDefinition { get; }

        [DispId(3)]
        IDwgDMPoint Position { get; set; }
    }

    /// <summary>
    /// Circle
    /// </summary>
    [Guid("E42B9BAB-9981-4740-967D-4491C773EC93")]
    public interface IDwgDMCircle : IDwgDMCurve
    {
        /// <summary>
        /// Center, Radius and Normal are read-only here; a COM client changes a circle only through
        /// Set, which takes all three at once.
        /// </summary>
        [DispId(1)]
        IDwgDMPoint Center { get; }

        [DispId(2)]
        double Radius { get; }

        [DispId(3)]
        IDwgDMVector Normal { get; }

        [DispId(4)]
        void Set(IDwgDMPoint inCenter, double inRadius, IDwgDMVector inNormal);
    }

    /// <summary>
    /// Colour
    /// </summary>
    [Guid("1280F160-5797-83c2-4E00-E572178F3196")]
    public interface IDwgDMColor
    {
        [DispId(1)]
        bool IsNone
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
    }

    /// <summary>
    /// Curve entity
    /// </summary>
    [Guid("2A3DA60D-3D12-bb74-09B9-083EE1A96F46")]
    public interface IDwgDMCurve : IDwgDMEntity
    {
        /// <summary>
        /// DwgDMLine's Near snap calls this with the pick point and extend set to false.
        /// DwgDMPolyline and DwgDMSpline return null here, so callers must handle a null result.
        /// The shared DwgDMCurve.ClosestPoint helper casts its argument to DwgDMPoint, so that path
        /// works only with points of that class.
        /// </summary>
        [DispId(1)]
        IDwgDMPoint GetClosestPointTo(IDwgDMPoint point, [MarshalAs(UnmanagedType.U1)] bool extend);

        /// <summary>
        /// The parameter is measured on the curve's own scale, from StartParam to EndParam.
        /// DwgDMSpline's Mid snap takes the average of the two: with StartParam 0 and EndParam 4 it
        /// asks for param 2. DwgDMCurve.QuarterGrips asks for 0, π/2, π and 3π/2.
        /// </summary>
        [DispId(2)]
        IDwgDMPoint GetPointAtParam(double param);

        /// <summary>
        /// DwgDMCurve asks the kernel for StartParam and EndParam on every read; nothing is cached.
        /// </summary>
        [DispId(3)]
        double StartParam { get; }

        [DispId(4)]
        double EndParam { get; }
    }

    /// <summary>
    /// Debugging aid
    /// </summary>
    [Guid("14D6AA1F-AF73-bb3f-E862-6C4BF58E207A")]
    public interface IDwgDMDebug
    {
        [DispId(1)]
        long Pulse();

        [DispId(2)]
        void NullDereferenceUnmanaged();
    }

    /// <summary>
    /// Diametric dimension
    /// </summary>
    [Guid("0F9EE7DE-8DF8-5ba8-D0F1-47414CA21AEA")]
    public interface IDwgDMDiametricDimension : IDwgDMDimension
    {
        [DispId(1)]
        IDwgDMPoint ChordPoint { get; set; }

        [DispId(2)]
        IDwgDMPoint FarChordPoint { get; set; }
    }

    /// <summary>
    /// Dictionary of objects
    /// </summary>
    [Guid("EAFC5A04-066F-687f-8C6D-422AA6CDC727")]
    public interface IDwgDMDictionary : IDwgDMObject
    {
        [DispId(1)]
        IDwgDMObject[] Elements { get; }
    }

    /// <summary>
    /// Dimension
    /// </summary>
    [Guid("9DC00240-9D25-e5e4-1D31-92031E1F3EBB")]
    public interface IDwgDMDimension : IDwgDMEntity
    {
        /// <summary>
        /// DwgDMDimension reads and writes this as the point stored at group code 11. Every
        /// dimension grip list shown includes it, first in most of them.
        /// </summary>
        [DispId(1)]
        IDwgDMPoint TextPosition { get; set; }
    }

    /// <summary>
    /// Drawing document
    /// </summary>
    [Guid("088397BB-926A-6318-EBEB-E551B92D3B7E")]
    public interface IDwgDMDocument : IDwgDMObject
    {
        [DispId(1)]
        stdole.IUnknown GetDissectionListStream();

        [DispId(2)]
        string GetTags();

        [DispId(3)]
        string GetCustomProperty(string FieldName);

        [DispId(4)]
        ICommonCADConfigurationMgr ConfigurationManager { get; }

        [DispId(5)]
        void SaveKeyWordStream(stdole.IUnknown XmlStream, string DocumentTags);

        [DispId(6)]
        IDwgDMApplication Application { get; }

        [DispId(7)]
        void Close();

        /// <summary>
        /// The enum values run from 9 up to 27, with Unknown at 32766; the numeric value is what
        /// crosses COM.
        /// </summary>
        [DispId(8)]
        DwgDMFileVersion FileVersion { get; }

        [DispId(9)]
        string FileVersionStr { get; }

        [DispId(10)]
        bool SaveDocumentAs(string inFileName, DwgDMFileVersion inVersion);

        [DispId(11)]
        bool SaveDocumentCopy(string inFileName, DwgDMFileVersion inVersion);

        [DispId(12)]
        IDwgDMDocumentSummaryInfo SummaryInfo { get; }

        [DispId(13)]
        IDwgDMLayoutDictionary LayoutDictionary { get; }
    }

    /// <summary>
    /// Summary information of a document
    /// </summary>
    [Guid("C7482A53-2F29-dc69-6829-1E8E847FE74C")]
    public interface IDwgDMDocumentSummaryInfo : IDwgDMObject
    {
        [DispId(1)]
        int CustomPropertyCount { get; }

        [DispId(2)]
        string GetCustomPropertyByName(string name);
    }

    /// <summary>
    /// Ellipse
    /// </summary>
    [Guid("2FDDC90A-1B0F-5d2d-2B95-773910E54E8F")]
    public interface IDwgDMEllipse : IDwgDMCurve
    {
        [DispId(1)]
        IDwgDMPoint Center { get; set; }

        [DispId(2)]
        bool IsClosed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
    }

    /// <summary>
    /// Factory of the application and of new objects
    /// </summary>
    [Guid("E0D57FC7-C8E8-9bd9-AC3D-756B07D48781")]
    public interface IDwgDMFactory
    {
        /// <summary>
        /// DwgDMFactory creates the application on the first call and returns that same instance
        /// afterwards. The key is not consulted, so every key gets the same application.
        /// </summary>
        [DispId(1)]
        IDwgDMApplication GetApplication(string key);

        /// <summary>
        /// DwgDMFactory strips a leading "I" from names that start with IDwgDM, then looks the
        /// class up in the DwgDocumentMgr namespace of its own assembly. For example,
        /// "IDwgDMTransform" becomes DwgDMTransform. The result is null for an unknown name, an
        /// abstract class or an interface. Non-public parameterless constructors are allowed.
        /// </summary>
        [DispId(2)]
        object CreateObjectByName(string name);
    }

    /// <summary>
    /// Grip of an entity
    /// </summary>
    [Guid("A0EEB033-CD74-28e8-85C1-808CFC14D10B")]
    public interface IDwgDMGrip
    {
        /// <summary>
        /// Modify marks a point that reshapes the entity and Move a point that relocates it.
        /// DwgDMLine, for example, gives Modify grips at both ends and a Move grip at the midpoint.
        /// </summary>
        [DispId(1)]
        GripType GripType { get; }

        [DispId(2)]
        IDwgDMPoint Point { get; }
    }

    /// <summary>
    /// Group of entities
    /// </summary>
    [Guid("F294E911-F989-c1b1-C1E4-9F350FD09A3D")]
    public interface IDwgDMGroup : IDwgDMObject
    {
    }

    /// <summary>
    /// Hatch
    /// </summary>
    [Guid("916D78C3-3301-545b-A9BC-F933374B28AC")]
    public interface IDwgDMHatch : IDwgDMEntity
    {
    }

    /// <summary>
    /// Layout
    /// </summary>
    [Guid("73FA610E-5066-c956-1C3F-FC49A2C2C265")]
    public interface IDwgDMLayout : IDwgDMObject
    {
        [DispId(1)]
        string Name { get; }

        [DispId(2)]
        bool IsModelLayout
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [DispId(3)]
        IDwgDMBlockDefinition GetBlockDefinition();

        [DispId(4)]
        bool AddEntity(IDwgDMEntity inEntity);
    }

    /// <summary>
    /// Dictionary of the layouts of a drawing
    /// </summary>
    [Guid("BC04D044-9CB8-ee2c-B114-0334E5494A70")]
    public interface IDwgDMLayoutDictionary : IDwgDMDictionary
    {
        [DispId(1)]
        IDwgDMLayout ModelLayout { get; }
    }

    /// <summary>
    /// Line
    /// </summary>
    [Guid("D6CF8612-2F81-308e-DDA3-6989370CE72E")]
    public interface IDwgDMLine : IDwgDMCurve
    {
        /// <summary>
        /// For the End snap with a pick point, DwgDMLine returns whichever end is nearer. On an
        /// exact tie Start wins, because the comparison is strict. With no pick point, both ends
        /// are returned, Start first.
        /// </summary>
        [DispId(1)]
        IDwgDMPoint Start { get; set; }

        [DispId(2)]
        IDwgDMPoint End { get; set; }
    }

    /// <summary>
    /// Multiline text
    /// </summary>
    [Guid("E9AFE54E-0DCB-0703-4B28-B41CA5C391AC")]
    public interface IDwgDMMText : IDwgDMEntity
    {
        [DispId(1)]
        IDwgDMPoint Location { get; set; }
    }

    /// <summary>
    /// Object of a drawing
    /// </summary>
    [Guid("60D5A17E-DE3B-a3b4-F54E-47D44DCCC5EB")]
    public interface IDwgDMObject
    {
    }

    /// <summary>
    /// Ordinate dimension
    /// </summary>
    [Guid("9C04A4EA-B01F-7ae1-ACC8-CF17352925E9")]
    public interface IDwgDMOrdinateDimension : IDwgDMDimension
    {
        /// <summary>
        /// DwgDMOrdinateDimension lists its grips in the order TextPosition, Origin, DefiningPoint,
        /// LeaderEndPoint, all of them Modify grips.
        /// </summary>
        [DispId(1)]
        IDwgDMPoint Origin { get; set; }

        [DispId(2)]
        IDwgDMPoint DefiningPoint { get; set; }

        [DispId(3)]
        IDwgDMPoint LeaderEndPoint { get; set; }
    }

    /// <summary>
    /// Point
    /// </summary>
    [Guid("2C5DB43A-2C74-5353-9ED1-94575615DB62")]
    public interface IDwgDMPoint
    {
        [DispId(1)]
        double X { get; set; }

        [DispId(2)]
        double Y { get; set; }

        [DispId(3)]
        double Z { get; set; }

        [DispId(4)]
        void Set(double inX, double inY, double inZ);

        /// <summary>
        /// The coordinates are returned through ref parameters so that COM clients get all three in
        /// one call.
        /// </summary>
        [DispId(5)]
        void Get(ref double outX, ref double outY, ref double outZ);

        /// <summary>
        /// DwgDMLine compares this distance to both ends to choose its End snap point.
        /// </summary>
        [DispId(6)]
        double DistanceTo(IDwgDMPoint inPoint);

        /// <summary>
        /// This yields a new point halfway between the two. It supplies DwgDMLine's Move grip and
        /// Mid snap.
        /// </summary>
        [DispId(7)]
        IDwgDMPoint MidpointTo(IDwgDMPoint inPoint);
    }

    /// <summary>
    /// 3D polyline
    /// </summary>
    [Guid("823E1755-B3A0-362c-B9FE-B0B5334563BC")]
    public interface IDwgDMPolyline : IDwgDMCurve
    {
    }

    /// <summary>
    /// Radial dimension
    /// </summary>
    [Guid("CA86F987-C28D-cee3-B669-2033675F2B3E")]
    public interface IDwgDMRadialDimension : IDwgDMDimension
    {
        /// <summary>
        /// DwgDMRadialDimension lists Center, ChordPoint and then TextPosition, all as Modify
        /// grips.
        /// </summary>
        [DispId(1)]
        IDwgDMPoint Center { get; set; }

        [DispId(2)]
        IDwgDMPoint ChordPoint { get; set; }
    }

    /// <summary>
    /// Large radial (jogged) dimension
    /// </summary>
    [Guid("BC2350F8-4319-d2bb-8ABC-3E0B1FD53C47")]
    public interface IDwgDMRadialDimensionLarge : IDwgDMDimension
    {
        [DispId(1)]
        IDwgDMPoint Center { get; set; }

        [DispId(2)]
        IDwgDMPoint ChordPoint { get; set; }

        [DispId(3)]
        IDwgDMPoint OverrideCenter { get; set; }

        /// <summary>
        /// DwgDMRadialDimensionLarge lists TextPosition, Center, ChordPoint, OverrideCenter and
        /// JogPoint, in that order, all as Modify grips.
        /// </summary>
        [DispId(4)]
        IDwgDMPoint JogPoint { get; set; }
    }

    /// <summary>
    /// Rotated dimension
    /// </summary>
    [Guid("5995E435-5C18-3d8c-F1D3-C0B9240B1334")]
    public interface IDwgDMRotatedDimension : IDwgDMDimension
    {
        [DispId(1)]
        IDwgDMPoint xLine1Point { get; set; }

        [DispId(2)]
        IDwgDMPoint xLine2Point { get; set; }

        [DispId(3)]
        IDwgDMPoint DimLinePoint { get; set; }

        /// <summary>
        /// When this is false, DwgDMRotatedDimension leaves JogSymbolPosition out of its grips,
        /// giving four grips instead of five.
        /// </summary>
        [DispId(4)]
        bool JogSymbolOn
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        [DispId(5)]
        IDwgDMPoint JogSymbolPosition { get; set; }
    }

    /// <summary>
    /// 2D solid
    /// </summary>
    [Guid("0ED15E6D-A0DC-68c9-BCFF-B32B9CA2AF3C")]
    public interface IDwgDMSolid : IDwgDMEntity
    {
        /// <summary>
        /// DwgDMSolid reads indices 0 through 3 for its four Modify grips and for the corner
        /// nearest the pick in its End snap.
        /// </summary>
        [DispId(1)]
        IDwgDMPoint this[uint index] { get; set; }
    }

    /// <summary>
    /// Spline
    /// </summary>
    [Guid("B112AEA9-B899-7c13-34D2-3C9FA31941E0")]
    public interface IDwgDMSpline : IDwgDMCurve
    {
        [DispId(1)]
        int NumFitPoints { get; }

        /// <summary>
        /// This picks the grip source in DwgDMSpline. When true, the grips are this[0] up to
        /// NumFitPoints minus 1. Otherwise they are ControlPoint[0] up to NumControlPoints minus 1.
        /// </summary>
        [DispId(2)]
        bool HasFitData
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [DispId(3)]
        int NumControlPoints { get; }

        /// <summary>
        /// DwgDMSpline indexes this array only below NumControlPoints.
        /// </summary>
        [DispId(4)]
        IDwgDMPoint[] ControlPoint { get; }

        /// <summary>
        /// This int indexer serves the fit points, unlike the uint indexer of IDwgDMSolid.
        /// </summary>
        [DispId(5)]
        IDwgDMPoint this[int index] { get; }
    }

    /// <summary>
    /// Symbol table
    /// </summary>
    [Guid("2C9DC5BF-56E0-254e-FCBA-C1C4897CB9EC")]
    public interface IDwgDMSymbolTable : IDwgDMObject
    {
    }

    /// <summary>
    /// Symbol table record
    /// </summary>
    [Guid("2EFB0408-1731-71fb-A6CF-15675CC93D38")]
    public interface IDwgDMSymbolTableRecord : IDwgDMObject
    {
    }

    /// <summary>
    /// Table
    /// </summary>
    [Guid("5D481B9C-5309-0c42-8282-18DF01EF287D")]
    public interface IDwgDMTable : IDwgDMBlockReference
    {
    }

    /// <summary>
    /// Single line text
    /// </summary>
    [Guid("A2D35ABA-9722-1e9e-4387-CC67A7B95E9F")]
    public interface IDwgDMText : IDwgDMEntity
    {
        [DispId(1)]
        string Text { get; set; }

        [DispId(2)]
        IDwgDMPoint Position { get; set; }
    }

    /// <summary>
    /// Transform
    /// </summary>
    [Guid("4D43F3A8-3AAB-5ba4-6646-69C24301C2CB")]
    public interface IDwgDMTransform
    {
        /// <summary>
        /// DwgDMTransform ignores a null vector and keeps its previous matrix. Any other vector is
        /// cast to DwgDMVector, so the vector must be of that class.
        /// </summary>
        [DispId(1)]
        void SetToTranslation(IDwgDMVector vector);

        /// <summary>
        /// The call is ignored if axis or origin is null. Otherwise the axis and origin are cast to
        /// DwgDMVector and DwgDMPoint, and the rotation replaces the whole matrix rather than
        /// composing with it.
        /// </summary>
        [DispId(2)]
        void SetToRotation(double angle, IDwgDMVector axis, IDwgDMPoint origin);
    }
}
