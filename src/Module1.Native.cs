using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native functions that jobs reach, with their bodies: the kernel instance's and the image
/// generator's release, vector length, colour equality and "none", and the debug null dereference.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Releases what the kernel instance holds: its handle to the kernel services.
    /// </summary>
    internal static unsafe void nss(DWGDirect* a)
    {
        if (a->services != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(a->services).Free();
            a->services = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Releases what the image generator holds: its handle to the objects to draw.
    /// </summary>
    internal static unsafe void ial(DWGImageGenerator* a)
    {
        if (a->objects != IntPtr.Zero)
        {
            GCHandle.FromIntPtr(a->objects).Free();
            a->objects = IntPtr.Zero;
        }
    }

    /// <summary>
    /// The length of a vector.
    /// </summary>
    internal static unsafe double ntq(OdGeVector3d* a)
    {
        return Math.Sqrt(DotVector3d(a, a));
    }

    /// <summary>
    /// Two colours are equal when their method and value are.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nvg(OdCmColor* a, OdCmColor* b)
    {
        return a->color.RGBM == b->color.RGBM;
    }

    /// <summary>
    /// True for a colour whose method (the high byte) is None.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nvf(OdCmColor* a)
    {
        return (DwgDocumentMgr.DwgDMColorMethod)(a->color.RGBM >> 24) == DwgDocumentMgr.DwgDMColorMethod.None;
    }

    /// <summary>
    /// Reads through a null pointer, which raises the null-dereference error.
    /// </summary>
    internal static unsafe void nvi()
    {
        int* p = null;
        *p = 0;
    }
}
