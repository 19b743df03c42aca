using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace DwgDocumentMgr
{
    /// <summary>
    /// Angular dimension defined by two lines
    /// </summary>
    [Guid("B10C951E-4A56-4d5e-A58B-463C9436CB48")]
    public interface IDwgDM2LineAngularDimension : IDwgDMDimension
    {
        /// <summary>
        /// These interfaces carry no InterfaceType or ComImport, so they are exported as the
        /// default dual interface. Their DispIds set the IDispatch member numbers.
        /// </summary>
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

        [DispId(6)]
        bool ExtArcOn
        {
            // U1 marshals bool as one byte instead of the COM default two-byte VARIANT_BOOL, and
            // both sides must use the same size.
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

        [DispId(2)]
        bool IsClosed
        {
            // IsClosed has a setter only, so it can be written but not read through this
            // interface.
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

        /// <summary>
        /// The member name is part of the COM contract. Renaming InsertVertextAt breaks callers
        /// that bind by name.
        /// </summary>
        [DispId(8)]
        void InsertVertextAt(IDwgDM2dVertex location, IDwgDM2dVertex vertex);

        /// <summary>
        /// Interface arrays cross COM as SAFEARRAYs.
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

        /// <summary>
        /// xLine1Point and xLine2Point keep a lower-case x, matching the dimension classes that
        /// implement them.
        /// </summary>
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
        /// The Stream overloads are hidden from COM. COM clients see only OpenDocument(string) and
        /// the IStream variants OpenDocument2 and GetFileThumbnail2.
        /// </summary>
        [ComVisible(false)]
        IDwgDMDocument OpenDocument(Stream inFile);

        [DispId(1)]
        IDwgDMDocument OpenDocument(string FileName);

        [DispId(2)]
        stdole.IPicture GetFileThumbnail(string FileName);

        /// <summary>
        /// COM has no overloading, so stream input needs this separate name.
        /// </summary>
        [DispId(3)]
        IDwgDMDocument OpenDocument2(IStream inFile);

        [DispId(4)]
        stdole.IPicture GetFileThumbnail2(IStream inFile);

        [DispId(5)]
        IDwgDMDocument NewDocument();

        [ComVisible(false)]
        Image GetFileThumbnailFromStream(Stream inFile);
    }

    /// <summary>
    /// Arc
    /// </summary>
    [Guid("75C1A5B1-398D-48e1-9465-DFFFB5537177")]
    public interface IDwgDMArc : IDwgDMCurve
    {
        /// <summary>
        /// Unlike IDwgDMCircle, each arc property has its own setter.
        /// </summary>
        [DispId(1)]
        IDwgDMPoint Center { get; set; }

        [DispId(2)]
        double Radius { get; set; }

        [DispId(3)]
        double StartAngle { get; set; }

        [DispId(4)]
        double EndAngle { get; set; }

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

        /// <summary>
        /// IsInvisible and IsConstant are read-only here; only Tag and Value can be changed.
        /// </summary>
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
        /// minPoint and maxPoint are ref, so the callee can replace them, and the bool return
        /// marshals as one byte.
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
        /// Center, Radius and Normal are read-only. The only way to change them here is Set, which
        /// takes all three together.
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
}
