/*
 * Declares static globals and P/Invoke entry points for the native half of the program. Every
 * parameter is a raw pointer or a blittable value, so the runtime copies nothing: callers pass
 * addresses of pinned or native memory, and strings must already be null-terminated in the
 * expected encoding, ANSI bytes for the C runtime and UTF-16 for the W and Sys functions. Each
 * allocation must go back to its own release call: malloc, calloc and _recalloc to free, SysAlloc
 * strings to SysFreeString, and GDI+ memory to GdipFree. Calls to msvcrt and DwgDMNative use
 * Cdecl, while kernel32, oleaut32 and gdiplus calls use the platform default.
 */
using System.Runtime.InteropServices;

/// <summary>
/// The native functions that the native half calls and that no job reaches: Win32, COM, C runtime
/// and GDI+ functions from their Windows DLLs, the rest from the missing native module.
/// </summary>
internal partial class Module1
{
    // Globals of the missing native module: its file reader's buffer settings and the text
    // class descriptor.
    internal static int odioreadbufs;
    /// <summary>
    /// Like every static field, these start at zero and are shared across all threads; nothing here
    /// synchronises access to them.
    /// </summary>
    internal static int odiolru;
    internal static int odioblocksize;
    internal static int odiopositionmask;
    /// <summary>
    /// Null until some code assigns it, so it must be set before anything dereferences it.
    /// </summary>
    internal static unsafe OdRxClass* DWGDirectTextDesc;

    /// <summary>
    /// Returns 0 when the path, a null-terminated ANSI byte string, exists and allows the access
    /// mode in p1, and -1 otherwise; mode 0 checks existence only.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int _access(sbyte* p0, int p1);

    /// <summary>
    /// Closes a descriptor obtained from _open, returning 0 on success and -1 on failure; the
    /// descriptor number must not be used afterwards.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int _close(int p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void _com_issue_error(int p0);

    /// <summary>
    /// Returns the byte length of the file behind an open descriptor, or -1 on error.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int _filelength(int p0);

    /// <summary>
    /// Moves a descriptor's file position by p1 bytes from the origin in p2, where 0 means the
    /// start, 1 the current position and 2 the end.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void _lseek(int p0, int p1, int p2);

    /// <summary>
    /// Returns a new file descriptor, or -1 on failure; p1 holds the open flags and p2 the
    /// permission mode, which matters only when the call creates the file.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int _open(sbyte* p0, int p1, int p2);

    /// <summary>
    /// Reads up to p2 bytes into the buffer at p1, which must hold at least that many; it returns
    /// the count actually read, 0 at end of file and -1 on error.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int _read(int p0, void* p1, uint p2);

