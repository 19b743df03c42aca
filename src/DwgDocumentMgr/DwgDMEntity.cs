using System;
using System.Runtime.InteropServices;
using DwgDirect_Kernel_CLR;
using stdole;
namespace DwgDocumentMgr
{
    /// <summary>
    /// Empty marker COM interface shared by the entity types.
    /// </summary>
    [Guid("07C423B6-327F-435d-8BD4-0DF327204D00")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDwgDMEntity
    {
    }

    [Guid("32012B02-C503-470a-AC86-ED56BABB1FE5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDwgDMArc : IDwgDMCurve
    {
        double StartAngleRadians { get ; set; }
        IDwgDMVector Normal { [return: MarshalAs(UnmanagedType.Interface)] get ; set; }
        double EndAngleRadians { get ; set; }
        /// <summary>
        /// Get and Set read or write both angles, in radians, in one call.
        /// </summary>
        void Get(ref double outStartAngleRadians, ref double outEndAngleRadians);
        void Set(double inStartAngleRadians, double inEndAngleRadians);
    }

}
