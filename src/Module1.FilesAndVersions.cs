/*
 * Collects the low-level helpers of Module1: release and reference-count wrappers over OdRx
 * objects, C runtime file wrappers for writing, a block-caching reader, memory wrappers,
 * wide-to-ANSI conversion, DWG version and save-type mappings, COM VARIANT and BSTR assignment,
 * and raw-offset accessors for container, iterator and tree-node layouts. The reader works in
 * order: odior_fopen builds a record with several block buffers and loads the first block,
 * odior_fseek repositions inside that block or moves to another one, and odior_filbuf fills the
 * current block from a cached buffer or by reading from the descriptor. Buffer reuse is ordered by
 * the one odiolru counter, which every reader record stamps from. odior_fclose releases the
 * buffers, the descriptor and the record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DwgDocumentMgr;
using OdDb;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRefCountAboveOne(ObjectHeader* a)
	{
		// The header's first word is read as an address, and the counter lies 16 bytes before it.
		// The object counts as shared when njs reports more than one reference for that counter.
		return njs((OdRefCounter*)(*(int*)a - 16)) > 1;
	}

	/// <summary>
	/// Neither argument is read or written.
	/// </summary>
	internal unsafe static void ResetCounter(uint* a, uint b)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AlwaysTrue()
	{
		return true;
	}

	internal unsafe static DGError* ClearError(DGError* a)
	{
		// The error object is given OdResult.eOk through nlg, and the same pointer is returned to
		// the caller.
		nlg((OdError*)a, OdResult.eOk);
		return a;
	}

	internal unsafe static void ReleaseError(DGError* a)
	{
		nlf((OdError*)a);
	}

	/// <summary>
	/// Each of these release wrappers casts its argument to a base type and hands it on: most go to
	/// nnx, and the host services variant goes to iev.
	/// </summary>
	internal unsafe static void ReleaseSystemServices(ExSystemServices* a)
	{
		nnx((OdRxObject*)a);
	}

	internal unsafe static void ReleaseRxServices(OdRxSystemServices* a)
	{
		nnx((OdRxObject*)a);
	}

	internal unsafe static void ReleaseHostServices2(OdDbHostAppServices2* a)
	{
		iev((OdDbHostAppServices*)a);
	}

	internal unsafe static void ReleaseBaseHostServices(OdDbBaseHostAppServices* a)
	{
		nnx((OdRxObject*)a);
	}

	internal unsafe static ObjectPtrBox* AssignObjectPtr(ObjectPtrBox* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		// The box is zeroed before ifj runs, so ifj receives an empty box along with the pointer
		// value stored in pObject.
		ifj(a, *(int*)pObject);
		return a;
	}

	internal unsafe static void* AllocateMemory(uint s)
	{
		return odrxAlloc(s);
	}

	internal unsafe static void FreeMemory(void* p)
	{
		odrxFree(p);
	}

	/// <summary>
	/// Only the raw pointer goes into the holder's first word. The mode argument is not read, and
	/// no reference-count call is made.
	/// </summary>
	internal unsafe static StreamBufHolder* InitStreamBufHolder(StreamBufHolder* a, OdIStreamBuf* pObject, OdRxObjMod m)
	{
		*(int*)a = (int)pObject;
		return a;
	}

	internal unsafe static OdIStreamBuf* GetStreamBuf(StreamBufHolder* a)
	{
		return (OdIStreamBuf*)*(int*)a;
	}

	internal unsafe static void ReleaseRefObject(RefCountedObject* a)
	{
		nnx((OdRxObject*)a);
	}

	internal unsafe static void ReleaseStreamBase(OdStreamBuf* a)
	{
		nnx((OdRxObject*)a);
	}

	internal unsafe static void BindStream(OdIStreamBuf* a, IStream* stream)
	{
		// The stream holder is embedded 8 bytes into the buffer object, and the stream is attached
		// there by igj.
		igj((ATL.StreamHolder*)((IntPtr)a + 8), stream);
	}

	internal unsafe static void AddRefObject(RefCountedObject* a)
	{
		// The reference counter sits 4 bytes into the object, and GetRefCount below reads the same
		// field.
		njt((OdRefCounter*)((IntPtr)a + 4));
	}

	internal unsafe static int GetRefCount(RefCountedObject* a)
	{
		return njs((OdRefCounter*)((IntPtr)a + 4));
	}

	/// <summary>
	/// Zeroing the first word leaves the holder with no stream. The nNull argument is never read.
	/// </summary>
	internal unsafe static ATL.StreamHolder* InitEmptyStreamHolder(ATL.StreamHolder* a, int nNull)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static ATL.StreamSlot* InitEmptyStreamSlot(ATL.StreamSlot* a, int nNull)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static IStream* GetStreamPointer(ATL.StreamSlot* a)
	{
		return (IStream*)*(int*)a;
	}

	/// <summary>
	/// Only the stored address is compared with pT, so no COM identity check takes place.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotSamePointer(ATL.StreamSlot* a, IStream* pT)
	{
		return *(int*)a != (int)pT;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSamePointer(ATL.StreamSlot* a, IStream* pT)
	{
		return *(int*)a == (int)pT;
	}

	internal unsafe static double od_atof(sbyte* @string)
	{
		return atof(@string);
	}

	internal unsafe static int odiow_fclose(void* f)
	{
		return fclose((_iobuf*)f);
	}

	internal unsafe static void* odiow_fopen(void* path, sbyte* accessmodes)
	{
		_iobuf* ptr = fopen((sbyte*)path, accessmodes);
		// A failed fopen returns null before any buffering call, so setvbuf never receives a null
		// stream.
		if (ptr == null)
		{
			return null;
		}
		// Mode 0 is full buffering in the Microsoft C runtime, and the null buffer argument makes
		// the runtime allocate the 8192 bytes itself.
		setvbuf(ptr, null, 0, 8192u);
		return ptr;
	}

	internal unsafe static int odiow_fputs(sbyte* str, void* f)
	{
		return fputs(str, (_iobuf*)f);
	}

	internal unsafe static int odiow_fread(void* buf, uint size, uint num, void* f)
	{
		return (int)fread(buf, size, num, (_iobuf*)f);
	}

	internal unsafe static int odiow_fseek(void* f, int offset, int whence)
	{
		return fseek((_iobuf*)f, offset, whence);
	}

	internal unsafe static int odiow_ftell(void* f)
	{
		return ftell((_iobuf*)f);
	}

	internal unsafe static int odiow_fwrite(void* b, int size, int count, void* f)
	{
		return (int)fwrite(b, (uint)size, (uint)count, (_iobuf*)f);
	}

	internal unsafe static int odior_ftell(void* f2)
	{
		// The absolute position is the read pointer minus the block base plus the block's start
		// offset. For example, a block starting at 8192 with the pointer 16 bytes past the base
		// gives 8208.
		return *(int*)((IntPtr)f2 + 20) - *(int*)((IntPtr)f2 + 24) + *(int*)((IntPtr)f2 + 4);
	}

	internal unsafe static short odior_feof(void* f)
	{
		// Returns the EOF flag at offset 28, which odior_filbuf sets when a block load yields zero
		// bytes.
		return *(short*)((IntPtr)f + 28);
	}

	internal unsafe static int odior_fseek(void* f2, int offset, int whence)
	{
		// With whence 1 the offset is relative, so it is first turned into an absolute position
		// with the same arithmetic as odior_ftell.
		if (whence == 1)
		{
			offset = *(int*)((IntPtr)f2 + 20) - *(int*)((IntPtr)f2 + 24) + *(int*)((IntPtr)f2 + 4) + offset;
		}
		*(short*)((IntPtr)f2 + 28) = 0;
		int blockStart = *(int*)((IntPtr)f2 + 4);
		// A target outside the loaded range of block start plus block size moves the block start
		// to the masked offset, and the block is then refilled. Inside the range no read takes
		// place.
		if (offset < blockStart || offset >= *(ushort*)((IntPtr)f2 + 16) + blockStart)
		{
			*(int*)((IntPtr)f2 + 4) = odiopositionmask & offset;
			odior_filbuf((ODIO_FILESTRU*)f2);
		}
		// For example, with a block at 4096 of size 4096, seeking to 5000 gives inBlock 904, a
		// read pointer of base plus 904, and 3192 bytes remaining.
		ushort inBlock = (ushort)(offset - *(int*)((IntPtr)f2 + 4));
		*(int*)((IntPtr)f2 + 20) = inBlock + *(int*)((IntPtr)f2 + 24);
		*(int*)((IntPtr)f2 + 12) = *(ushort*)((IntPtr)f2 + 16) - inBlock;
		return 0;
	}

	/// <summary>
	/// Allocates a 288-byte control record and opens the path with flag 32768, which is binary mode
	/// in the C runtime. The return is null if either step, or a block buffer allocation, fails.
	/// </summary>
	internal unsafe static void* odior_fopen(void* path)
	{
		ODIO_FILESTRU* f = (ODIO_FILESTRU*)malloc(288u);
		if (f == null)
		{
			return null;
		}
		// A failed _open returns -1, and only the record needs freeing at that point because no
		// block buffers exist yet.
		int value = _open((sbyte*)path, 32768, 0);
		*(int*)((IntPtr)f + 8) = value;
		if (value == -1)
		{
			free(f);
			return null;
		}
		*(int*)((IntPtr)f + 12) = 0;
		*(short*)((IntPtr)f + 16) = 0;
		*(short*)((IntPtr)f + 28) = 0;
		*(int*)((IntPtr)f + 4) = 0;
		*(int*)((IntPtr)f + 24) = 0;
		*(int*)((IntPtr)f + 20) = 0;
		*(short*)((IntPtr)f + 30) = -1;
		*(int*)f = 0;
		// All buffer pointers are zeroed before any allocation. If a later malloc fails,
		// odior_fclose then frees only the buffers that were actually obtained.
		int i = 0;
		if (0 < odioreadbufs)
		{
			do
			{
				*(int*)((IntPtr)f + (i + 2) * 16) = 0;
				i = (short)(i + 1);
			}
			while (i < odioreadbufs);
		}
		i = 0;
		if (0 < odioreadbufs)
		{
			do
			{
				void* buffer = malloc((uint)odioblocksize);
				*(int*)((IntPtr)f + (i + 2) * 16) = (int)buffer;
				// When an allocation fails the record is closed and freed, and the open fails.
				if (buffer == null)
				{
					odior_fclose(f);
					return null;
				}
				// The slot is marked free, with block start -1, size 0 and LRU stamp -1, so
				// odior_filbuf treats it as unused.
				ODIO_FILESTRU* slot = (ODIO_FILESTRU*)((IntPtr)f + i * 16);
				*(short*)((IntPtr)slot + 40) = 0;
				*(int*)((IntPtr)slot + 44) = -1;
				*(int*)((IntPtr)slot + 36) = -1;
				i = (short)(i + 1);
			}
			while (i < odioreadbufs);
		}
		*(short*)((IntPtr)f + 28) = 0;
		// This repeats the odior_fseek(f, 0, 0) logic inline. It always loads the first block,
		// which sets the EOF flag for an empty file.
		int blockStart = *(int*)((IntPtr)f + 4);
		if (0 < blockStart || 0 >= *(ushort*)((IntPtr)f + 16) + blockStart)
		{
			*(int*)((IntPtr)f + 4) = 0;
			odior_filbuf(f);
		}
		// After the first load the block start is 0, so inBlock is 0 and the read pointer lands on
		// the block base.
		ushort inBlock = (ushort)(-*(int*)((IntPtr)f + 4));
		*(int*)((IntPtr)f + 20) = inBlock + *(int*)((IntPtr)f + 24);
		*(int*)((IntPtr)f + 12) = *(ushort*)((IntPtr)f + 16) - inBlock;
		// A set EOF flag here means the first block read no bytes, and the open is refused with
		// null.
		if (*(short*)((IntPtr)f + 28) != 0)
		{
			odior_fclose(f);
			return null;
		}
		return f;
	}

	internal unsafe static int odior_fclose(void* f2)
	{
		short i = 0;
		if (0 < odioreadbufs)
		{
			do
			{
				// Slots whose allocation failed during odior_fopen still hold 0, so they are
				// skipped here.
				uint buffer = (uint)(*(int*)((IntPtr)f2 + (i + 2) * 16));
				if (buffer != 0)
				{
					free((void*)buffer);
				}
				ODIO_FILESTRU* slot = (ODIO_FILESTRU*)((IntPtr)f2 + i * 16);
				*(int*)((IntPtr)slot + 44) = -1;
				*(short*)((IntPtr)slot + 40) = 0;
				*(int*)((IntPtr)slot + 36) = -1;
				i = (short)(i + 1);
			}
			while (i < odioreadbufs);
		}
		// The descriptor is closed before the record is freed, because its value lives inside the
		// record.
		short result = (short)_close(*(int*)((IntPtr)f2 + 8));
		free(f2);
		return result;
	}

	internal unsafe static int odior_flength(void* f)
	{
		// Reports the length of the whole file through the descriptor, independent of the block
		// cache.
		return _filelength(*(int*)((IntPtr)f + 8));
	}

	/// <summary>
	/// Record layout: offset 0 is the descriptor position after the last read, 4 the current block
	/// start, 8 the descriptor, 12 the bytes left, 16 the block size, 20 the read pointer, 24 the
	/// block base, 28 the EOF flag, and 30 the slot index. Slot i starts at 32+16*i and holds the
	/// buffer, the block start (-1 when free), the byte count and the LRU stamp; 288 bytes leave
	/// room for 16 slots.
	/// </summary>
	internal unsafe static void odior_filbuf(ODIO_FILESTRU* f)
	{
		*(short*)((IntPtr)f + 30) = -1;
		int position = *(int*)((IntPtr)f + 4);
		for (short i = 0; i < odioreadbufs; i++)
		{
			// A slot already holding the requested block start is reused without a read. Only its
			// LRU stamp is refreshed, and EOF follows its stored byte count.
			if (*(int*)((IntPtr)f + i * 16 + 36) == position)
			{
				*(int*)((IntPtr)f + 24) = *(int*)((IntPtr)f + (i + 2) * 16);
				ODIO_FILESTRU* cached = (ODIO_FILESTRU*)((IntPtr)f + i * 16);
				*(int*)((IntPtr)f + 4) = *(int*)((IntPtr)cached + 36);
				ushort size = (ushort)(*(short*)((IntPtr)cached + 40));
				*(ushort*)((IntPtr)f + 16) = size;
				*(int*)((IntPtr)f + 12) = size;
				if (size == 0)
				{
					*(short*)((IntPtr)f + 28) = 1;
				}
				else
				{
					*(short*)((IntPtr)f + 28) = 0;
				}
				*(int*)((IntPtr)f + 20) = *(int*)((IntPtr)f + 24);
				*(int*)((IntPtr)cached + 44) = odiolru;
				odiolru = odiolru + 1;
				*(short*)((IntPtr)f + 30) = i;
				return;
			}
		}
		odioblockstru* block = null;
		short blockIndex = 0;
		// With no cached match, the first free slot (block start -1) is chosen for the read.
		for (short i = 0; i < odioreadbufs; i++)
		{
			if (*(int*)((IntPtr)f + i * 16 + 36) == -1)
			{
				blockIndex = i;
				block = (odioblockstru*)((IntPtr)f + (i + 2) * 16);
				break;
			}
		}
		if (block == null)
		{
			// When no slot is free, the smallest LRU stamp wins. Negative stamps are clamped to 0
			// first, so slots marked -1 by odior_fopen compare as oldest.
			int oldest = int.MaxValue;
			for (short i = 0; i < odioreadbufs; i++)
			{
				int* lru = (int*)((IntPtr)f + i * 16 + 44);
				if (*lru < 0)
				{
					*lru = 0;
				}
				if (*lru < oldest)
				{
					oldest = *lru;
					block = (odioblockstru*)((IntPtr)f + (i + 2) * 16);
					blockIndex = i;
				}
			}
			// The block stays null only when odioreadbufs is not positive. The current-slot index
			// then stays -1 and nothing is read.
			if (block == null)
			{
				return;
			}
		}
		bool retry = false;
		short count;
		while (true)
		{
			int offset = *(int*)((IntPtr)f + 4);
			// Offset 0 holds where the descriptor stands after the last read, so a sequential read
			// skips _lseek. For example, after 4096 bytes read at 8192, a request for 12288 reads
			// at once.
			if (*(int*)f != offset || retry)
			{
				_lseek(*(int*)((IntPtr)f + 8), offset, 0);
			}
			count = (short)_read(*(int*)((IntPtr)f + 8), (void*)*(int*)block, (uint)odioblocksize);
			// The _read call returns -1 on failure, and the loop repeats once with a fresh seek. A
			// retry that fails too reads as zero bytes, which sets the EOF flag below.
			if (count == -1 && retry)
			{
				count = 0;
			}
			*(short*)((IntPtr)block + 8) = count;
			if (count != -1)
			{
				break;
			}
			retry = true;
		}
		// The descriptor position becomes start plus count. The slot records its start, byte count
		// and a fresh stamp from the shared odiolru counter.
		int start = *(int*)((IntPtr)f + 4);
		*(int*)f = count + start;
		*(int*)((IntPtr)block + 4) = start;
		*(int*)((IntPtr)block + 12) = odiolru;
		odiolru = odiolru + 1;
		int length = *(short*)((IntPtr)block + 8);
		*(int*)((IntPtr)f + 12) = length;
		*(short*)((IntPtr)f + 16) = (short)length;
		*(int*)((IntPtr)f + 24) = *(int*)block;
		if (*(int*)((IntPtr)f + 12) == 0)
		{
			*(short*)((IntPtr)f + 28) = 1;
		}
		else
		{
			*(short*)((IntPtr)f + 28) = 0;
		}
		*(int*)((IntPtr)f + 20) = *(int*)((IntPtr)f + 24);
		*(short*)((IntPtr)f + 30) = blockIndex;
	}

	internal unsafe static int odior_access(void* path, int mode)
	{
		return _access((sbyte*)path, mode);
	}

	internal unsafe static void* odmem_malloc(int size)
	{
		return malloc((uint)size);
	}

	internal unsafe static void odmem_free(void* loc)
	{
		free(loc);
	}

	/// <summary>
	/// odvm_init and odvm_term do no work and report 1.
	/// </summary>
	internal static short odvm_init()
	{
		return 1;
	}

	internal static short odvm_term()
	{
		return 1;
	}

	internal unsafe static short odvm_free(sbyte* ptr)
	{
		free(ptr);
		return 1;
	}

	internal unsafe static sbyte* odvm_malloc(uint num_bytes)
	{
		return (sbyte*)malloc(num_bytes);
	}

	/// <summary>
	/// The error code is ignored, and 0 is returned.
	/// </summary>
	internal static short criterrhandler(short error)
	{
		return 0;
	}

	internal unsafe static ATL.ConvertedString* InitFromWide(ATL.ConvertedString* a, char* psz)
	{
		*(int*)a = (int)((IntPtr)a + 4);
		ConvertWideToAnsi(a, psz, 3u);
		return a;
	}

	internal unsafe static void ReleaseConvertedString(ATL.ConvertedString* a)
	{
		sbyte* ptr = (sbyte*)*(int*)a;
		// Only a heap buffer is freed, because the inline buffer belongs to the object itself.
		if ((IntPtr)ptr != (IntPtr)a + 4)
		{
			free(ptr);
		}
	}

	internal unsafe static sbyte* GetConvertedString(ATL.ConvertedString* a)
	{
		return (sbyte*)*(int*)a;
	}

	internal unsafe static void ConvertWideToAnsi(ATL.ConvertedString* a, char* psz, uint nConvertCodePage)
	{
		// A null input leaves a null string pointer and does not allocate.
		if (psz == null)
		{
			*(int*)a = 0;
			return;
		}
		int value = lstrlenW(psz) + 1;
		// The length counts the terminator and reserves four bytes per character. For example,
		// "abc" gives 4 characters and 16 bytes, which fits the 260-byte inline buffer.
		int byteCount = value << 2;
		AllocConvertBuffer((sbyte**)a, byteCount, (sbyte*)((IntPtr)a + 4), 260);
		if (WideCharToMultiByte(nConvertCodePage, 0u, psz, value, *(int*)a, byteCount, 0, 0) == 0)
		{
			// Error 122 means the output buffer was too small. The needed size is then queried
			// with a null output buffer and the conversion is tried once more.
			if (GetLastError() == 122u)
			{
				byteCount = WideCharToMultiByte(nConvertCodePage, 0u, psz, value, 0, 0, 0, 0);
				AllocConvertBuffer((sbyte**)a, byteCount, (sbyte*)((IntPtr)a + 4), 260);
				if (WideCharToMultiByte(nConvertCodePage, 0u, psz, value, *(int*)a, byteCount, 0, 0) != 0)
				{
					return;
				}
			}
			// Any other failure, or a failed second attempt, goes through ThrowLastWin32Error.
			ThrowLastWin32Error();
		}
	}

	/// <summary>
	/// Frees pBuff only when it is not the caller's fixed buffer; the length argument is unused.
	/// </summary>
	internal unsafe static void FreeFixedBuffer(sbyte* pBuff, sbyte* pszFixedBuffer, int nFixedBufferLength)
	{
		if (pBuff != pszFixedBuffer)
		{
			free(pBuff);
		}
	}

	internal unsafe static void AllocConvertBuffer(sbyte** ppBuff, int nLength, sbyte* pszFixedBuffer, int nFixedBufferLength)
	{
		// Each bad argument passes E_INVALIDARG to fqf.
		if (ppBuff == null)
		{
			fqf(-2147024809);
		}
		if (nLength < 0)
		{
			fqf(-2147024809);
		}
		if (pszFixedBuffer == null)
		{
			fqf(-2147024809);
		}
		// Four cases apply: a heap buffer that must stay large is grown with _recalloc, and a heap
		// buffer that now fits the fixed size is freed in favour of the fixed buffer. A fixed
		// buffer that must grow is replaced by calloc, and one that still fits is kept.
		void* buffer = (void*)*(int*)ppBuff;
		if (buffer != pszFixedBuffer)
		{
			if (nLength > nFixedBufferLength)
			{
				void* grown = _recalloc(buffer, (uint)nLength, 1u);
				if (grown == null)
				{
					fqf(-2147024882);
				}
				*(int*)ppBuff = (int)grown;
			}
			else
			{
				free(buffer);
				*(int*)ppBuff = (int)pszFixedBuffer;
			}
		}
		else if (nLength > nFixedBufferLength)
		{
			*(int*)ppBuff = (int)calloc((uint)nLength, 1u);
		}
		else
		{
			*(int*)ppBuff = (int)pszFixedBuffer;
		}
		// This catches a failed calloc, which the branch above does not check, and reports
		// E_OUTOFMEMORY through fqf.
		if (*(int*)ppBuff == 0)
		{
			fqf(-2147024882);
		}
	}

	internal static int HRESULT_FROM_WIN32(uint x)
	{
		int result;
		// Values that are zero or negative, read as signed, pass through unchanged.
		if ((int)x <= 0)
		{
			result = (int)x;
		}
		else
		{
			// Positive codes keep their low 16 bits under 0x80070000. For example, 122 becomes
			// 0x8007007A.
			result = (int)(((x & 0xFFFF) | 0x80070000) & 0xFFFFFFFFu);
		}
		return result;
	}

	internal static void ThrowLastWin32Error()
	{
		// Maps GetLastError with the same rule as HRESULT_FROM_WIN32 and passes the result to fqf.
		uint lastError = GetLastError();
		int hr;
		if ((int)lastError <= 0)
		{
			hr = (int)lastError;
		}
		else
		{
			hr = (int)(((lastError & 0xFFFF) | 0x80070000) & 0xFFFFFFFFu);
		}
		fqf(hr);
	}

	internal unsafe static int DeleteFile(char* lpFileName)
	{
		return DeleteFileW(lpFileName);
	}

	/// <summary>
	/// Does no work and reports 0 for any argument.
	/// </summary>
	internal unsafe static int UnlockResource(void* a)
	{
		return 0;
	}

	/// <summary>
	/// Stores the handle in the first word, where GetLoadedFileVersion reads it back for
	/// adFileVersionLoaded.
	/// </summary>
	internal unsafe static ODTFile* SetFileHandle(ODTFile* a, void* fh)
	{
		*(int*)a = (int)fh;
		return a;
	}

	/// <summary>
	/// vAC025 through vAC15 map to 0 through 7, and every other version gives -1.
	/// GetLoadedFileVersion applies the reverse of this table.
	/// </summary>
	internal static int MapDwgVersionToIndex(DwgVersion ver)
	{
		int result = -1;
		switch (ver)
		{
			case DwgVersion.vAC025:
				result = 0;
				break;
			case DwgVersion.vAC026:
				result = 1;
				break;
			case DwgVersion.vAC09:
				result = 2;
				break;
			case DwgVersion.vAC10:
				result = 3;
				break;
			case DwgVersion.vAC12:
				result = 4;
				break;
			case DwgVersion.vAC13:
				result = 5;
				break;
			case DwgVersion.vAC14:
				result = 6;
				break;
			case DwgVersion.vAC15:
				result = 7;
				break;
		}
		return result;
	}

	/// <summary>
	/// kDwg, kDxf and kDxb map to 0, 1 and 2, and any other type gives -1.
	/// </summary>
	internal static int MapSaveTypeToIndex(SaveType type)
	{
		int result = -1;
		switch (type)
		{
			case SaveType.kDwg:
				result = 0;
				break;
			case SaveType.kDxf:
				result = 1;
				break;
			case SaveType.kDxb:
				result = 2;
				break;
		}
		return result;
	}

	internal unsafe static DwgVersion GetLoadedFileVersion(ODTFile* a)
	{
		switch (adFileVersionLoaded(*(int*)a))
		{
			case 0:
				return DwgVersion.vAC025;
			case 1:
				return DwgVersion.vAC026;
			case 2:
				return DwgVersion.vAC09;
			case 3:
				return DwgVersion.vAC10;
			case 4:
				return DwgVersion.vAC12;
			case 5:
				return DwgVersion.vAC13;
			case 6:
				return DwgVersion.vAC14;
			case 7:
				return DwgVersion.vAC15;
			default:
				// Results outside 0 to 7 are reported as kDHL_Unknown.
				return DwgVersion.kDHL_Unknown;
		}
	}

	internal unsafe static ATL.XmlHelperSlot* GetXmlHelperSlot(CXmlHelper* a)
	{
		return (ATL.XmlHelperSlot*)((IntPtr)a + 12);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotSameElement(ATL.ElementSlot* a, IXMLDOMElement* pT)
	{
		return *(int*)a != (int)pT;
	}

	internal unsafe static IXMLDOMDocument2* GetDocumentPointer(ATL.DocumentSlot* a)
	{
		return (IXMLDOMDocument2*)*(int*)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameElement(ATL.ElementSlot* a, IXMLDOMElement* pT)
	{
		return *(int*)a == (int)pT;
	}

	internal unsafe static ATL.CComVariant* SetVariantFromBstr(ATL.CComVariant* a, ATL.CComBSTR* bstrSrc)
	{
		// The old contents are cleared, and the type is set to 8, which is VT_BSTR.
		VariantClear((tagVARIANT*)a);
		*(short*)a = 8;
		char* value = null;
		// The copy is made by byte length, so embedded nulls survive. A null source leaves a null
		// BSTR, which is not an error.
		uint source = (uint)(*(int*)bstrSrc);
		if (source != 0)
		{
			value = SysAllocStringByteLen((sbyte*)source, SysStringByteLen((char*)source));
		}
		*(int*)((IntPtr)a + 8) = (int)value;
		// On allocation failure the variant becomes type 10, VT_ERROR, holding E_OUTOFMEMORY, and
		// that code goes to fqf.
		if (value == null && *(int*)bstrSrc != 0)
		{
			*(short*)a = 10;
			*(int*)((IntPtr)a + 8) = -2147024882;
			fqf(-2147024882);
		}
		return a;
	}

	internal unsafe static ATL.CComBSTR* AssignBstr(ATL.CComBSTR* a, char* pSrc)
	{
		uint current = (uint)(*(int*)a);
		// Assigning the held pointer to itself does nothing, which prevents the string from being
		// freed before it is copied.
		if (pSrc != (char*)current)
		{
			SysFreeString((char*)current);
			if (pSrc != null)
			{
				char* ptr = SysAllocString(pSrc);
				*(int*)a = (int)ptr;
				if (ptr != null)
				{
					return a;
				}
				fqf(-2147024882);
			}
			*(int*)a = 0;
		}
		return a;
	}

	/// <summary>
	/// Copies all six doubles of the extents, which are the minimum and maximum 3D points, field by
	/// field.
	/// </summary>
	[SpecialName]
	internal unsafe static OdGeExtents3d* AssignExtents(OdGeExtents3d* a, OdGeExtents3d* b)
	{
		*(double*)a = *(double*)b;
		*(double*)((IntPtr)a + 8) = *(double*)((IntPtr)b + 8);
		*(double*)((IntPtr)a + 16) = *(double*)((IntPtr)b + 16);
		*(double*)((IntPtr)a + 24) = *(double*)((IntPtr)b + 24);
		*(double*)((IntPtr)a + 24 + 8) = *(double*)((IntPtr)b + 24 + 8);
		*(double*)((IntPtr)a + 24 + 16) = *(double*)((IntPtr)b + 24 + 16);
		return a;
	}

	internal static DwgDMFileVersion ToDwgDMFileVersion(DwgVersion version)
	{
		// The cast keeps the numeric value, so every version other than kDHL_MC0_0 maps to the
		// DwgDMFileVersion member with the same number.
		if (version == DwgVersion.kDHL_MC0_0)
		{
			return DwgDMFileVersion.Unknown;
		}
		return (DwgDMFileVersion)version;
	}

	internal static DwgVersion ToDwgVersion(DwgDMFileVersion version)
	{
		if (version == DwgDMFileVersion.Unknown)
		{
			return DwgVersion.kDHL_Unknown;
		}
		return (DwgVersion)version;
	}

	internal static SaveType ToSaveType(DwgDMFileType type)
	{
		switch (type)
		{
			case DwgDMFileType.Dwg:
				return SaveType.kDwg;
			case DwgDMFileType.Dxf:
				return SaveType.kDxf;
		}
		if (type == DwgDMFileType.Dxb)
		{
			return SaveType.kDxb;
		}
		// A type that is not Dwg, Dxf or Dxb gives (SaveType)(-1).
		return (SaveType)(-1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsFilePath(ATL.PathHolder* filename)
	{
		uint fileAttributesW = GetFileAttributesW(nmd((ATL.PathChars*)filename));
		// A missing path returns 0xFFFFFFFF, and 0x10 is the directory bit. A plain file therefore
		// needs the directory bit clear and a valid result.
		return (fileAttributesW & 0x10) == 0 && fileAttributesW != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDirectoryPath(ATL.PathHolder* foldername)
	{
		uint fileAttributesW = GetFileAttributesW(nmd((ATL.PathChars*)foldername));
		// The explicit check against uint.MaxValue matters here, because the invalid result has
		// the directory bit set.
		return (fileAttributesW & 0x10) != 0 && fileAttributesW != uint.MaxValue;
	}

	internal static string ToDwgDMName(string AcDbName)
	{
		// Every occurrence of "AcDb" is replaced, and then two names are adjusted. For example,
		// "AcDbLayerTableRecord" becomes "DwgDMLayerTableRecord" and then "DwgDMLayer".
		string text = AcDbName.Replace("AcDb", "DwgDM");
		if (text == "DWGDirectText")
		{
			text = "DwgDMText";
		}
		else if (text == "DwgDMLayerTableRecord")
		{
			text = "DwgDMLayer";
		}
		return text;
	}

	internal static IDwgDMPoint FindNearestPoint(IDwgDMPoint from, IDwgDMPoint[] points)
	{
		// An empty array returns null. Because the comparison is strict, the first of several
		// equally near points wins.
		double nearest = double.MaxValue;
		IDwgDMPoint result = null;
		foreach (IDwgDMPoint point in points)
		{
			double distance = from.DistanceTo(point);
			if (distance < nearest)
			{
				nearest = distance;
				result = point;
			}
		}
		return result;
	}

	internal unsafe static ElementPointer* AssignOaPtr(ElementPointer* a, OdBaseObjectPtr* pObject)
	{
		*(int*)a = 0;
		imy(a, *(int*)pObject);
		return a;
	}

	/// <summary>
	/// The iterator gets the list's first word at offset 0 and the node pointer stored at offset
	/// 24.
	/// </summary>
	internal unsafe static std.ValueList.iterator* InitIteratorFromList(std.ValueList* a, std.ValueList.iterator* b)
	{
		*(int*)((IntPtr)b + 4) = *(int*)((IntPtr)a + 24);
		*(int*)b = *(int*)a;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsListEmpty(std.ValueList* a)
	{
		// The element count lives at offset 28, which GetListSize also reads.
		return *(int*)((IntPtr)a + 28) == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSameConstIterator(std.ValueList.const_iterator* a, std.ValueList.const_iterator* _Right)
	{
		// Both iterators must belong to the same non-null container, or _invalid_parameter_noinfo
		// is raised before the node pointers are compared.
		uint container = (uint)(*(int*)a);
		if (container == 0 || (int)container != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((IntPtr)a + 4) == *(int*)((IntPtr)_Right + 4);
	}

	internal unsafe static std.VectorView* InitVectorView(std.ValueVector* a, std.VectorView* b)
	{
		byte* ptr = (byte*)*(int*)((IntPtr)a + 12);
		*(int*)b = 0;
		// The pointer at offset 12 must not lie past the one at offset 16 before the view takes
		// the container word and that pointer.
		if (!(ptr <= (byte*)(*(int*)((IntPtr)a + 16))))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)b = *(int*)a;
		*(int*)((IntPtr)b + 4) = (int)ptr;
		return b;
	}

	internal unsafe static ATL.EmptyHolder* InitEmptyHolder(ATL.EmptyHolder* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static IPicture** AsPicturePointer(ATL.PictureHolder* a)
	{
		return (IPicture**)a;
	}

	/// <summary>
	/// Each DeleteBlockHolder and DeleteNodeTable helper deletes the object whose address is stored
	/// in the holder's first word.
	/// </summary>
	internal unsafe static void DeleteBlockHolderA(std.BlockHolderA* a)
	{
		delete((void*)*(int*)a);
	}

	internal unsafe static void DeleteAuxContainerHolder(std.AuxContainerHolder* a)
	{
		delete((void*)*(int*)a);
	}

	internal unsafe static void DeleteBlockHolderB(std.BlockHolderB* a)
	{
		delete((void*)*(int*)a);
	}

	internal unsafe static void DeleteNodeTable(std.NodeTable* a)
	{
		delete((void*)*(int*)a);
	}

	internal unsafe static void DeleteBlockHolderC(std.BlockHolderC* a)
	{
		delete((void*)*(int*)a);
	}

	/// <summary>
	/// Node fields are found by fixed offsets: the left link at 0, the next link at 4, the right
	/// link at 8, the key at 12, and value bytes at 32 and 33.
	/// </summary>
	internal unsafe static sbyte* GetNodeValueBytes(std.NodeTable._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 33);
	}

	internal unsafe static CXUtils.eImageType* GetNodeImageType(std.NodeTable._Node* _Pnode)
	{
		return (CXUtils.eImageType*)((IntPtr)_Pnode + 12);
	}

	internal unsafe static std.NodeTable._Node** NodeAsLeftLink(std.NodeTable._Node* _Pnode)
	{
		return (std.NodeTable._Node**)_Pnode;
	}

	internal unsafe static std.NodeTable._Node** NodeRightLink(std.NodeTable._Node* _Pnode)
	{
		return (std.NodeTable._Node**)((IntPtr)_Pnode + 8);
	}

	internal unsafe static uint GetListSize(std.ValueList* a)
	{
		return (uint)(*(int*)((IntPtr)a + 28));
	}

	/// <summary>
	/// The node found by ioi for the key is wrapped into an iterator that also carries the
	/// container's first word.
	/// </summary>
	internal unsafe static std.ValueList.iterator* FindIteratorByKey(std.ValueList* a, std.ValueList.iterator* b, CXUtils.eImageType* _Keyval)
	{
		std.NodeTable._Node* ptr = ioi(a, _Keyval);
		*(int*)b = 0;
		*(int*)((IntPtr)b + 4) = (int)ptr;
		if (a == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Gives the address of the field 4 bytes into the node referenced at offset 24. GetListEndLink
	/// uses 8 bytes instead.
	/// </summary>
	internal unsafe static std.NodeTable._Node** GetHeadLinkPtr(std.ValueList* a)
	{
		return (std.NodeTable._Node**)(*(int*)((IntPtr)a + 24) + 4);
	}

	internal unsafe static CXUtils.eImageType* AsImageType(std.ImageTypeHolder* _Val)
	{
		return (CXUtils.eImageType*)_Val;
	}

	internal unsafe static void DeleteBlockHolderD(std.BlockHolderD* a)
	{
		delete((void*)*(int*)a);
	}

	internal unsafe static std.StringHolder* GetStringRef(std.StringHolder* a)
	{
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLessImageType(std.ImageTypeComparer* a, CXUtils.eImageType* _Left, CXUtils.eImageType* _Right)
	{
		return *(int*)_Left < *(int*)_Right;
	}

	internal unsafe static std.NodeTable._Node* GetConstIteratorNode(std.ValueList.const_iterator* a)
	{
		return (std.NodeTable._Node*)*(int*)((IntPtr)a + 4);
	}

	internal unsafe static std.ValueList.iterator* InitIteratorAt(std.ValueList.iterator* a, std.NodeTable._Node* _Pnode, std.ValueList* _Plist)
	{
		*(int*)a = 0;
		*(int*)((IntPtr)a + 4) = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)a = *(int*)_Plist;
		return a;
	}

	internal unsafe static std.ValueList.iterator* DisposeIterator(std.ValueList.iterator* a)
	{
		ipk((std.ValueList.const_iterator*)a);
		return a;
	}

	internal unsafe static void ClearVector(std.ValueVector* a)
	{
		// The storage is deleted, and all three pointers are zeroed so the vector reads as empty
		// with no storage.
		uint buffer = (uint)(*(int*)((IntPtr)a + 12));
		if (buffer != 0)
		{
			delete((void*)buffer);
		}
		*(int*)((IntPtr)a + 12) = 0;
		*(int*)((IntPtr)a + 16) = 0;
		*(int*)((IntPtr)a + 20) = 0;
	}

	internal unsafe static std.AuxContainerHolder* InitAuxContainer(std.AuxContainerHolder* a, std.AllocatorHolder* _Al)
	{
		// A 4-byte block storing a back pointer to the holder is allocated. A failed allocation
		// leaves the holder's pointer null.
		void* memory = @new(4u);
		std._Aux_cont* result;
		bool flag = false;
		try
		{
			if (memory != null)
			{
				*(int*)memory = (int)a;
				result = (std._Aux_cont*)memory;
				flag = true;
			}
			else
			{
				result = null;
				flag = true;
			}
		}
		finally
		{
			// The flag is set on both paths of the try, so the block is deleted only if an
			// exception escapes before either path finishes.
			if (!flag)
			{
				delete(memory, memory);
			}
		}
		*(int*)a = (int)result;
		return a;
	}

	internal unsafe static void DeleteBlockHolderE(std.BlockHolderE* a)
	{
		delete((void*)*(int*)a);
	}

	internal unsafe static std.AllocatorHolder* GetAllocatorRef(std.AllocatorHolder* a)
	{
		return a;
	}

	/// <summary>
	/// Returns a unchanged, and no field of b is copied; AssignStringRef behaves the same way.
	/// </summary>
	[SpecialName]
	internal unsafe static std.AllocatorHolder* AssignAllocator(std.AllocatorHolder* a, std.AllocatorHolder* b)
	{
		return a;
	}

	internal unsafe static std.VectorView* InitVectorIterator(std.VectorView* a, byte* _Ptr, std._Container_base_aux* _Pvector)
	{
		*(int*)a = 0;
		// The pointer must lie within the range held at offsets 12 and 16 of a non-null container.
		// Otherwise _invalid_parameter_noinfo is raised.
		if (_Pvector == null || (byte*)(*(int*)((IntPtr)_Pvector + 12)) > _Ptr || _Ptr > (byte*)(*(int*)((IntPtr)_Pvector + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)a = *(int*)_Pvector;
		*(int*)((IntPtr)a + 4) = (int)_Ptr;
		return a;
	}

	internal unsafe static ATL.PictureHolder* InitEmptyPictureHolder(ATL.PictureHolder* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static sbyte* GetNodeValueAlt(std.NodeTable._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 32);
	}

	internal unsafe static std.NodeTable._Node** NodeNextLink(std.NodeTable._Node* _Pnode)
	{
		return (std.NodeTable._Node**)((IntPtr)_Pnode + 4);
	}

	internal unsafe static std.ImageTypeHolder* GetNodeKey(std.NodeTable._Node* _Pnode)
	{
		return (std.ImageTypeHolder*)((IntPtr)_Pnode + 12);
	}

	/// <summary>
	/// The same limit is returned whatever list is passed.
	/// </summary>
	internal unsafe static uint GetMaxSize(std.ValueList* a)
	{
		return 214748364u;
	}

	internal unsafe static std.NodeTable._Node** GetListHeadLink(std.ValueList* a)
	{
		return (std.NodeTable._Node**)*(int*)((IntPtr)a + 24);
	}

	internal unsafe static std.NodeTable._Node** GetListEndLink(std.ValueList* a)
	{
		return (std.NodeTable._Node**)(*(int*)((IntPtr)a + 24) + 8);
	}

	[SpecialName]
	internal unsafe static std.StringHolder* AssignStringRef(std.StringHolder* a, std.StringHolder* b)
	{
		return a;
	}

	/// <summary>
	/// The whole node is deleted as one object, and the count argument is not used.
	/// </summary>
	internal unsafe static void DeleteNodeBlock(std.NodeBlockAllocator* a, std.NodeTable._Node* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// No work is done on either argument.
	/// </summary>
	internal unsafe static void ReleaseNodeHandle(std.NodeHandle* a, std.NodeTable._Node** _Ptr)
	{
	}

	/// <summary>
	/// Builds the const form of InitIteratorAt, with the node pointer stored before the container
	/// check.
	/// </summary>
	internal unsafe static std.ValueList.const_iterator* InitConstIteratorAt(std.ValueList.const_iterator* a, std.NodeTable._Node* _Pnode, std.ValueList* _Plist)
	{
		*(int*)a = 0;
		*(int*)((IntPtr)a + 4) = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)a = *(int*)_Plist;
		return a;
	}

	internal unsafe static std.ValueList.const_iterator* DisposeConstIterator(std.ValueList.const_iterator* a)
	{
		// The iterator is passed to ipk, and the same pointer is returned.
		ipk(a);
		return a;
	}
}