    /// <summary>
    /// Resizes a block from calloc or malloc to p1 × p2 bytes and zero-fills any growth; on failure
    /// it returns null and leaves the old block allocated, so the old pointer must not be
    /// overwritten before the result is checked.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* _recalloc(void* p0, uint p1, uint p2);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AddPointToExtents(OdGeExtents2d* p0, OdGePoint2d* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AddRefBuffer(int p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int adFileVersionLoaded(int p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AfxThrowMemoryException();

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AfxThrowOleException(int p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe PathHolder* AllocatePathHolders(std.PathHolderAllocator* p0, uint p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe OdGePoint2d* AllocatePoints(std.PointAllocator* p0, uint p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe bool AppendBoundsPoints(CBounds2d* p0, std.ExtentsSet* p1);

    /// <summary>
    /// Parses the leading number of a null-terminated byte string; it returns 0.0 when nothing
    /// parses, which a caller cannot tell from a real zero, and it follows the current C locale's
    /// decimal separator.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe double atof(sbyte* p0);

    /// <summary>
    /// This import and the others that take a holder pointer plus an OdRxObject pointer and return
    /// nothing share one shape, so any result can only come back by being written into the holder
    /// that p0 points to.
    /// </summary>
    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AttachAttribute(AttributePtr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AttachBlockReference(BlockReferencePtr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AttachBlockTableRecord(BlockTableRecordPtr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AttachDimension(DimensionPtr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AttachMText(MTextPtr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void AttachText(TextPtr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void CallObjectBase(OdDbObject* p0);

    /// <summary>
    /// Allocates p0 × p1 zero-filled bytes, so calloc(4, 8) gives 32 bytes, or returns null; the
    /// block must be released with free from the same msvcrt.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* calloc(uint p0, uint p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe CloudSide ClassifyEdge(OdGePoint2d* p0, OdGePoint2d* p1, std.ExtentsSet* p2);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ComputeBoundsExtents(CBounds2d* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ComputeBoundsPoints(CBounds2d* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ConstructBufferView(std.BufferView* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void CopyPoints(OdGePoint2d* p0, OdGePoint2d* p1, OdGePoint2d* p2);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe OdGePoint2d* CopyPointsUninitialized(std.ExtentsSet* p0, OdGePoint2d* p1, OdGePoint2d* p2, OdGePoint2d* p3);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe PathHolder* CopyRangeToDest(PathHolder* p0, PathHolder* p1, PathHolder* p2);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe OdSi.Volume* CopyVolume(OdSi.Volume* p0, OdSi.Volume* p1);

    /// <summary>
    /// Takes a null-terminated UTF-16 path and returns nonzero on success and zero on failure;
    /// because char* passes without marshalling, the string must sit in pinned or native memory and
    /// end in a null character.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern unsafe int DeleteFileW(char* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe ATL.NodeSlot* DereferenceConstIterator(std.ConstDequeIterator* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DestroyBufferView(std.BufferView* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DestroyGeEntity(OdGeEntity3d* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void DestroyPathHolder(PathHolder* p0);

    /// <summary>
    /// Blocks until the calling thread owns the section, which InitializeCriticalSection must
    /// already have prepared; the same thread may enter again, and every entry needs its own
    /// LeaveCriticalSection.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ExtentsAddPoint(OdGeExtents3d* p0, OdGePoint3d* p1);

    /// <summary>
    /// Flushes and closes the stream, returning 0 or EOF; the stream pointer is invalid afterwards.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int fclose(_iobuf* p0);

    /// <summary>
    /// Both the path and the mode, such as "rb", are null-terminated byte strings; the result is
    /// null when the file cannot be opened and otherwise must be closed with fclose.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Writes the string without its terminator and adds no newline; it returns a nonnegative value
    /// on success or EOF on error.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int fputs(sbyte* p0, _iobuf* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void fqf(int p0);

    /// <summary>
    /// Returns the number of whole items of p1 bytes read, which falls short of p2 at end of file
    /// or on error.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe uint fread(void* p0, uint p1, uint p2, _iobuf* p3);

    /// <summary>
    /// Both overloads bind the same free export and differ only in the pointer type they accept;
    /// passing null does nothing, and the block must come from malloc, calloc or _recalloc of this
    /// C runtime.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void free(void* p0);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void free(sbyte* p0);

    /// <summary>
    /// Returns 0 on success; the offset is a 32-bit int, and the origin in p2 uses the same 0, 1
    /// and 2 as _lseek.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

    /// <summary>
    /// Returns the current position of the stream, or -1 on error.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int ftell(_iobuf* p0);

    /// <summary>
    /// Returns the count of whole items written; a value below p2 means an error.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void fyz(std.uj* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void fzk(ObjectHolder* p0, int p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void fzs(oj* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void gac(mp* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void gak(mq* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void gao(mr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void gas(ms* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void gav(ql* p0, OdRxObject* p1);

    /// <summary>
    /// Returns the GDI+ status as a plain int, where 0 means Ok; the clone written through p1 is
    /// the caller's to release.
    /// </summary>
    [DllImport("gdiplus.dll")]
    internal static extern unsafe int GdipCloneStringFormat(int p0, Gdiplus.GpStringFormat** p1);

    /// <summary>
    /// On success writes a new bitmap handle through p1, using the ARGB color in p2 as background,
    /// and the caller owns that handle.
    /// </summary>
    [DllImport("gdiplus.dll")]
    internal static extern unsafe Gdiplus.Status GdipCreateHBITMAPFromBitmap(Gdiplus.GpBitmap* p0, HBITMAP__** p1, uint p2);

    /// <summary>
    /// Frees memory that GDI+ allocated; such memory must not go to the C runtime free, and C
    /// runtime memory must not come here.
    /// </summary>
    [DllImport("gdiplus.dll")]
    internal static extern unsafe void GdipFree(void* p0);

    [DllImport("kernel32.dll")]
    internal static extern unsafe uint GetFileAttributesW(int p0);

    /// <summary>
    /// Returns the calling thread's last-error code, which means something only right after a
    /// Windows call that reported failure.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern unsafe uint GetLastError();

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe OdGeExtents2d.IntersectionStatus gjj(CBounds2d* p0, CBounds2d* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void gwi(LayerRecordHandle* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void gwk(LinetypeRecordHandle* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe ElementPointer* gxe(std.zc* p0, uint p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void heq(ElementPointer* p0, ElementPointer* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hjn(std.aas* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hka(ObjectPointerHolder* p0, int p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe std.zk._Node* hky(std.yw* p0, ValueSlot* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hln(std.yw.const_iterator* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hlv(std.yw.const_iterator* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hpc();

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hpx();

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe ulong* hpy(std.abp* p0, uint p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hqc(std.ConstPointerRange* p0, int p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hqz(std.yj* p0, std.ConstPointerRange p1, std.PointerRange p2, std.PointerRange p3, std.forward_iterator_tag p4);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hrb(std.yo* p0, std.ye p1, std.ScalarTagSource p2, std.ScalarTagSource p3, std.forward_iterator_tag p4);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hrd(std.yj* p0, std.ConstPointerRange p1, std.ConstPointerRange p2, std.ConstPointerRange p3, std.forward_iterator_tag p4);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void hrk(ElementPointer* p0, ElementPointer* p1, ElementPointer* p2);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ici(ObjectPointer* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void iev(OdDbHostAppServices* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ifj(ObjectPtrBox* p0, int p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void igj(ATL.StreamHolder* p0, IStream* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void imy(ElementPointer* p0, int p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void IncrementRefCount(OdRefCounter* p0);

    /// <summary>
    /// Prepares a section before its first EnterCriticalSection; the struct must stay at a fixed
    /// address for as long as it is in use, so it lives in native or pinned memory.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void InitPathHolder(PathHolder* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void InsertRangeCore(std.ExtentsSet* p0, std.PointIterator p1, std.PointIterator p2, std.PointIterator p3, std.forward_iterator_tag p4);

    [DllImport("kernel32.dll")]
    internal static extern unsafe void InterlockedIncrement(int p0);

    /// <summary>
    /// Adds one atomically to the 32-bit int at p0, which must be aligned and must not move during
    /// the call.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern unsafe void InterlockedIncrement(int* p0);

    /// <summary>
    /// The sorter struct is passed by value, so the native side receives a copy; the same holds for
    /// MedianOfThree, SortPointsCore and SortPointsWithDepth.
    /// </summary>
    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void IntroSortPoints(OdGePoint2d* p0, OdGePoint2d* p1, CConvexHull.PointSorterByDistanceToOrigin p2, int p3, int p4);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe std.NodeTable._Node* ioi(std.ValueList* p0, CXUtils.eImageType* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ipk(std.ValueList.const_iterator* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void jbv(ra* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void jby(rb* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void jfp(qo* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void jjf(qp* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void jmv(qq* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void jqw(re* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void jun(qr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kbp(qm* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kfr(oi* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kfz(TableHandle* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kjv(rd* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void knn(qs* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void knv(nx* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kxt(ny* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kxv(oc* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kxx(oh* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kyb(om* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kyf(oq* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kyj(ot* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kym(TextStyleHandle* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kyp(ow* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kyt(oy* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kyw(oz* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kyy(ph* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kza(pn* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kzc(pr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kze(qc* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kzg(qf* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kzj(DbSummaryInfo* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void kzs(afv.Buffer* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe PathHolder* lav(std.uj* p0, PathHolder* p1, PathHolder* p2, PathHolder* p3);

    /// <summary>
    /// Must be called by the thread that owns the section, once for each EnterCriticalSection;
    /// other threads can take the section only when every entry has been left.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// Counts UTF-16 characters before the terminator, not bytes, and returns 0 for a null pointer.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern unsafe int lstrlenW(char* p0);

    /// <summary>
    /// Returns p0 uninitialised bytes, or null when allocation fails.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* malloc(uint p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void MedianOfThree(OdGePoint2d* p0, OdGePoint2d* p1, OdGePoint2d* p2, CConvexHull.PointSorterByDistanceToOrigin p3);

    /// <summary>
    /// The count p2 is in bytes, not elements, and the ranges may overlap; moving three uint
    /// values, as in the overload below, needs p2 = 12.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void memmove(OdDbObjectId* p0, OdDbObjectId* p1, uint p2);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void memmove(uint* p0, uint* p1, uint p2);

    /// <summary>
    /// Copies p3 bytes into a destination of p1 bytes; when p3 exceeds p1 nothing is copied, so
    /// moving four slot pointers in a 64-bit process needs both values to be at least 32.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void memmove_s(ATL.NodeSlot** p0, uint p1, ATL.NodeSlot** p2, uint p3);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void MoveIterator(std.PointIterator* p0, int p1);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* @new(uint p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int njs(OdRefCounter* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int njs(int p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void njt(OdRefCounter* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void nki(PathHolder* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void nkt(OdGeEntity3d* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void nlf(OdError* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void nlg(OdError* p0, OdResult p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void nlh(OdString* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int nmd(ATL.PathChars* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void nmz(OdDbObject* p0, OdDbHandle* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void nnx(OdRxObject* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void* odrxAlloc(uint p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void odrxFree(void* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void OpenDbObject(DbObjectPtr* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void OpenHolderObject(ObjectHolder* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void PushBackNode(std.BufferView* p0, ATL.NodeSlot* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void QueryContextPointer(ContextPointer* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void QueryModulePointer(ModulePointer* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void QueryObjectPointer(ObjectPointer* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void QueryRasterImagePointer(RasterImagePointer* p0, OdRxObject* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe OdRxObject* QueryTextProtocol(DWGDirectText* p0, OdRxClass* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int RefCountValue(OdRefCounter* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe OdRxClass* ResolveObjectClass(OdDbObject* p0, int p1);

    /// <summary>
    /// p0 is the element VARTYPE, p1 the number of dimensions and p2 an array of p1 bounds; it
    /// returns null on failure, and the array must later go to SafeArrayDestroy.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe tagSAFEARRAY* SafeArrayCreate(int p0, uint p1, tagSAFEARRAYBOUND* p2);

    /// <summary>
    /// Releases the descriptor and its data, and fails while a lock from SafeArrayLock is still
    /// held.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int SafeArrayDestroy(tagSAFEARRAY* p0);

    /// <summary>
    /// Each lock raises the array's lock count and keeps its data pointer valid; it needs a
    /// matching SafeArrayUnlock before the array can be destroyed.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int SafeArrayLock(tagSAFEARRAY* p0);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe int SafeArrayUnlock(tagSAFEARRAY* p0);

    /// <summary>
    /// Must come after fopen and before any other operation on the stream; a buffer given in p1
    /// must stay valid until the stream is closed.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void setvbuf(_iobuf* p0, void* p1, int p2, uint p3);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void SortPointsCore(OdGePoint2d* p0, OdGePoint2d* p1, CConvexHull.PointSorterByDistanceToOrigin p2);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void SortPointsWithDepth(OdGePoint2d* p0, OdGePoint2d* p1, CConvexHull.PointSorterByDistanceToOrigin p2, int p3);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void SyncOdString(OdString* p0);

    /// <summary>
    /// Copies a null-terminated UTF-16 string into a new BSTR, returning null when the input is
    /// null or memory runs out; the result goes to SysFreeString.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocString(char* p0);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(int p0, int p1);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(int p0, uint p1);

    /// <summary>
    /// Copies p1 bytes from p0 unchanged and adds a terminator; with a null p0 the new string holds
    /// p1 bytes of unset contents.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe char* SysAllocStringByteLen(sbyte* p0, int p1);

    /// <summary>
    /// Frees a BSTR from the SysAlloc functions; null is accepted and ignored.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void SysFreeString(char* p0);

    [DllImport("oleaut32.dll")]
    internal static extern unsafe int SysStringByteLen(uint p0);

    /// <summary>
    /// Returns the length in bytes without the terminator, so a three-character BSTR gives 6, and
    /// returns 0 for null.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int SysStringByteLen(char* p0);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe bool TestPointsAgainstPlane(OdGePoint3d* p0, OdGePoint3d* p1, OdSi.Volume.PlaneImpl* p2, OdGeTol* p3);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe int TextClassDesc();

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void ThrowLengthError();

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TransformGeEntity(OdGeEntity3d* p0, OdGeMatrix3d* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void TransformPlane(OdSi.Volume.PlaneImpl* p0, OdGeMatrix3d* p1);

    [DllImport("DwgDMNative", CallingConvention = CallingConvention.Cdecl)]
    internal static extern unsafe void UnlockSingleLock(CSingleLock* p0);

    /// <summary>
    /// Releases what the variant holds, such as a BSTR or an interface reference, and leaves it
    /// empty.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void VariantClear(tagVARIANT* p0);

    /// <summary>
    /// Clears the destination p0 first, then copies p1 into it deeply, duplicating strings and
    /// adding interface references; it returns an HRESULT.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

    /// <summary>
    /// Marks the variant empty without freeing anything, so it suits only a variant that holds
    /// nothing yet; a filled one needs VariantClear.
    /// </summary>
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void VariantInit(tagVARIANT* p0);

    /// <summary>
    /// p0 is the code page, p1 the flags, p2 the UTF-16 source and p3 its length, where -1 means up
    /// to and including the terminator; with an output size of 0 in p5 it returns the number of
    /// bytes needed instead of converting.
    /// </summary>
    [DllImport("kernel32.dll")]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, int p4, int p5, int p6, int p7);
}
