/*
 * Static helpers that work on native objects through raw pointers, reading and writing fields at
 * fixed byte offsets rather than through typed members. COM string and VARIANT copies report
 * failures through ThrowOnHResult or _com_issue_error. Handle and registry-key helpers pass
 * ownership by zeroing the source slot. Geometry helpers copy, zero or compare doubles laid out as
 * consecutive 8-byte fields. Many accessors return the object pointer stored in the first 4 bytes
 * of a smart-pointer or array wrapper. Plane-set volumes are tested against extents, and a vector
 * of 4-byte PathHolder slots is kept by AllocateVector and FreeVector, which read its begin, end
 * and capacity-end pointers at offsets 12, 16 and 20.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Empty body: the buffer is neither read nor freed.
    /// </summary>
    internal static unsafe void NoOpRelease(Inconsistent_definition_of_symbol__ATL_MIXED._Please_define_it_the_same_throughout_your_project* buf)
    {
    }

    /// <summary>
    /// Maps a failing HRESULT to an exception; it is meant to be called only after a failure has
    /// already been seen.
    /// </summary>
    internal static void ThrowOnHResult(int hr)
    {
        // This is the HRESULT that the AssignBstrCopy path raises when allocation fails, so it
        // becomes a memory exception instead of a generic OLE one.
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        // Any other code, or control coming back from the memory branch, is raised as an OLE
        // exception carrying hr.
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Copy-assigns one BSTR wrapper into another by allocating a new BSTR, so a and src never
    /// share storage. The BSTR pointer lives in the first 4 bytes of each wrapper.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComBSTR* AssignBstrCopy(ATL.CComBSTR* a, ATL.CComBSTR* src)
    {
        char* nativeBstr;
        uint byteLen = (uint)((*(int*)src));
        // A null source BSTR gives a null destination and no allocation.
        if (byteLen == 0)
        {
            nativeBstr = null;
        }
        else if (byteLen != 0)
        {
            // A non-null source is copied with SysAllocStringByteLen, which returns null when it
            // cannot allocate.
            nativeBstr = SysAllocStringByteLen(*(int*)src, SysStringByteLen(byteLen));
        }
        else
        {
            nativeBstr = SysAllocStringByteLen(0, 0u);
        }
        *(int*)a = (int)nativeBstr;
        // A null result counts as failure only when the source was non-null, because a null source
        // legitimately yields null.
        if ((*(int*)src) != 0 && nativeBstr == (char*)null)
        {
            ThrowOnHResult(-2147024882);
        }
        return a;
    }

    /// <summary>
    /// Returns a new BSTR copied from the wrapper, using the same rules as AssignBstrCopy but
    /// without throwing. The caller owns the returned string and gets null when the wrapper is
    /// empty or the allocation fails.
    /// </summary>
    internal static unsafe char* CopyBstr(ATL.CComBSTR* a)
    {
        uint byteLen = (uint)((*(int*)a));
        if (byteLen == 0)
        {
            return null;
        }
        if (byteLen != 0)
        {
            return SysAllocStringByteLen(*(int*)a, SysStringByteLen(byteLen));
        }
        return SysAllocStringByteLen(0, 0u);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBstrEmpty(ATL.CComBSTR* a)
    {
        // Empty means the stored BSTR pointer is null; a non-null zero-length BSTR counts as
        // non-empty.
        return (*(int*)a) == 0;
    }

    /// <summary>
    /// Copy-assigns a VARIANT wrapper and throws on failure.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComVariant* AssignVariant(ATL.CComVariant* a, ATL.CComVariant* varSrc)
    {
        *(short*)a = 0;
        // Writing 0 (VT_EMPTY) into the vt tag first matters because VariantCopy clears the
        // destination before copying, and clearing uninitialized memory could free garbage.
        int hr = VariantCopy((tagVARIANT*)a, (tagVARIANT*)varSrc);
        // On failure the destination becomes a VT_ERROR variant (tag 10) whose 4-byte error slot
        // at offset 8 holds hr, and then the code throws.
        if (hr < 0)
        {
            *(short*)a = 10;
            *(int*)((nint)a + 8L) = hr;
            ThrowOnHResult(hr);
        }
        return a;
    }

    /// <summary>
    /// Same copy with no destination reset and no throw; the caller must check the returned HRESULT
    /// and must pass a destination that VariantCopy may clear.
    /// </summary>
    internal static unsafe int CopyVariantRaw(ATL.CComVariant* a, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)a, pSrc);
    }

    /// <summary>
    /// Like AssignVariant, but without the VT_EMPTY reset, so a must already hold a valid VARIANT
    /// before the call.
    /// </summary>
    internal static unsafe void CopyVariantOrThrow(ATL.CComVariant* a, tagVARIANT* pSrc)
    {
        int hr = VariantCopy((tagVARIANT*)a, pSrc);
        if (hr < 0)
        {
            *(short*)a = 10;
            *(int*)((nint)a + 8L) = hr;
            ThrowOnHResult(hr);
        }
    }

    /// <summary>
    /// Copies the 64-bit span value as one 8-byte word.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CFileTimeSpan* AssignTimeSpan(ATL.CFileTimeSpan* a, ATL.CFileTimeSpan* span)
    {
        *(long*)a = *(long*)span;
        return a;
    }

    /// <summary>
    /// Always reports 0 and does nothing else.
    /// </summary>
    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Performs one step, initializing the PathHolder located 20 bytes into the destination
    /// archive, and returns a.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CArchive* AssignArchive(CArchive* a, CArchive* arSrc)
    {
        InitPathHolder((PathHolder*)((nint)a + 20L));
        return a;
    }

    /// <summary>
    /// Returns a unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CDumpContext* AssignDumpContext(CDumpContext* a, CDumpContext* dcSrc)
    {
        return a;
    }

    /// <summary>
    /// Moves ownership of the handle: the source slot is read, then zeroed, then the value is
    /// stored in a, so exactly one wrapper holds it afterwards. Any handle already in a is
    /// overwritten and is not closed here.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CHandle* MoveHandleFrom(ATL.CHandle* a, ATL.CHandle* h)
    {
        void* tmpHandle = (void*)(*(int*)h);
        *(int*)h = 0;
        *(int*)a = (int)tmpHandle;
        return a;
    }

    /// <summary>
    /// Stores h in a without closing any handle a already held.
    /// </summary>
    internal static unsafe void AttachHandle(ATL.CHandle* a, void* h)
    {
        *(int*)a = (int)h;
    }

    /// <summary>
    /// Gives the handle to the caller and leaves a holding 0, so a will not close it later.
    /// </summary>
    internal static unsafe void* DetachHandle(ATL.CHandle* a)
    {
        void* tmpHandle = (void*)(*(int*)a);
        *(int*)a = 0;
        return tmpHandle;
    }

    /// <summary>
    /// Moves a registry key: the HKEY at offset 0 and the 4-byte field at offset 4 are cleared in
    /// the source, and a receives the HKEY with its own offset-4 field set to 0. A key already held
    /// by a is overwritten.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CRegKey* MoveRegKeyFrom(ATL.CRegKey* a, ATL.CRegKey* key)
    {
        HKEY__* hKey = (HKEY__*)(*(int*)key);
        *(int*)key = 0;
        *(int*)((int)key + 4) = 0;
        *(int*)a = (int)hKey;
        *(int*)((int)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Returns the HKEY and clears both 4-byte fields, so the wrapper stops owning the key.
    /// </summary>
    internal static unsafe HKEY__* DetachRegKey(ATL.CRegKey* a)
    {
        HKEY__* result = (HKEY__*)(*(int*)a);
        *(int*)a = 0;
        *(int*)((int)a + 4) = 0;
        return result;
    }

    /// <summary>
    /// Takes hKey and resets the second field to 0; a key a held before is neither closed nor
    /// returned.
    /// </summary>
    internal static unsafe void AttachRegKey(ATL.CRegKey* a, HKEY__* hKey)
    {
        *(int*)a = (int)hKey;
        *(int*)((int)a + 4) = 0;
    }

    /// <summary>
    /// Returns a unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Container_base_aux* AssignContainerBase(std._Container_base_aux* a, std._Container_base_aux* b)
    {
        return a;
    }

    /// <summary>
    /// Copies width and height as two 4-byte floats at offsets 0 and 4.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.SizeF* AssignSizeF(Gdiplus.SizeF* a, Gdiplus.SizeF* size)
    {
        *(float*)a = *(float*)size;
        *(float*)((nint)a + 4L) = *(float*)((nint)size + 4L);
        return a;
    }

    /// <summary>
    /// Same 8-byte copy for integer width and height.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.Size* AssignSize(Gdiplus.Size* a, Gdiplus.Size* size)
    {
        *(int*)a = *(int*)size;
        *(int*)((nint)a + 4L) = *(int*)((nint)size + 4L);
        return a;
    }

    /// <summary>
    /// Copies X and Y floats at offsets 0 and 4.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.PointF* AssignPointF(Gdiplus.PointF* a, Gdiplus.PointF* point)
    {
        *(float*)a = *(float*)point;
        *(float*)((nint)a + 4L) = *(float*)((nint)point + 4L);
        return a;
    }

    /// <summary>
    /// Copies integer X and Y at offsets 0 and 4.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.Point* AssignPoint(Gdiplus.Point* a, Gdiplus.Point* point)
    {
        *(int*)a = *(int*)point;
        *(int*)((nint)a + 4L) = *(int*)((nint)point + 4L);
        return a;
    }

    /// <summary>
    /// Clone-constructs a StringFormat. The native pointer slot at offset 0 is zeroed and handed to
    /// GdipCloneStringFormat to fill, and the returned GDI+ status is stored at offset 4 as the
    /// object's last status.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.StringFormat* CloneStringFormat(Gdiplus.StringFormat* a, Gdiplus.StringFormat* source)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4L) = GdipCloneStringFormat(*(int*)source, (Gdiplus.GpStringFormat**)a);
        return a;
    }

    /// <summary>
    /// Stores the native path pointer in the wrapper's offset-0 slot.
    /// </summary>
    internal static unsafe void AttachGraphicsPath(Gdiplus.GraphicsPath* a, Gdiplus.GpPath* nativePath)
    {
        *(int*)a = (int)nativePath;
    }

    /// <summary>
    /// Records a failing status in the 4-byte field at offset 4 and returns it. An Ok status
    /// returns Ok and leaves any earlier recorded error in place.
    /// </summary>
    internal static unsafe Gdiplus.Status SetPathStatus(Gdiplus.GraphicsPath* a, Gdiplus.Status status)
    {
        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((nint)a + 4L) = (int)status;
            return status;
        }
        return Gdiplus.Status.Ok;
    }

    internal static void ThrowComError(int hr)
    {
        // Non-negative HRESULTs are success codes and return silently; only negative ones reach
        // _com_issue_error.
        if (hr >= 0)
        {
            return;
        }
        _com_issue_error(hr);
    }

    /// <summary>
    /// Copy-assigns a _bstr_t by sharing its data block: a takes the same pointer, and a non-null
    /// block has the 32-bit count at offset 8 incremented atomically. Whatever block a held before
    /// is not released here.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _bstr_t* AssignBstrT(_bstr_t* a, _bstr_t* s)
    {
        int data;
        int argPointer = *(int*)s;
        *(int*)a = argPointer;
        data = argPointer;
        if (data != 0)
        {
            InterlockedIncrement(data + 8);
        }
        return a;
    }

    /// <summary>
    /// Adds one reference to the shared data block whose pointer is stored in the wrapper, using
    /// the counter 8 bytes into the block. A null pointer is skipped.
    /// </summary>
    internal static unsafe void AddRefBstrT(_bstr_t* a)
    {
        uint byteLen = (uint)((*(int*)a));
        if (byteLen != 0)
        {
            InterlockedIncrement((int)byteLen + 8);
        }
    }

    /// <summary>
    /// Atomically increments the count at offset 8 and then returns a fresh read of it. If another
    /// thread changes the count in between, the value returned can differ from the result of this
    /// increment.
    /// </summary>
    internal static unsafe uint AddRefBstrData(_bstr_t.Data_t* a)
    {
        int pData;
        pData = (int)((nint)a + 8L);
        InterlockedIncrement((int*)pData);
        return (uint)((*(int*)pData));
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _variant_t* AssignComVariant(_variant_t* a, _variant_t* varSrc)
    {
        // VariantInit makes the destination VT_EMPTY so that VariantCopy's clearing of the
        // destination does not act on uninitialized bytes.
        VariantInit((tagVARIANT*)a);
        int hr = VariantCopy((tagVARIANT*)a, (tagVARIANT*)varSrc);
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
        return a;
    }

    /// <summary>
    /// The header sits 16 bytes before the character data that the wrapper points to, so stepping
    /// back 16 bytes reaches it.
    /// </summary>
    internal static unsafe OdStringDataA* GetAnsiStringData(OdAnsiString* a)
    {
        return (OdStringDataA*)(*(int*)a - 16);
    }

    internal static unsafe OdString* PrepareOdString(OdString* a)
    {
        // Runs SyncOdString on a and returns the same pointer so the call can be chained.
        SyncOdString(a);
        return a;
    }

    internal static unsafe OdStringData* GetStringData(OdString* a)
    {
        // Unlike the ANSI variant, this returns the stored pointer itself with no offset.
        return (OdStringData*)(*(int*)a);
    }

    /// <summary>
    /// Clears the object pointer without releasing anything it pointed to.
    /// </summary>
    internal static unsafe OdRxObjectPtr* ResetRxObjectPtr(OdRxObjectPtr* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe OdRxObject* GetRxObject(OdRxObjectPtr* a)
    {
        return (OdRxObject*)(*(int*)a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRxObjectNull(OdRxObjectPtr* a)
    {
        // Null means the 4-byte object slot is 0.
        return *(int*)a == 0;
    }

    /// <summary>
    /// Same raw clear for the base smart pointer; no release is performed.
    /// </summary>
    internal static unsafe OdBaseObjectPtr* ResetBaseObjectPtr(OdBaseObjectPtr* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe OdRxObject* GetBaseObject(OdBaseObjectPtr* a)
    {
        return (OdRxObject*)(*(int*)a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBaseObjectNull(OdBaseObjectPtr* a)
    {
        return *(int*)a == 0;
    }

    /// <summary>
    /// Copies the 64-bit handle value as one word.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdDbHandle* AssignDbHandle(OdDbHandle* a, OdDbHandle* value)
    {
        *(long*)a = *(long*)value;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullObjectId(OdDbObjectId* a)
    {
        // Only the first 4 bytes, the stub pointer, decide null.
        return *(int*)a == 0;
    }

    /// <summary>
    /// Copies the 4-byte packed color value.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdCmEntityColor* AssignEntityColor(OdCmEntityColor* a, OdCmEntityColor* color)
    {
        *(int*)a = *(int*)color;
        return a;
    }

    /// <summary>
    /// Copies the 4-byte packed transparency value.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdCmTransparency* AssignTransparency(OdCmTransparency* a, OdCmTransparency* transparency)
    {
        *(int*)a = *(int*)transparency;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFirstId(OdDbIdPair* a)
    {
        // Flag byte at offset 8, just after the stored ids; any non-zero byte counts as set.
        return *((byte*)((nint)a + 8L)) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasSecondId(OdDbIdPair* a)
    {
        // Second flag byte, at offset 9.
        return *((byte*)((nint)a + 9L)) != 0;
    }

    internal static unsafe double GetAngularTolerance(OdGeTol* a)
    {
        // The double at offset 8 of the tolerance; IntersectsExtents uses this same field as its
        // margin.
        return *(double*)((nint)a + 8L);
    }

    internal static unsafe double GetEqualPointTolerance(OdGeTol* a)
    {
        // The double at offset 0.
        return *(double*)(nint)a;
    }

    /// <summary>
    /// Copies x and y as raw 8-byte words, so bit patterns, NaNs included, are preserved exactly.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdGeVector2d* AssignVector2d(OdGeVector2d* a, OdGeVector2d* source)
    {
        *(long*)a = *(long*)source;
        *(long*)((nint)a + 8L) = *(long*)((nint)source + 8L);
        return a;
    }

    /// <summary>
    /// Sets x, y and z to 0.0; a double whose bits are all zero is +0.0.
    /// </summary>
    internal static unsafe OdGeVector3d* ZeroVector3d(OdGeVector3d* a)
    {
        *(long*)a = 0L;
        *(long*)((nint)a + 8L) = 0L;
        *(long*)((nint)a + 16L) = 0L;
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdGeVector3d* AssignVector3d(OdGeVector3d* a, OdGeVector3d* source)
    {
        *(long*)a = *(long*)source;
        *(long*)((nint)a + 8L) = *(long*)((nint)source + 8L);
        *(long*)((nint)a + 16L) = *(long*)((nint)source + 16L);
        return a;
    }

    /// <summary>
    /// Same three-word copy as AssignVector3d, offered under a second name.
    /// </summary>
    internal static unsafe OdGeVector3d* SetVector3d(OdGeVector3d* a, OdGeVector3d* vect)
    {
        *(long*)a = *(long*)vect;
        *(long*)((nint)a + 8L) = *(long*)((nint)vect + 8L);
        *(long*)((nint)a + 16L) = *(long*)((nint)vect + 16L);
        return a;
    }

    /// <summary>
    /// Sums z*z' + y*y' + x*x' in that order. For example (1,2,3)·(4,5,6) = 18 + 10 + 4 = 32.
    /// </summary>
    internal static unsafe double DotVector3d(OdGeVector3d* a, OdGeVector3d* vect)
    {
        return ((*(double*)((nint)vect + 16L) * *(double*)((nint)a + 16L)) + (*(double*)((nint)vect + 8L) * *(double*)((nint)a + 8L))) + (*(double*)vect * *(double*)a);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdGePoint2d* AssignPoint2d(OdGePoint2d* a, OdGePoint2d* source)
    {
        *(long*)a = *(long*)source;
        *(long*)((nint)a + 8L) = *(long*)((nint)source + 8L);
        return a;
    }

    internal static unsafe OdGePoint3d* ZeroPoint3d(OdGePoint3d* a)
    {
        *(long*)a = 0L;
        *(long*)((nint)a + 8L) = 0L;
        *(long*)((nint)a + 16L) = 0L;
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdGePoint3d* AssignPoint3d(OdGePoint3d* a, OdGePoint3d* source)
    {
        *(long*)a = *(long*)source;
        *(long*)((nint)a + 8L) = *(long*)((nint)source + 8L);
        *(long*)((nint)a + 16L) = *(long*)((nint)source + 16L);
        return a;
    }

    /// <summary>
    /// Reinterprets the point's three doubles as a vector with no copy, so writes through the
    /// result change the point.
    /// </summary>
    internal static unsafe OdGeVector3d* AsVector3d(OdGePoint3d* a)
    {
        return (OdGeVector3d*)a;
    }

    /// <summary>
    /// Stores the three coordinates at offsets 0, 8 and 16.
    /// </summary>
    internal static unsafe OdGePoint3d* SetPoint3d2(OdGePoint3d* a, double xx, double yy, double zz)
    {
        *(double*)a = xx;
        *(double*)((nint)a + 8L) = yy;
        *(double*)((nint)a + 16L) = zz;
        return a;
    }

    internal static unsafe void FreeOdRxMemory(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// Layout is min point in bytes 0–23 and max point in bytes 24–47, each copied as raw words. No
    /// check is made that min lies below max.
    /// </summary>
    internal static unsafe OdGeExtents3d* SetExtents3d(OdGeExtents3d* a, OdGePoint3d* min, OdGePoint3d* max)
    {
        *(long*)a = *(long*)min;
        *(long*)((nint)a + 8L) = *(long*)((nint)min + 8L);
        *(long*)((nint)a + 16L) = *(long*)((nint)min + 16L);
        *(long*)((nint)a + 24L) = *(long*)max;
        *(long*)((nint)a + 24L + 8L) = *(long*)((nint)max + 8L);
        *(long*)((nint)a + 24L + 16L) = *(long*)((nint)max + 16L);
        return a;
    }

    internal static unsafe OdGePoint3d* GetExtentsMin(OdGeExtents3d* a)
    {
        return (OdGePoint3d*)a;
    }

    internal static unsafe OdGePoint3d* GetExtentsMax(OdGeExtents3d* a)
    {
        // Max point starts 24 bytes in, after the three doubles of min.
        return (OdGePoint3d*)((nint)a + 24L);
    }

    /// <summary>
    /// Compares the two boxes axis by axis, using the offset-8 tolerance field as the margin. Each
    /// x, y and z min of extents, minus the margin, is checked against the max of a, and each min
    /// of a is checked against the max of extents plus the margin.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntersectsExtents(OdGeExtents3d* a, OdGeExtents3d* extents, OdGeTol* tol)
    {
        int result;
        // When all six separation tests fail the result is false; otherwise it is true. Example: a
        // x-range 0..10, extents x-range 12..20, margin 1: 12−1=11 > 10, so the first test holds,
        // the conjunction fails and the method returns true.
        if (!(*(double*)extents - *(double*)((nint)tol + 8L) > *(double*)((nint)a + 24L)) && !(*(double*)((nint)extents + 8L) - *(double*)((nint)tol + 8L) > *(double*)((nint)a + 32L)) && !(*(double*)((nint)extents + 16L) - *(double*)((nint)tol + 8L) > *(double*)((nint)a + 40L)) && !(*(double*)a > *(double*)((nint)extents + 24L) + *(double*)((nint)tol + 8L)) && !(*(double*)((nint)a + 8L) > *(double*)((nint)extents + 32L) + *(double*)((nint)tol + 8L)) && !(*(double*)((nint)a + 16L) > *(double*)((nint)extents + 40L) + *(double*)((nint)tol + 8L)))
        {
            result = 0;
            return result != 0;
        }
        result = 1;
        return result != 0;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdGeScale3d* AssignScale3d(OdGeScale3d* a, OdGeScale3d* source)
    {
        *(long*)a = *(long*)source;
        *(long*)((nint)a + 8L) = *(long*)((nint)source + 8L);
        *(long*)((nint)a + 16L) = *(long*)((nint)source + 16L);
        return a;
    }

    /// <summary>
    /// Returns the box kind regardless of a.
    /// </summary>
    internal static unsafe OdGsCullingPrimitive.PrimitiveType GetBBoxPrimitiveType(OdGsCullingBBox* a)
    {
        return OdGsCullingPrimitive.PrimitiveType.kPrimBox;
    }

    internal static unsafe OdGsCullingPrimitive.PrimitiveType GetBSpherePrimitiveType(OdGsCullingBSphere* a)
    {
        return OdGsCullingPrimitive.PrimitiveType.kPrimSphere;
    }

    /// <summary>
    /// The sphere, surface and bound-block release helpers all forward to DestroyGeEntity through
    /// the common 3D entity pointer.
    /// </summary>
    internal static unsafe void ReleaseSphereEntity(OdGeSphere* a)
    {
        DestroyGeEntity((OdGeEntity3d*)a);
    }

    internal static unsafe void ReleaseSurfaceEntity(OdGeSurface* a)
    {
        DestroyGeEntity((OdGeEntity3d*)a);
    }

    internal static unsafe OdGsCullingPrimitive.PrimitiveType GetOBBoxPrimitiveType(OdGsCullingOBBox* a)
    {
        return OdGsCullingPrimitive.PrimitiveType.kPrimOBox;
    }

    internal static unsafe void ReleaseBoundBlockEntity(OdGeBoundBlock3d* a)
    {
        DestroyGeEntity((OdGeEntity3d*)a);
    }

    /// <summary>
    /// Returns null regardless of a.
    /// </summary>
    internal static unsafe OdSiShape* GetNullShape(OdSiShape* a)
    {
        return null;
    }

    /// <summary>
    /// Empty body: the shape is not changed by b.
    /// </summary>
    internal static unsafe void ApplyShapeTransform(OdSiShape* a, OdGeMatrix3d* b)
    {
    }

    /// <summary>
    /// Zeroes all seven doubles (56 bytes) of a plane record: offsets 0–16, 24–40 and 48.
    /// </summary>
    internal static unsafe OdSi.Volume.PlaneImpl* ZeroPlane(OdSi.Volume.PlaneImpl* a)
    {
        *(long*)a = 0L;
        *(long*)((nint)a + 8L) = 0L;
        *(long*)((nint)a + 16L) = 0L;
        *(long*)((nint)a + 24L) = 0L;
        *(long*)((nint)a + 24L + 8L) = 0L;
        *(long*)((nint)a + 24L + 16L) = 0L;
        *(long*)((nint)a + 48L) = 0L;
        return a;
    }

    /// <summary>
    /// Copies the 56-byte plane as seven raw 8-byte words.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdSi.Volume.PlaneImpl* AssignPlane(OdSi.Volume.PlaneImpl* a, OdSi.Volume.PlaneImpl* pl2)
    {
        *(long*)a = *(long*)pl2;
        *(long*)((nint)a + 8L) = *(long*)((nint)pl2 + 8L);
        *(long*)((nint)a + 16L) = *(long*)((nint)pl2 + 16L);
        *(long*)((nint)a + 24L) = *(long*)((nint)pl2 + 24L);
        *(long*)((nint)a + 24L + 8L) = *(long*)((nint)pl2 + 24L + 8L);
        *(long*)((nint)a + 24L + 16L) = *(long*)((nint)pl2 + 24L + 16L);
        *(long*)((nint)a + 48L) = *(long*)((nint)pl2 + 48L);
        return a;
    }

    /// <summary>
    /// The plane equation coefficients are read from offsets 24, 32, 40 and 48; the first 24 bytes
    /// of the record are not read here.
    /// </summary>
    internal static unsafe void GetPlaneCoefficients(OdSi.Volume.PlaneImpl* e, double* a, double* b, double* c, double* d)
    {
        *a = *(double*)((nint)e + 24L);
        *b = *(double*)((nint)e + 32L);
        *c = *(double*)((nint)e + 40L);
        *d = *(double*)((nint)e + 48L);
    }

    /// <summary>
    /// Heap-copies a volume into a 352-byte block and returns it as a shape pointer; the caller
    /// owns the result.
    /// </summary>
    internal static unsafe OdSiShape* CreateVolumeCopy(OdSi.Volume* a)
    {
        OdSi.Volume* ptr = (OdSi.Volume*)@new(352U);
        // This flag stays false only if CopyVolume throws, and in that case the finally block
        // frees the raw allocation so it does not leak.
        bool dtorState = false;
        OdSi.Volume* result;
        try
        {
            if (ptr != null)
            {
                result = CopyVolume(ptr, a);
                dtorState = true;
                return (OdSiShape*)result;
            }
            // A null allocation returns null without throwing.
            result = null;
            dtorState = true;
        }
        finally
        {
            if (!dtorState)
            {
                delete(ptr);
            }
        }
        return (OdSiShape*)result;
    }

    /// <summary>
    /// Applies mtx to each enabled plane. The plane count is at offset 4, 56-byte plane records
    /// start at offset 8, and one enable byte per plane starts at offset 344, which leaves room for
    /// six planes (8 + 6×56 = 344).
    /// </summary>
    internal static unsafe void TransformPlanes(OdSi.Volume* a, OdGeMatrix3d* mtx)
    {
        uint index = 0;
        if (index < (uint)*(int*)((nint)a + 4L))
        {
            OdSi.Volume* pl = (OdSi.Volume*)((nint)a + 8L);
            OdSi.Volume* bl = (OdSi.Volume*)((nint)a + 344L);
            do
            {
                // A zero enable byte leaves that plane untouched, but the plane pointer still
                // advances so index and record stay paired.
                if (*(byte*)((nint)bl + index) != 0)
                {
                    TransformPlane((OdSi.Volume.PlaneImpl*)pl, mtx);
                }
                index++;
                pl = (OdSi.Volume*)((nint)pl + 56L);
            }
            while (index < (uint)*(int*)((nint)a + 4L));
        }
    }

    /// <summary>
    /// Returns false as soon as any enabled plane rejects the box. Two passes run: the first gives
    /// TestPointsAgainstPlane (min, max), the second gives (max, min). True needs every enabled
    /// plane to accept both orderings, and a volume with a count of 0 returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TestExtentsAgainstPlanes(OdSi.Volume* a, OdGeExtents3d* extents, [MarshalAs(UnmanagedType.U1)] bool planar, OdGeTol* tol)
    {
        uint index = 0;
        OdSi.Volume* pl;
        OdSi.Volume* bl;
        OdSi.Volume* bl2;
        if (index < (uint)*(int*)((nint)a + 4L))
        {
            bl = (OdSi.Volume*)((nint)a + 8L);
            OdSi.Volume* bBlack = (OdSi.Volume*)((nint)a + 344L);
            do
            {
                if ((*(byte*)((nint)bBlack + index)) != 0 && !TestPointsAgainstPlane((OdGePoint3d*)extents, (OdGePoint3d*)((nint)extents + 24), (OdSi.Volume.PlaneImpl*)bl, tol))
                {
                    return false;
                }
                index++;
                bl = (OdSi.Volume*)((nint)bl + 56L);
            }
            while (index < (uint)*(int*)((nint)a + 4L));
        }
        // The second pass restarts at plane 0 with the two corners swapped.
        index = 0;
        if (index < (uint)*(int*)((nint)a + 4L))
        {
            pl = (OdSi.Volume*)((nint)a + 8L);
            bl2 = (OdSi.Volume*)((nint)a + 344L);
            do
            {
                if ((*(byte*)((nint)bl2 + index)) != 0 && !TestPointsAgainstPlane((OdGePoint3d*)((nint)extents + 24), (OdGePoint3d*)extents, (OdSi.Volume.PlaneImpl*)pl, tol))
                {
                    return false;
                }
                index++;
                pl = (OdSi.Volume*)((nint)pl + 56L);
            }
            while (index < (uint)*(int*)((nint)a + 4L));
        }
        return true;
    }

    /// <summary>
    /// Runs only the (min, max) pass of TestExtentsAgainstPlanes. The count is read once before the
    /// loop.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TestExtentsOneWay(OdSi.Volume* a, OdGeExtents3d* extents, [MarshalAs(UnmanagedType.U1)] bool planar, OdGeTol* tol)
    {
        uint index = 0;
        OdSi.Volume* pl;
        uint bi = (uint)*(int*)((nint)a + 4L);
        if (index < bi)
        {
            pl = (OdSi.Volume*)((nint)a + 8L);
            OdSi.Volume* bBlack = (OdSi.Volume*)((nint)a + 344L);
            do
            {
                if ((*(byte*)((nint)bBlack + index)) != 0 && !TestPointsAgainstPlane((OdGePoint3d*)extents, (OdGePoint3d*)((nint)extents + 24), (OdSi.Volume.PlaneImpl*)pl, tol))
                {
                    return false;
                }
                index++;
                pl = (OdSi.Volume*)((nint)pl + 56L);
            }
            while (index < bi);
        }
        return true;
    }

    /// <summary>
    /// The geometric entity sits 4 bytes into the BBox and is transformed in place.
    /// </summary>
    internal static unsafe void TransformBBox(OdSi.BBox* a, OdGeMatrix3d* mtx)
    {
        TransformGeEntity((OdGeEntity3d*)((nint)a + 4L), mtx);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasBlockTableFlag(CBlockTableData* a)
    {
        // Flag byte at offset 4; any non-zero value counts as set.
        return *(byte*)((nint)a + 4L) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasBlockTableHandle(CBlockTableData* a)
    {
        // True when the 4-byte slot at offset 0 is non-zero.
        return !(*(int*)a == 0);
    }

    /// <summary>
    /// Zeroes the holder slot so it holds no stale pointer, then hands the raw object from pObject
    /// to OpenHolderObject.
    /// </summary>
    internal static unsafe ObjectHolder* SetRxObject(ObjectHolder* a, OdRxObjectPtr* pObject)
    {
        *(int*)a = 0;
        OpenHolderObject(a, (OdRxObject*)(*(int*)pObject));
        return a;
    }

    internal static unsafe OdDbObject* GetDbObject(ObjectHolder* a)
    {
        return (OdDbObject*)(*(int*)a);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ObjectIdArray* AssignBufferPtr(ObjectIdArray* a, ObjectIdArray* source)
    {
        // Shares the array's data pointer and adds a reference through the header 16 bytes before
        // the data. What a referenced before is not released here.
        int v = *(int*)source;
        *(int*)a = v;
        AddRefBuffer(v - 16);
        return a;
    }

    internal static unsafe SymbolTablePtr* ResetSymbolTablePtr(SymbolTablePtr* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe OdDbSymbolTable* GetSymbolTable(SymbolTablePtr* a)
    {
        return (OdDbSymbolTable*)(*(int*)a);
    }

    internal static unsafe OdDbSymbolTableIterator* GetSymbolTableIterator(SymbolTableIteratorPtr* a)
    {
        return (OdDbSymbolTableIterator*)(*(int*)a);
    }

    /// <summary>
    /// The same clear-then-attach order is used by the block table record, block reference, text,
    /// MText, attribute and dimension setters below, each with its own attach call.
    /// </summary>
    internal static unsafe DbObjectPtr* SetObjectPtr(DbObjectPtr* a, OdBaseObjectPtr* pObject)
    {
        *(int*)a = 0;
        OpenDbObject(a, (OdRxObject*)(*(int*)pObject));
        return a;
    }

    internal static unsafe OdDbObjectIterator* GetObjectIterator(ObjectIteratorPtr* a)
    {
        return (OdDbObjectIterator*)(*(int*)a);
    }

    internal static unsafe BlockTableRecordPtr* SetBlockTableRecordPtr(BlockTableRecordPtr* a, OdBaseObjectPtr* pObject)
    {
        *(int*)a = 0;
        AttachBlockTableRecord(a, (OdRxObject*)(*(int*)pObject));
        return a;
    }

    internal static unsafe OdDbBlockTableRecord* GetBlockTableRecord(BlockTableRecordPtr* a)
    {
        return (OdDbBlockTableRecord*)(*(int*)a);
    }

    internal static unsafe BlockReferencePtr* SetBlockReferencePtr(BlockReferencePtr* a, OdBaseObjectPtr* pObject)
    {
        *(int*)a = 0;
        AttachBlockReference(a, (OdRxObject*)(*(int*)pObject));
        return a;
    }

    internal static unsafe OdDbBlockReference* GetBlockReference(BlockReferencePtr* a)
    {
        return (OdDbBlockReference*)(*(int*)a);
    }

    internal static unsafe TextPtr* SetTextPtr(TextPtr* a, OdBaseObjectPtr* pObject)
    {
        *(int*)a = 0;
        AttachText(a, (OdRxObject*)(*(int*)pObject));
        return a;
    }

    internal static unsafe OdDbText* GetText(TextPtr* a)
    {
        return (OdDbText*)(*(int*)a);
    }

    internal static unsafe MTextPtr* SetMTextPtr(MTextPtr* a, OdBaseObjectPtr* pObject)
    {
        *(int*)a = 0;
        AttachMText(a, (OdRxObject*)(*(int*)pObject));
        return a;
    }

    internal static unsafe OdDbMText* GetMText(MTextPtr* a)
    {
        return (OdDbMText*)(*(int*)a);
    }

    internal static unsafe AttributePtr* SetAttributePtr(AttributePtr* a, OdBaseObjectPtr* pObject)
    {
        *(int*)a = 0;
        AttachAttribute(a, (OdRxObject*)(*(int*)pObject));
        return a;
    }

    internal static unsafe OdDbAttribute* GetAttribute(AttributePtr* a)
    {
        return (OdDbAttribute*)(*(int*)a);
    }

    internal static unsafe DimensionPtr* SetDimensionPtr(DimensionPtr* a, OdBaseObjectPtr* pObject)
    {
        *(int*)a = 0;
        AttachDimension(a, (OdRxObject*)(*(int*)pObject));
        return a;
    }

    internal static unsafe OdDbDimension* GetDimension(DimensionPtr* a)
    {
        return (OdDbDimension*)(*(int*)a);
    }

    /// <summary>
    /// Same shared-buffer copy as AssignBufferPtr: the pointer is copied and the header 16 bytes
    /// earlier gets the reference.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DoubleGrowBuffer* AssignDoubleArray(DoubleGrowBuffer* a, DoubleGrowBuffer* source)
    {
        int v = *(int*)source;
        *(int*)a = v;
        AddRefBuffer(v - 16);
        return a;
    }

    /// <summary>
    /// Deletes the block whose pointer is stored at offset 0 and leaves the now-freed pointer in
    /// the slot.
    /// </summary>
    internal static unsafe void FreeUoBuffer(std.OwnedBuffer* a)
    {
        delete((void*)(*(int*)a));
    }

    internal static unsafe void FreeUsBuffer(std.OwnedArray* a)
    {
        delete((void*)(*(int*)a));
    }

    internal static unsafe OdStreamBuf* GetStreamBuf(ObjectPtrBox* a)
    {
        return (OdStreamBuf*)(*(int*)a);
    }

    internal static unsafe OdResBuf* GetResBuf(ResBufPtr* a)
    {
        return (OdResBuf*)(*(int*)a);
    }

    internal static unsafe OdDbDatabase* GetDatabase(ObjectPointer* a)
    {
        return (OdDbDatabase*)(*(int*)a);
    }

    internal static unsafe OdDbStub** GetStubArray(ObjectIdArray* a)
    {
        return (OdDbStub**)(*(int*)a);
    }

    internal static unsafe ObjectIdArray.Buffer* GetBufferHeader(ObjectIdArray* a)
    {
        // The buffer header precedes the id data by 16 bytes, the same offset AssignBufferPtr uses
        // when adding a reference.
        return (ObjectIdArray.Buffer*)((*(int*)a) - 16);
    }

    internal static unsafe OdDbSymbolTable* GetSymbolTablePtr(SymbolTablePtr* a)
    {
        return (OdDbSymbolTable*)(*(int*)a);
    }

    internal static unsafe OdDbSymbolTableIterator* GetSymbolTableIteratorPtr(SymbolTableIteratorPtr* a)
    {
        return (OdDbSymbolTableIterator*)(*(int*)a);
    }

    internal static unsafe OdDbBlockTableRecord* GetBlockTableRecordPtr(BlockTableRecordPtr* a)
    {
        return (OdDbBlockTableRecord*)(*(int*)a);
    }

    internal static unsafe OdGiVariant* GetGiVariant(GiVariantPtr* a)
    {
        return (OdGiVariant*)(*(int*)a);
    }

    internal static unsafe OdGiMaterialTexture* GetGiMaterialTexture(GiMaterialTexturePtr* a)
    {
        return (OdGiMaterialTexture*)(*(int*)a);
    }

    internal static unsafe OdDbBlockReference* GetBlockReferencePtr(BlockReferencePtr* a)
    {
        return (OdDbBlockReference*)(*(int*)a);
    }

    internal static unsafe OdDbText* GetTextPtr(TextPtr* a)
    {
        return (OdDbText*)(*(int*)a);
    }

    internal static unsafe OdDbMText* GetMTextPtr(MTextPtr* a)
    {
        return (OdDbMText*)(*(int*)a);
    }

    internal static unsafe OdDbDimension* GetDimensionPtr(DimensionPtr* a)
    {
        return (OdDbDimension*)(*(int*)a);
    }

    internal static unsafe double* GetDoubleArray(DoubleGrowBuffer* a)
    {
        return (double*)(*(int*)a);
    }

    internal static unsafe DoubleGrowBuffer.Buffer* GetDoubleBufferHeader(DoubleGrowBuffer* a)
    {
        return (DoubleGrowBuffer.Buffer*)((*(int*)a) - 16);
    }

    internal static unsafe RxObjectTypes.Buffer* GetTuBufferHeader(RxObjectTypes* a)
    {
        return (RxObjectTypes.Buffer*)((*(int*)a) - 16);
    }

    /// <summary>
    /// Capacity in elements is (capacity-end at offset 20 − begin at offset 12) / 4, because each
    /// slot is 4 bytes. A null begin gives 0. For example, begin 0x1000 and capacity-end 0x1010
    /// give 4.
    /// </summary>
    internal static unsafe uint GetVectorCapacity(std.PathHolderVector* a)
    {
        uint capacity;
        uint size;
        capacity = (uint)(*(int*)((nint)a + 12));
        if (capacity == 0)
        {
            size = 0;
        }
        else
        {
            size = (uint)((*(int*)((nint)a + 20) - (int)capacity) >> 2);
        }
        return size;
    }

    /// <summary>
    /// Builds an iterator at begin: slot 0 gets the container proxy read from the vector's offset 0
    /// and slot 4 gets the begin pointer. _invalid_parameter_noinfo is reached when begin lies
    /// above end.
    /// </summary>
    internal static unsafe std.PathHolderIterator* GetVectorSlice(std.PathHolderVector* a, std.PathHolderIterator* b)
    {
        PathHolder* beginPos;
        beginPos = (PathHolder*)(*(int*)((nint)a + 12));
        *(int*)b = 0;
        if (!((uint)(beginPos) <= (uint)(*(int*)((nint)a + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = (*(int*)a);
        *(int*)((nint)b + 4) = (int)beginPos;
        return b;
    }

    /// <summary>
    /// Same construction as GetVectorSlice, but it fills a const iterator.
    /// </summary>
    internal static unsafe std.PathHolderConstIterator* GetVectorSliceMg(std.PathHolderVector* a, std.PathHolderConstIterator* b)
    {
        PathHolder* beginPos;
        beginPos = (PathHolder*)(*(int*)((nint)a + 12));
        *(int*)b = 0;
        if (!((uint)(beginPos) <= (uint)(*(int*)((nint)a + 16))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = (*(int*)a);
        *(int*)((nint)b + 4) = (int)beginPos;
        return b;
    }

    /// <summary>
    /// Builds an iterator at end, with the same proxy in slot 0. It checks that begin does not lie
    /// above end before storing the end pointer.
    /// </summary>
    internal static unsafe std.PathHolderIterator* GetVectorTailSlice(std.PathHolderVector* a, std.PathHolderIterator* b)
    {
        PathHolder* endPos;
        endPos = (PathHolder*)(*(int*)((nint)a + 16));
        *(int*)b = 0;
        if (!((uint)(*(int*)((nint)a + 12)) <= (uint)(endPos)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = (*(int*)a);
        *(int*)((nint)b + 4) = (int)endPos;
        return b;
    }

    internal static unsafe std.PathHolderConstIterator* GetVectorTailSliceMg(std.PathHolderVector* a, std.PathHolderConstIterator* b)
    {
        PathHolder* endPos;
        endPos = (PathHolder*)(*(int*)((nint)a + 16));
        *(int*)b = 0;
        if (!((uint)(*(int*)((nint)a + 12)) <= (uint)(endPos)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = (*(int*)a);
        *(int*)((nint)b + 4) = (int)endPos;
        return b;
    }

    /// <summary>
    /// Element count is (end − begin) / 4. For example, begin 0x2000 and end 0x200C give 3.
    /// </summary>
    internal static unsafe uint GetVectorSize(std.PathHolderVector* a)
    {
        return (uint)(((*(int*)((nint)a + 16)) - (*(int*)((nint)a + 12))) >> 2);
    }

    /// <summary>
    /// Resets all three pointers, then allocates room for _Capacity slots, leaving the vector empty
    /// with end equal to begin. Zero returns false with no allocation. Capacity-end is begin +
    /// 4×_Capacity, so 3 gives begin + 12.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateVector(std.PathHolderVector* a, uint _Capacity)
    {
        PathHolder* newPtr;
        uint capacity;
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // The limit 0x3FFFFFFF keeps 4×_Capacity within 32 bits; anything larger raises a length
        // error before any allocation.
        if (0x3FFFFFFF < _Capacity)
        {
            ThrowLengthError();
        }
        capacity = _Capacity;
        newPtr = AllocatePathHolders((std.PathHolderAllocator*)((nint)a + 8), _Capacity);
        *(int*)((nint)a + 12) = (int)newPtr;
        *(int*)((nint)a + 16) = (int)newPtr;
        *(int*)((nint)a + 20) = ((int)(capacity * 4)) + (int)newPtr;
        return true;
    }

    /// <summary>
    /// Destroys each slot from begin up to end, frees the storage once, and then zeroes all three
    /// pointers. The pointers are reset even when begin was already null, so calling it twice is
    /// harmless.
    /// </summary>
    internal static unsafe void FreeVector(std.PathHolderVector* a)
    {
        PathHolder* pTmp;
        PathHolder* ret;
        PathHolder* pos;
        ret = (PathHolder*)(*(int*)((nint)a + 12));
        if (!((nint)ret == 0))
        {
            pos = (PathHolder*)(*(int*)((nint)a + 16));
            pTmp = ret;
            if ((nint)pTmp != (nint)pos)
            {
                do
                {
                    DestroyPathHolder(pTmp);
                    pTmp = (PathHolder*)((nint)pTmp + 4);
                }
                while ((nint)pTmp != (nint)pos);
            }
            // The storage is freed only after every element's destructor has run.
            delete((void*)(*(int*)((nint)a + 12)));
        }
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
    }
}
