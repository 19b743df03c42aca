using System;
using System.Runtime.InteropServices;

namespace DwgDocumentMgr
{
    /// <summary>
    /// Type of a 2D polyline
    /// </summary>
    public enum DwgDM2dPolylineType
    {
        SimplePoly = 0,
        FitCurvePoly = 1,
        QuadSplinePoly = 2,
        CubicSplinePoly = 3,
    }

    /// <summary>
    /// Type of a 2D polyline vertex
    /// </summary>
    public enum DwgDM2dVertexType
    {
        Vertex = 0,
        SplineCtlVertex = 1,
        SplineFitVertex = 2,
        CurveFitVertex = 3,
    }

    /// <summary>
    /// Method used to define a color
    /// </summary>
    public enum DwgDMColorMethod
    {
        /// <summary>
        /// Values run from 192 with 196 unused. A cast from 196 or from 0 gives an unnamed value.
        /// </summary>
        ByLayer = 192,
        ByBlock = 193,
        ByColor = 194,
        ByACI = 195,
        Foreground = 197,
        None = 200,
    }

    /// <summary>
    /// Behaviour when loading a linetype that already exists
    /// </summary>
    public enum DwgDMDuplicateLinetypeLoading
    {
        DltNotApplicable = 0,
        DltIgnore = 1,
        DltReplace = 2,
    }

    /// <summary>
    /// Supported file types
    /// </summary>
    internal enum DwgDMFileType
    {
        /// <summary>
        /// Unknown is -1, so Dwg can be 0. The enum is internal, so it never crosses the COM
        /// boundary.
        /// </summary>
        Unknown = -1,
        Dwg = 0,
        Dxf = 1,
        Dxb = 2,
        Pdf = 3,
        Png = 4,
    }

    /// <summary>
    /// Drawing file versions
    /// </summary>
    [Guid("1DC51620-116C-4c0c-927F-F1544AD3C08E")]
    public enum DwgDMFileVersion
    {
        /// <summary>
        /// Values are not contiguous (12, 14, 15, 17 and 18 are absent), so versions cannot be
        /// walked by incrementing.
        /// </summary>
        vAC025 = 9,
        vAC026 = 10,
        vAC09 = 11,
        vAC10 = 13,
        vAC12 = 16,
        vAC13 = 19,
        vAC14beta = 20,
        vAC14 = 21,
        vAC15beta = 22,
        vAC15 = 23,
        vAC18beta = 24,
        vAC18 = 25,
        vAC21beta = 26,
        vAC21 = 27,
        /// <summary>
        /// Unknown is 32766, above every real version, so a greater-than comparison treats it as
        /// the newest.
        /// </summary>
        Unknown = 32766,
    }

    /// <summary>
    /// Line weights
    /// </summary>
    public enum DwgDMLineWeight
    {
        /// <summary>
        /// The three negative values select an inherited or default weight. The others are in
        /// hundredths of a millimetre, so LnWt025 is 0.25 mm.
        /// </summary>
        LnWtByLwDefault = -3,
        LnWtByBlock = -2,
        LnWtByLayer = -1,
        LnWt000 = 0,
        LnWt005 = 5,
        LnWt009 = 9,
        LnWt013 = 13,
        LnWt015 = 15,
        LnWt018 = 18,
        LnWt020 = 20,
        LnWt025 = 25,
        LnWt030 = 30,
        LnWt035 = 35,
        LnWt040 = 40,
        LnWt050 = 50,
        LnWt053 = 53,
        LnWt060 = 60,
        LnWt070 = 70,
        LnWt080 = 80,
        LnWt090 = 90,
        LnWt100 = 100,
        LnWt106 = 106,
        LnWt120 = 120,
        LnWt140 = 140,
        LnWt158 = 158,
        LnWt200 = 200,
        LnWt211 = 211,
    }

    /// <summary>
    /// Object snap modes
    /// </summary>
    public enum DwgDMOsnapMode
    {
        /// <summary>
        /// No member is 0, so default(DwgDMOsnapMode) is an unnamed value that matches no case in
        /// the osnap switches.
        /// </summary>
        End = 1,
        Mid = 2,
        Cen = 3,
        Node = 4,
        Quad = 5,
        Intersec = 6,
        Ins = 7,
        Perp = 8,
        Tan = 9,
        Near = 10,
        Apint = 11,
        Par = 12,
        Start = 13,
    }

    /// <summary>
    /// View projection
    /// </summary>
    public enum DwgDMProjection
    {
        Parallel = 0,
        Perspective = 1,
    }

    /// <summary>
    /// Horizontal text alignment
    /// </summary>
    public enum DwgDMTextHorzMode
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Align = 3,
        Mid = 4,
        Fit = 5,
    }

    /// <summary>
    /// Vertical text alignment
    /// </summary>
    public enum DwgDMTextVertMode
    {
        Base = 0,
        Bottom = 1,
        VertMid = 2,
        Top = 3,
    }

    /// <summary>
    /// Type of a grip
    /// </summary>
    public enum GripType
    {
        /// <summary>
        /// Move is 0 and is therefore the default value of an unset GripType field.
        /// </summary>
        Move = 0,
        Modify = 1,
    }
}
