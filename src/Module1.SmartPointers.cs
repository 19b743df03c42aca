/*
 * Gives the rest of the program raw-pointer access to native holder structures. Each holder's
 * first word stores an object pointer: the Get methods read it back with a cast, and the Assign
 * methods clear it and pass a new object to a per-type helper. Alongside these are tolerance
 * comparisons for doubles, small point and vector arithmetic, and destroy-then-maybe-free routines
 * whose flag bit 0 decides whether memory is released. One group treats OdGsPageParams as six
 * consecutive doubles (48 bytes) and constructs, copies, moves and fills arrays of them. Others
 * manage a locked SAFEARRAY through a holder, walk a growable array of 4-byte PathHolder slots,
 * and reach the reference-counted header 16 bytes before string and page-parameter data.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
	/// <summary>
	/// The MarshalAs attribute makes the bool cross to native callers as a single byte; the method
	/// has no inputs and no side effects.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReturnTrue()
	{
		return true;
	}

	/// <summary>
	/// Reads the holder's first pointer-sized word and reinterprets it as the point pointer;
	/// nothing is checked, so a holder whose word is null yields null.
	/// </summary>
	internal unsafe static OdGePoint2d* GetHandleTarget(afi* a)
	{
		return *(OdGePoint2d**)a;
	}

	/// <summary>
	/// Clears the holder's first int before handing the source's raw object to jbv, so jbv starts
	/// from a zeroed holder rather than leftover bytes. The source is read by its first word as an
	/// OdRxObject pointer, and the holder address is returned for chaining. Every Assign method in
	/// this file repeats this shape with its own helper.
	/// </summary>
	internal unsafe static ra* AssignRxObjectPtr(ra* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		jbv(a, *(OdRxObject**)pObject);
		return a;
	}

	/// <summary>
	/// Same steps as the overload above, but the object is read from an OdBaseObjectPtr; both
	/// source kinds are read by their first word.
	/// </summary>
	internal unsafe static ra* AssignBaseObjectPtr(ra* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		jbv(a, *(OdRxObject**)pObject);
		return a;
	}

	/// <summary>
	/// GetVertexX and GetVertexC below read the same word in the same way, so all three return the
	/// same pointer for one holder.
	/// </summary>
	internal unsafe static OdDb2dVertex* GetVertexA(ra* a)
	{
		return *(OdDb2dVertex**)a;
	}

	internal unsafe static rb* AssignRxObjectPtr(rb* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		jby(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static rb* AssignBaseObjectPtr(rb* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		jby(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDb2dPolyline* GetPolylineB(rb* a)
	{
		return *(OdDb2dPolyline**)a;
	}

	internal unsafe static OdDb2dVertex* GetVertexX(ra* a)
	{
		return *(OdDb2dVertex**)a;
	}

	internal unsafe static OdDb2dVertex* GetVertexC(ra* a)
	{
		return *(OdDb2dVertex**)a;
	}

	internal unsafe static qo* AssignRxObjectPtr(qo* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		jfp(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static qo* AssignBaseObjectPtr(qo* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		jfp(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDb2LineAngularDimension* GetLineAngularDimension(qo* a)
	{
		return *(OdDb2LineAngularDimension**)a;
	}

	internal unsafe static qp* AssignRxObjectPtr(qp* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		jjf(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static qp* AssignBaseObjectPtr(qp* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		jjf(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDb3PointAngularDimension* GetPointAngularDimension(qp* a)
	{
		return *(OdDb3PointAngularDimension**)a;
	}

	internal unsafe static qq* AssignRxObjectPtr(qq* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		jmv(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static qq* AssignBaseObjectPtr(qq* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		jmv(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbAlignedDimension* GetAlignedDimension(qq* a)
	{
		return *(OdDbAlignedDimension**)a;
	}

	internal unsafe static ObjectPointer* AssignBaseObjectPtr(ObjectPointer* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		ici(a, *(OdRxObject**)pObject);
		return a;
	}

	/// <summary>
	/// Returns the interface pointer stored in the holder's first word; no call is made on it here.
	/// </summary>
	internal unsafe static IPicture* GetPictureTarget(PictureHolder* a)
	{
		return *(IPicture**)a;
	}

	/// <summary>
	/// Compares addresses only. It is true when the holder stores exactly pT, including when both
	/// are null; two different pointer values compare unequal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPictureEqual(PictureHolder* a, IPicture* pT)
	{
		return *(IPicture**)a == pT;
	}

	/// <summary>
	/// Runs nss on the object first, then frees its memory only when bit 0 of b is set. With b
	/// even, the storage is left in place. The original pointer is returned in both cases, even
	/// after it has been freed.
	/// </summary>
	internal unsafe static void* DeleteDirect(DWGDirect* a, uint b)
	{
		nss(a);
		if ((b & 1U) != 0U)
		{
			delete(a);
		}
		return a;
	}

	/// <summary>
	/// Strictly greater than tol: with tol 0.001, the value 0.001 itself is not positive but 0.0011
	/// is.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OdPositive(double x, double tol)
	{
		return x > tol;
	}

	/// <summary>
	/// Mirror of OdPositive: x must lie below -tol, so -tol itself counts as not negative.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OdNegative(double x, double tol)
	{
		return x < -tol;
	}

	/// <summary>
	/// True when x lies in the closed band from -tol to tol. With tol 0.01, both -0.01 and 0.01 are
	/// zero but 0.02 is not. Both comparisons are false for NaN, so a NaN x also yields true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OdZero(double x, double tol)
	{
		return !(x > tol) && !(x < -tol);
	}

	/// <summary>
	/// Applies the OdZero band to x - y. With x 1.0, y 1.0005 and tol 0.001 the difference is
	/// -0.0005, inside the band, so true; with y 1.002 it is -0.002, so false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool OdEqual(double x, double y, double tol)
	{
		double difference = x - y;
		return !(difference > tol) && !(difference < -tol);
	}

	/// <summary>
	/// Divides each coordinate of a by scale by multiplying with a precomputed reciprocal: scale 4
	/// gives inverse 0.25, so (8, 2, -4) becomes (2, 0.5, -1). A zero scale gives an infinite
	/// reciprocal and infinite or NaN coordinates. Each component is read before the same component
	/// is written, so a and b may be the same point.
	/// </summary>
	internal unsafe static OdGePoint3d* ScalePoint(OdGePoint3d* a, OdGePoint3d* b, double scale)
	{
		double inverse = 1.0 / scale;
		double* source = (double*)a;
		double* result = (double*)b;
		result[0] = source[0] * inverse;
		result[1] = source[1] * inverse;
		result[2] = source[2] * inverse;
		return b;
	}

	/// <summary>
	/// Every Destroy method in this group casts its geometry to OdGeEntity3d and runs the same nkt
	/// cleanup; none of them frees the memory itself.
	/// </summary>
	internal unsafe static void DestroyLine(OdGeLine3d* a)
	{
		nkt((OdGeEntity3d*)a);
	}

	internal unsafe static void DestroyPlane(OdGePlane* a)
	{
		nkt((OdGeEntity3d*)a);
	}

	internal unsafe static void DestroyLinearEntity(OdGeLinearEnt3d* a)
	{
		nkt((OdGeEntity3d*)a);
	}

	internal unsafe static void DestroyPlanarEntity(OdGePlanarEnt* a)
	{
		nkt((OdGeEntity3d*)a);
	}

	internal unsafe static void DestroyCurve(OdGeCurve3d* a)
	{
		nkt((OdGeEntity3d*)a);
	}

	internal unsafe static void DestroyArc(OdGeCircArc3d* a)
	{
		nkt((OdGeEntity3d*)a);
	}

	internal unsafe static re* AssignRxObjectPtr(re* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		jqw(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static re* AssignBaseObjectPtr(re* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		jqw(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbArc* GetArc(re* a)
	{
		return *(OdDbArc**)a;
	}

	/// <summary>
	/// The equality test skips the three moves when both pointers name the same double; swapping it
	/// with itself would leave it unchanged anyway.
	/// </summary>
	internal unsafe static void SwapDoubles(double* _Left, double* _Right)
	{
		if (_Left != _Right)
		{
			double swap = *_Left;
			*_Left = *_Right;
			*_Right = swap;
		}
	}

	internal unsafe static qr* AssignRxObjectPtr(qr* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		jun(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static qr* AssignBaseObjectPtr(qr* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		jun(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbArcDimension* GetArcDimension(qr* a)
	{
		return *(OdDbArcDimension**)a;
	}

	internal unsafe static mr* AssignRxObjectPtr(mr* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		gao(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static ql* AssignRxObjectPtr(ql* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		gav(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static qm* AssignRxObjectPtr(qm* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		kbp(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static qm* AssignBaseObjectPtr(qm* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kbp(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbAttributeDefinition* GetAttributeDefinition(qm* a)
	{
		return *(OdDbAttributeDefinition**)a;
	}

	internal unsafe static OdDbEntity* GetEntity(ElementPointer* a)
	{
		return *(OdDbEntity**)a;
	}

	internal unsafe static oi* AssignRxObjectPtr(oi* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		kfr(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static oi* AssignBaseObjectPtr(oi* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kfr(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbLayout* GetLayout(oi* a)
	{
		return *(OdDbLayout**)a;
	}

	internal unsafe static mp* AssignRxObjectPtr(mp* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		gac(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static mq* AssignRxObjectPtr(mq* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		gak(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static ms* AssignRxObjectPtr(ms* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		gas(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static TableHandle* AssignRxObjectPtr(TableHandle* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		kfz(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static TableHandle* AssignBaseObjectPtr(TableHandle* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kfz(a, *(OdRxObject**)pObject);
		return a;
	}

	/// <summary>
	/// Identical to GetLayout: both read the oi holder's first word.
	/// </summary>
	internal unsafe static OdDbLayout* GetLayoutTarget(oi* a)
	{
		return *(OdDbLayout**)a;
	}

	/// <summary>
	/// GetSymbolTableRecordD and GetSymbolTableRecordE read the same word, so all three return the
	/// same pointer for one holder.
	/// </summary>
	internal unsafe static OdDbSymbolTableRecord* GetSymbolTableRecord(oo* a)
	{
		return *(OdDbSymbolTableRecord**)a;
	}

	internal unsafe static OdDbAttributeDefinition* GetAttributeDefinitionTarget(qm* a)
	{
		return *(OdDbAttributeDefinition**)a;
	}

	internal unsafe static OdDbTable* GetTable(TableHandle* a)
	{
		return *(OdDbTable**)a;
	}

	/// <summary>
	/// Same destroy-then-maybe-free pattern as DeleteDirect, with ial as the cleanup step and bit 0
	/// of b deciding the free.
	/// </summary>
	internal unsafe static void* DeleteImageGenerator(DWGImageGenerator* a, uint b)
	{
		ial(a);
		if ((b & 1U) != 0U)
		{
			delete(a);
		}
		return a;
	}

	internal unsafe static OdDbAttribute* GetAttribute2(ql* a)
	{
		return *(OdDbAttribute**)a;
	}

	/// <summary>
	/// Multiplies, whereas ScalePoint divides: scale 2 turns (1, -3, 0.5) into (2, -6, 1).
	/// </summary>
	internal unsafe static OdGeVector3d* ScaleVector(OdGeVector3d* a, OdGeVector3d* b, double scale)
	{
		double* source = (double*)a;
		double* result = (double*)b;
		result[0] = source[0] * scale;
		result[1] = source[1] * scale;
		result[2] = source[2] * scale;
		return b;
	}

	/// <summary>
	/// Writes point a minus vect into b component by component: (5, 5, 5) minus (1, 2, 3) gives (4,
	/// 3, 2). b may alias a or vect because each index is read before it is written.
	/// </summary>
	internal unsafe static OdGePoint3d* SubtractVector(OdGePoint3d* a, OdGePoint3d* b, OdGeVector3d* vect)
	{
		double* source = (double*)a;
		double* offset = (double*)vect;
		double* result = (double*)b;
		result[0] = source[0] - offset[0];
		result[1] = source[1] - offset[1];
		result[2] = source[2] - offset[2];
		return b;
	}

	internal unsafe static rd* AssignRxObjectPtr(rd* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		kjv(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static rd* AssignBaseObjectPtr(rd* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kjv(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbCircle* GetCircle(rd* a)
	{
		return *(OdDbCircle**)a;
	}

	/// <summary>
	/// Forwards to odrxAlloc; blocks obtained here go back through FreeMemory2, which forwards to
	/// the matching odrxFree.
	/// </summary>
	internal unsafe static void* AllocateMemory2(uint s)
	{
		return odrxAlloc(s);
	}

	internal unsafe static void FreeMemory2(void* p)
	{
		odrxFree(p);
	}

	internal unsafe static qs* AssignRxObjectPtr(qs* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		knn(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static qs* AssignBaseObjectPtr(qs* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		knn(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbDiametricDimension* GetDiametricDimension(qs* a)
	{
		return *(OdDbDiametricDimension**)a;
	}

	internal unsafe static OdDbDictionaryIterator* GetDictionaryIterator(nw* a)
	{
		return *(OdDbDictionaryIterator**)a;
	}

	internal unsafe static nx* AssignBaseObjectPtr(nx* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		knv(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbDictionary* GetDictionary(nx* a)
	{
		return *(OdDbDictionary**)a;
	}

	/// <summary>
	/// The slot range is held at word offsets 3 and 4 of the object (start and end), and each slot
	/// is 4 bytes. The byte distance shifted right by 2 is therefore the element count: a 12-byte
	/// span holds 3 slots, and positions 0 to 2 pass the check. An out-of-range position goes to
	/// _invalid_parameter_noinfo. The address returned is start plus _Pos times 4.
	/// </summary>
	internal unsafe static PathHolder* GetElementAt(std.uj* a, uint _Pos)
	{
		PathHolder** fields = (PathHolder**)a;
		if (_Pos >= (uint)(((byte*)fields[4] - (byte*)fields[3]) >> 2))
		{
			_invalid_parameter_noinfo();
		}
		return (PathHolder*)((byte*)fields[3] + _Pos * 4U);
	}

	/// <summary>
	/// Stores the value in the handle's first 8 bytes. The cast to long keeps the bit pattern, so
	/// values above long.MaxValue are stored bit for bit.
	/// </summary>
	internal unsafe static OdDbHandle* SetHandleValue(OdDbHandle* a, ulong value)
	{
		*(long*)a = (long)value;
		return a;
	}

	/// <summary>
	/// Writes the default layout shared with ConstructPageParams: width 210, height 297 and zero
	/// for all four margins. The slots are in the order the getters below read them.
	/// </summary>
	internal unsafe static OdGsPageParams* InitPageParams(OdGsPageParams* a)
	{
		double* values = (double*)a;
		values[0] = 210.0;
		values[1] = 297.0;
		values[2] = 0.0;
		values[3] = 0.0;
		values[4] = 0.0;
		values[5] = 0.0;
		return a;
	}

	/// <summary>
	/// Has no body, so calling it leaves the six stored doubles and their memory as they are.
	/// </summary>
	internal unsafe static void ReleasePageParams(OdGsPageParams* a)
	{
	}

	/// <summary>
	/// CopyPageParams and CopyFromPageParams perform the same six-double copy from the second
	/// argument into a and return a.
	/// </summary>
	internal unsafe static OdGsPageParams* CopyPageParams(OdGsPageParams* a, OdGsPageParams* data)
	{
		double* target = (double*)a;
		double* source = (double*)data;
		target[0] = source[0];
		target[1] = source[1];
		target[2] = source[2];
		target[3] = source[3];
		target[4] = source[4];
		target[5] = source[5];
		return a;
	}

	internal unsafe static OdGsPageParams* CopyFromPageParams(OdGsPageParams* a, OdGsPageParams* from)
	{
		double* target = (double*)a;
		double* source = (double*)from;
		target[0] = source[0];
		target[1] = source[1];
		target[2] = source[2];
		target[3] = source[3];
		target[4] = source[4];
		target[5] = source[5];
		return a;
	}

	/// <summary>
	/// Each getter reads one fixed slot of the six-double layout; the slot order is width, height,
	/// left, right, top and bottom margin.
	/// </summary>
	internal unsafe static double GetWidth(OdGsPageParams* a)
	{
		return ((double*)a)[0];
	}

	internal unsafe static double GetHeight(OdGsPageParams* a)
	{
		return ((double*)a)[1];
	}

	internal unsafe static double GetLeftMargin(OdGsPageParams* a)
	{
		return ((double*)a)[2];
	}

	internal unsafe static double GetRightMargin(OdGsPageParams* a)
	{
		return ((double*)a)[3];
	}

	internal unsafe static double GetTopMargin(OdGsPageParams* a)
	{
		return ((double*)a)[4];
	}

	internal unsafe static double GetBottomMargin(OdGsPageParams* a)
	{
		return ((double*)a)[5];
	}

	/// <summary>
	/// Zeroes only the first three 64-bit words of the status; any fields after them are left as
	/// they were.
	/// </summary>
	internal unsafe static CFileStatus* InitFileStatus(CFileStatus* a)
	{
		long* times = (long*)a;
		times[0] = 0L;
		times[1] = 0L;
		times[2] = 0L;
		return a;
	}

	/// <summary>
	/// Unlocks the array before destroying it, matching the lock that CreateSafeArray takes. The
	/// holder is cleared only when both steps report a non-negative status, so after a failure the
	/// pointer stays in the holder. No status is passed back; DestroySafeArray runs the same steps
	/// and returns it.
	/// </summary>
	internal unsafe static void ReleaseSafeArray(ATL.es* a)
	{
		tagSAFEARRAY* ptr = *(tagSAFEARRAY**)a;
		if (ptr != null && SafeArrayUnlock(ptr) >= 0 && SafeArrayDestroy(*(tagSAFEARRAY**)a) >= 0)
		{
			*(tagSAFEARRAY**)a = null;
		}
	}

	internal unsafe static tagSAFEARRAY* GetSafeArray(ATL.es* a)
	{
		return *(tagSAFEARRAY**)a;
	}

	internal unsafe static ny* AssignBaseObjectPtr(ny* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kxt(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbDictionaryVar* GetDictionaryVar(ny* a)
	{
		return *(OdDbDictionaryVar**)a;
	}

	internal unsafe static oc* AssignBaseObjectPtr(oc* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kxv(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbProxyObject* GetProxyObject(oc* a)
	{
		return *(OdDbProxyObject**)a;
	}

	internal unsafe static oh* AssignBaseObjectPtr(oh* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kxx(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbPlotSettings* GetPlotSettings(oh* a)
	{
		return *(OdDbPlotSettings**)a;
	}

	internal unsafe static oj* AssignBaseObjectPtr(oj* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		fzs(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static om* AssignBaseObjectPtr(om* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kyb(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbSymbolTableRecord* GetSymbolTableRecordD(oo* a)
	{
		return *(OdDbSymbolTableRecord**)a;
	}

	internal unsafe static OdDbSymbolTableRecord* GetSymbolTableRecordE(oo* a)
	{
		return *(OdDbSymbolTableRecord**)a;
	}

	internal unsafe static oq* AssignBaseObjectPtr(oq* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kyf(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static LayerRecordHandle* AssignRxObjectPtr(LayerRecordHandle* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		gwi(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static ot* AssignBaseObjectPtr(ot* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kyj(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static TextStyleHandle* AssignRxObjectPtr(TextStyleHandle* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		kym(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static TextStyleHandle* AssignBaseObjectPtr(TextStyleHandle* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kym(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static ow* AssignBaseObjectPtr(ow* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kyp(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static LinetypeRecordHandle* AssignRxObjectPtr(LinetypeRecordHandle* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		gwk(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static oy* AssignBaseObjectPtr(oy* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kyt(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static oz* AssignRxObjectPtr(oz* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		kyw(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static oz* AssignBaseObjectPtr(oz* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kyw(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static ph* AssignBaseObjectPtr(ph* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kyy(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbMlineStyle* GetMlineStyle(ph* a)
	{
		return *(OdDbMlineStyle**)a;
	}

	internal unsafe static pn* AssignBaseObjectPtr(pn* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kza(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbMaterial* GetMaterial(pn* a)
	{
		return *(OdDbMaterial**)a;
	}

	internal unsafe static pr* AssignBaseObjectPtr(pr* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kzc(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbTableStyle* GetTableStyle(pr* a)
	{
		return *(OdDbTableStyle**)a;
	}

	internal unsafe static qc* AssignRxObjectPtr(qc* a, OdRxObjectPtr* pObject)
	{
		*(int*)a = 0;
		kze(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static qc* AssignBaseObjectPtr(qc* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kze(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbGroup* GetGroup(qc* a)
	{
		return *(OdDbGroup**)a;
	}

	internal unsafe static qf* AssignBaseObjectPtr(qf* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kzg(a, *(OdRxObject**)pObject);
		return a;
	}

	internal unsafe static OdDbRasterImageDef* GetRasterImageDef(qf* a)
	{
		return *(OdDbRasterImageDef**)a;
	}

	internal unsafe static DbSummaryInfo* AssignBaseObjectPtr(DbSummaryInfo* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		kzj(a, *(OdRxObject**)pObject);
		return a;
	}

	/// <summary>
	/// Steps back from the string's data pointer to its 16-byte header through GetStringBuffer and
	/// hands that header to kzs.
	/// </summary>
	internal unsafe static void ReleaseStringBuffer(afv* a)
	{
		kzs(GetStringBuffer(a));
	}

	/// <summary>
	/// Copies the elements of _Right into a, keeping a's storage when it is large enough. Slots are
	/// 4-byte PathHolder entries whose start, end and capacity-end pointers sit at word offsets 3,
	/// 4 and 5. Self-assignment returns at once, so no element is destroyed before it is read.
	/// </summary>
	internal unsafe static std.uj* AssignVector(std.uj* a, std.uj* _Right)
	{
		if (a != _Right)
		{
			PathHolder** left = (PathHolder**)a;
			PathHolder** right = (PathHolder**)_Right;
			PathHolder* rightFirst = right[3];
			PathHolder* rightLast = right[4];
			// Element count of the source is the byte span shifted right by 2; for example, a
			// 20-byte span is 5 elements.
			uint count = (uint)(((byte*)rightLast - (byte*)rightFirst) >> 2);
			// An empty source empties the destination through fyz instead of copying anything.
			if (count == 0U)
			{
				fyz(a);
			}
			else
			{
				PathHolder* first = left[3];
				PathHolder* last = left[4];
				uint size = (uint)(((byte*)last - (byte*)first) >> 2);
				// First case: the destination already holds at least count elements, so the source
				// is copied over its front and the surplus is handled afterwards.
				if (count <= size)
				{
					// CopyRangeToDest returns the end of the written range, and every slot from
					// there to the old end is passed to nki before the end pointer moves back.
					// With size 5 and count 3, nki runs on slots 3 and 4.
					PathHolder* copiedEnd = CopyRangeToDest(rightFirst, rightLast, first);
					PathHolder* oldLast = left[4];
					PathHolder* item = copiedEnd;
					if (item != oldLast)
					{
						do
						{
							nki(item);
							item = (PathHolder*)((byte*)item + 4);
						}
						while (item != oldLast);
					}
					// The new end is start plus count slots; the count is recomputed from _Right
					// in bytes, shifted down and multiplied by 4 again.
					left[4] = (PathHolder*)((byte*)left[3] + (((byte*)right[4] - (byte*)right[3]) >> 2) * 4);
				}
				else
				{
					// Capacity comes from the capacity-end pointer at offset 5. A null start means
					// no storage at all and is treated as capacity 0.
					uint capacity;
					if (first == null)
					{
						capacity = 0U;
					}
					else
					{
						capacity = (uint)(((byte*)left[5] - (byte*)first) >> 2);
					}
					// Second case: more elements than the destination holds, but within its
					// capacity. The first size source elements overwrite existing slots, and lav
					// adds the rest after the old end and returns the new end. With size 2,
					// capacity 4 and count 3, two slots are overwritten and one is appended.
					if (count <= capacity)
					{
						PathHolder* sourceFirst = right[3];
						PathHolder* middle = (PathHolder*)((byte*)sourceFirst + size * 4U);
						CopyRangeToDest(sourceFirst, middle, first);
						left[4] = lav(a, middle, right[4], left[4]);
					}
					else
					{
						// Third case: capacity is too small. Every existing slot goes through nki
						// and the storage is deleted before a fresh block is sized for the source
						// count.
						if (first != null)
						{
							PathHolder* item = first;
							if (item != last)
							{
								do
								{
									nki(item);
									item = (PathHolder*)((byte*)item + 4);
								}
								while (item != last);
							}
							delete(left[3]);
						}
						uint newCount = (uint)(((byte*)right[4] - (byte*)right[3]) >> 2);
						// Only when AllocateVector reports success does lav copy the whole source
						// into the new storage and set the end pointer; when it returns false, no
						// elements are copied.
						if (AllocateVector((std.ExtentsSet*)a, newCount))
						{
							left[4] = lav(a, right[3], right[4], left[3]);
						}
					}
				}
			}
		}
		return a;
	}

	/// <summary>
	/// Returns one negative status when the holder already owns an array, and a different one when
	/// pBound is null or uDims is 0; in both cases the holder is left untouched.
	/// </summary>
	internal unsafe static int CreateSafeArray(ATL.es* a, tagSAFEARRAYBOUND* pBound, uint uDims)
	{
		int hr;
		if (*(tagSAFEARRAY**)a != null)
		{
			hr = -2147467259;
		}
		else if (pBound != null && uDims != 0U)
		{
			// The result is stored before it is checked, so a failed create leaves null in the
			// holder and returns a third negative status. On success the array is locked at once
			// and the lock's status is returned, which is why DestroySafeArray and
			// ReleaseSafeArray unlock before destroying.
			tagSAFEARRAY* ptr = SafeArrayCreate(8, uDims, pBound);
			*(tagSAFEARRAY**)a = ptr;
			if (ptr == null)
			{
				hr = -2147024882;
			}
			else
			{
				hr = SafeArrayLock(ptr);
			}
		}
		else
		{
			hr = -2147024809;
		}
		return hr;
	}

	/// <summary>
	/// An empty holder returns 0. Otherwise the status of the first failing step is returned; if
	/// unlock fails, destroy is not attempted. The holder is cleared only after both steps succeed.
	/// </summary>
	internal unsafe static int DestroySafeArray(ATL.es* a)
	{
		int hr = 0;
		tagSAFEARRAY* ptr = *(tagSAFEARRAY**)a;
		if (ptr != null)
		{
			hr = SafeArrayUnlock(ptr);
			if (hr >= 0)
			{
				hr = SafeArrayDestroy(*(tagSAFEARRAY**)a);
				if (hr >= 0)
				{
					*(tagSAFEARRAY**)a = null;
				}
			}
		}
		return hr;
	}

	internal unsafe static OdDbDictionary* GetDictionaryS(nx* a)
	{
		return *(OdDbDictionary**)a;
	}

	/// <summary>
	/// This and the table getters below reinterpret their holder's first word as the table pointer,
	/// with no null or type check.
	/// </summary>
	internal unsafe static OdDbSymbolTable* GetSymbolTable2(oj* a)
	{
		return *(OdDbSymbolTable**)a;
	}

	internal unsafe static OdDbBlockTable* GetBlockTable(om* a)
	{
		return *(OdDbBlockTable**)a;
	}

	internal unsafe static OdDbLayerTable* GetLayerTable(oq* a)
	{
		return *(OdDbLayerTable**)a;
	}

	internal unsafe static OdDbTextStyleTable* GetTextStyleTable(ot* a)
	{
		return *(OdDbTextStyleTable**)a;
	}

	internal unsafe static OdDbLinetypeTable* GetLinetypeTable(ow* a)
	{
		return *(OdDbLinetypeTable**)a;
	}

	internal unsafe static OdDbDimStyleTable* GetDimStyleTable(oy* a)
	{
		return *(OdDbDimStyleTable**)a;
	}

	internal unsafe static OdDbDatabaseSummaryInfo* GetSummaryInfo(DbSummaryInfo* a)
	{
		return *(OdDbDatabaseSummaryInfo**)a;
	}

	/// <summary>
	/// The stored data pointer sits 16 bytes past the start of its buffer header, so subtracting 16
	/// yields the header. GetStringData adds 16 back, making the two inverses of each other;
	/// GetPageParamsBuffer and GetPageParamsData use the same offset.
	/// </summary>
	internal unsafe static afv.Buffer* GetStringBuffer(afv* a)
	{
		return (afv.Buffer*)(*(byte**)a - 16);
	}

	internal unsafe static afw.Buffer* GetPageParamsBuffer(afw* a)
	{
		return (afw.Buffer*)(*(byte**)a - 16);
	}

	internal unsafe static OdString* GetStringData(afv.Buffer* a)
	{
		return (OdString*)((byte*)a + 16);
	}

	/// <summary>
	/// Treats the header start as an OdRefCounter and passes it to njt; both release methods here
	/// rely on the counter sitting at offset 0 of the header.
	/// </summary>
	internal unsafe static void ReleaseStringBufferData(afv.Buffer* a)
	{
		njt((OdRefCounter*)a);
	}

	internal unsafe static OdGsPageParams* GetPageParamsData(afw.Buffer* a)
	{
		return (OdGsPageParams*)((byte*)a + 16);
	}

	internal unsafe static void ReleasePageParamsBufferData(afw.Buffer* a)
	{
		njt((OdRefCounter*)a);
	}

	/// <summary>
	/// Forwards the holder's array to SafeArrayLock and returns its status unchanged. SafeArrayLock
	/// raises the array's lock count, so each call needs a matching UnlockSafeArray before the
	/// array can be destroyed.
	/// </summary>
	internal unsafe static int LockSafeArray(ATL.es* a)
	{
		return SafeArrayLock(*(tagSAFEARRAY**)a);
	}

	internal unsafe static int UnlockSafeArray(ATL.es* a)
	{
		return SafeArrayUnlock(*(tagSAFEARRAY**)a);
	}

	/// <summary>
	/// Walks backwards from one past the last 4-byte OdString and runs nlh on each, so strings are
	/// torn down in reverse memory order; numObjects 0 does nothing. Strings at offsets 0, 4 and 8
	/// are destroyed at 8, then 4, then 0.
	/// </summary>
	internal unsafe static void DestroyStrings(OdString* objects, uint numObjects)
	{
		if (numObjects != 0U)
		{
			OdString* ptr = (OdString*)((byte*)objects + numObjects * 4U);
			do
			{
				numObjects -= 1U;
				ptr = (OdString*)((byte*)ptr - 4);
				nlh(ptr);
			}
			while (numObjects != 0U);
		}
	}

	/// <summary>
	/// Copies numObjects 48-byte records from pSource to pDestination even when the ranges overlap.
	/// When the destination starts inside the source range, a front-to-back copy would overwrite
	/// records not yet read, so the loop runs backwards from the end. Every other placement uses
	/// the forward CopyPageParamsRange. With 3 records and pDestination one record past pSource,
	/// record 2 is copied first, then 1, then 0.
	/// </summary>
	internal unsafe static void MoveRangePageParams(OdGsPageParams* pDestination, OdGsPageParams* pSource, uint numObjects)
	{
		OdGsPageParams* ptr = (OdGsPageParams*)((byte*)pSource + numObjects * 48U);
		if (pDestination > pSource && pDestination < ptr)
		{
			double* source = (double*)ptr;
			double* destination = (double*)((byte*)pDestination + numObjects * 48U);
			while (numObjects != 0U)
			{
				numObjects -= 1U;
				source -= 6;
				destination -= 6;
				destination[0] = source[0];
				destination[1] = source[1];
				destination[2] = source[2];
				destination[3] = source[3];
				destination[4] = source[4];
				destination[5] = source[5];
			}
		}
		else
		{
			CopyPageParamsRange(pDestination, pSource, numObjects);
		}
	}

	/// <summary>
	/// flag becomes true on both normal paths, so the delete in the finally block runs only if an
	/// exception escapes while the defaults are written. A null pObject writes nothing. The
	/// defaults match InitPageParams.
	/// </summary>
	internal unsafe static void ConstructPageParams(OdGsPageParams* pObject)
	{
		OdGsPageParams* ptr = pObject;
		bool flag = false;
		try
		{
			if (pObject == null)
			{
				flag = true;
			}
			else
			{
				double* values = (double*)pObject;
				values[0] = 210.0;
				values[1] = 297.0;
				values[2] = 0.0;
				values[3] = 0.0;
				values[4] = 0.0;
				values[5] = 0.0;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, pObject);
			}
		}
	}

	/// <summary>
	/// Has no body: destroying a range leaves the memory as it was, and numObjects is not read.
	/// </summary>
	internal unsafe static void DestroyPageParamsRange(OdGsPageParams* objects, uint numObjects)
	{
	}

	internal unsafe static void DestroyString(OdString* pObject)
	{
		nlh(pObject);
	}

	/// <summary>
	/// Reads the reference count from the 16-byte header before the data through njs. Any count
	/// above 1 means another holder also references this buffer; a count of 1 or 0 gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSharedBuffer(afw* a)
	{
		return njs((OdRefCounter*)GetPageParamsBuffer(a)) > 1;
	}

	/// <summary>
	/// Forward copy in 48-byte steps. When the destination starts after the source inside an
	/// overlapping range, this order would read records it has already overwritten, which is why
	/// MoveRangePageParams takes its backward path there. numObjects 0 copies nothing.
	/// </summary>
	internal unsafe static void CopyPageParamsRange(OdGsPageParams* pDestination, OdGsPageParams* pSource, uint numObjects)
	{
		if (numObjects != 0U)
		{
			do
			{
				numObjects -= 1U;
				double* destination = (double*)pDestination;
				double* source = (double*)pSource;
				destination[0] = source[0];
				destination[1] = source[1];
				destination[2] = source[2];
				destination[3] = source[3];
				destination[4] = source[4];
				destination[5] = source[5];
				pDestination = (OdGsPageParams*)((byte*)pDestination + 48);
				pSource = (OdGsPageParams*)((byte*)pSource + 48);
			}
			while (numObjects != 0U);
		}
	}

	/// <summary>
	/// Copy-constructs value into each of numObjects slots, starting from the last slot and moving
	/// toward pDestination; every slot ends up equal to value.
	/// </summary>
	internal unsafe static void FillPageParamsRange(OdGsPageParams* pDestination, uint numObjects, OdGsPageParams* value)
	{
		if (numObjects != 0U)
		{
			OdGsPageParams* ptr = (OdGsPageParams*)((byte*)pDestination + numObjects * 48U);
			do
			{
				numObjects -= 1U;
				ptr = (OdGsPageParams*)((byte*)ptr - 48);
				ConstructPageParamsCopy(ptr, value);
			}
			while (numObjects != 0U);
		}
	}

	/// <summary>
	/// Has no body; DeletePageParams likewise runs no cleanup before its optional free.
	/// </summary>
	internal unsafe static void DestroyPageParams(OdGsPageParams* pObject)
	{
	}

	/// <summary>
	/// Runs nlh on the string, then frees it only when bit 0 of b is set, returning a either way.
	/// </summary>
	internal unsafe static void* DeleteString(OdString* a, uint b)
	{
		nlh(a);
		if ((b & 1U) != 0U)
		{
			delete(a);
		}
		return a;
	}

	/// <summary>
	/// Only bit 0 of b matters: when set it frees a, when clear it leaves a alone; no field is
	/// touched in either case.
	/// </summary>
	internal unsafe static void* DeletePageParams(OdGsPageParams* a, uint b)
	{
		if ((b & 1U) != 0U)
		{
			delete(a);
		}
		return a;
	}

	/// <summary>
	/// Same guarded pattern as ConstructPageParams, but copies the six doubles from value. A null
	/// pObject copies nothing, and value is then not read.
	/// </summary>
	internal unsafe static void ConstructPageParamsCopy(OdGsPageParams* pObject, OdGsPageParams* value)
	{
		OdGsPageParams* ptr = pObject;
		bool flag = false;
		try
		{
			if (pObject == null)
			{
				flag = true;
			}
			else
			{
				double* target = (double*)pObject;
				double* source = (double*)value;
				target[0] = source[0];
				target[1] = source[1];
				target[2] = source[2];
				target[3] = source[3];
				target[4] = source[4];
				target[5] = source[5];
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, pObject);
			}
		}
	}

	/// <summary>
	/// Copy-constructs records front to back in 48-byte steps through ConstructPageParamsCopy;
	/// numObjects 0 does nothing.
	/// </summary>
	internal unsafe static void CopyConstructPageParamsRange(OdGsPageParams* pDestination, OdGsPageParams* pSource, uint numObjects)
	{
		if (numObjects != 0U)
		{
			do
			{
				numObjects -= 1U;
				ConstructPageParamsCopy(pDestination, pSource);
				pDestination = (OdGsPageParams*)((byte*)pDestination + 48);
				pSource = (OdGsPageParams*)((byte*)pSource + 48);
			}
			while (numObjects != 0U);
		}
	}

	/// <summary>
	/// Counterpart of ReturnTrue, also returned to native callers as a single-byte bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReturnFalse()
	{
		return false;
	}
}
