using System;
using System.Runtime.InteropServices;
using stdole;
namespace DwgDocumentMgr
{
    /// <summary>
    /// COM interface shared by the entity types: their grips and object snap points.
    /// </summary>
    [Guid("07C423B6-327F-435d-8BD4-0DF327204D00")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDwgDMEntity
    {
        IDwgDMGrip[] GetGrips();
        IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public partial interface IDwgDMArc : IDwgDMCurve
    {
        double StartAngleRadians { get ; set; }
        double EndAngleRadians { get ; set; }
        /// <summary>
        /// Get and Set read or write both angles, in radians, in one call.
        /// </summary>
        void Get(ref double outStartAngleRadians, ref double outEndAngleRadians);
        void Set(double inStartAngleRadians, double inEndAngleRadians);
    }

    /// <summary>
    /// Base of the entity wrappers; each entity class gives its own grips and snap points.
    /// </summary>
    internal abstract class DwgDMEntity : DwgDMObject, IDwgDMEntity
    {
        public abstract IDwgDMGrip[] GetGrips();

        public abstract IDwgDMPoint[] GetOsnapPoints(DwgDMOsnapMode osmode, IDwgDMPoint pickpoint, IDwgDMPoint lastpoint);
    }
}
