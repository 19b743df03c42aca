/*
 * Low-level helpers that work on raw memory at fixed byte offsets: iterator and fill/copy routines
 * for slot buffers, a test of how two 2D point sets overlap, 2D/3D vector arithmetic, accessors
 * for single-pointer holders, GDI+ status recording and critical-section wrappers. Deque-style
 * containers keep a start offset at byte 24 and an element count at byte 28. Their first word
 * holds a small proxy block made by the Create*Proxy methods, which points back at the container,
 * and iterators copy that word together with an absolute offset. IntersectClouds calls
 * ClassifyCloud once in each direction and merges the two answers. Nothing checks the layout of
 * the memory passed in.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe void SwapNodePointers(CEntityNode** _Left, CEntityNode** _Right)
    {
        // Swapping a slot with itself is skipped; otherwise the two stored node pointers trade
        // places through a temporary.
        if (_Left != _Right)
        {
            CEntityNode* ptr = *_Left;
            *_Left = *_Right;
            *_Right = ptr;
        }
    }
    /// <summary>
    /// Returns the caller's tag buffer unchanged; the second argument only selects this overload
    /// for 64-bit element pointers.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* UInt64IteratorCategory(std.random_access_iterator_tag* a, ulong** b)
    {
        return a;
    }
    /// <summary>
    /// Writes the 8-byte value at _Val into _Count consecutive slots starting at _First, for
    /// example _Count 3 fills _First[0..2]. A count of zero writes nothing. The value is re-read
    /// through the pointer on every pass rather than cached.
    /// </summary>
    internal static unsafe void FillUInt64(ulong* _First, uint _Count, ulong* _Val, std.random_access_iterator_tag category, std._Range_checked_iterator_tag rangeTag)
    {
        ulong* ptr;
        // Separate countdown so the loop can move ptr while tracking how many slots are left.
        uint remaining = _Count;
        ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *(long*)ptr = *(long*)_Val;
                --remaining;
                ptr++;
            }
            while (remaining > 0U);
        }
    }
    /// <summary>
    /// Both ranges must name the same non-zero owner word at offset 0; otherwise the
    /// invalid-parameter handler runs before the subtraction.
    /// </summary>
    internal static unsafe int PointerRangeDistance(std.PointerRange* a, std.ConstPointerRange* _Right)
    {
        uint container = *(uint*)a;
        if (container == 0U || container != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        // The current positions at offset 4 are subtracted as byte addresses and shifted right by
        // 2, giving a count of 4-byte elements: positions 40 bytes apart yield 10. Subtraction
        // binds tighter than the shift, so the whole difference is shifted.
        return *(int*)((byte*)a + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }
    /// <summary>
    /// The element pointer is the second word of the range, after the owner word at offset 0.
    /// </summary>
    internal static unsafe ElementPointer* PointerRangeBase(std.PointerRange* _It)
    {
        return *(ElementPointer**)((byte*)_It + 4);
    }
    /// <summary>
    /// Only produces an empty tag value so the caller picks the non-scalar copy path; no memory is
    /// read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarTagForRange(std.PointerRange* a, ElementPointer** b)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Empty tag value that selects the scalar, memmove-style path for node pointer arrays.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag ScalarTagForNodes(std.ScalarTagSource* a, CEntityNode*** b)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }
    internal static unsafe ElementPointer* ConstPointerRangeBase(std.ConstPointerRange* _It)
    {
        return *(ElementPointer**)((byte*)_It + 4);
    }
    internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarTagForConstRange(std.ConstPointerRange* a, ElementPointer** b)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }
    /// <summary>
    /// A plain 64-bit element pointer is already its own base, so the stored pointer is returned as
    /// is.
    /// </summary>
    internal static unsafe ulong* CheckedUInt64Base(ulong** _It)
    {
        return *_It;
    }
    /// <summary>
    /// Same fill as the tagged overload above, but it advances _First and _Count directly instead
    /// of working on copies.
    /// </summary>
    internal static unsafe void FillUInt64(ulong* _First, uint _Count, ulong* _Val, std._Range_checked_iterator_tag rangeTag)
    {
        if (0U < _Count)
        {
            do
            {
                *(long*)_First = *(long*)_Val;
                _Count -= 1U;
                _First++;
            }
            while (_Count > 0U);
        }
    }
    /// <summary>
    /// The base-type tag only picks this overload; the result is the same offset-4 element pointer
    /// as PointerRangeBase.
    /// </summary>
    internal static unsafe ElementPointer* PointerRangeCheckedBase(std.PointerRange* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(ElementPointer**)((byte*)_It + 4);
    }
    internal static unsafe ElementPointer* ConstPointerRangeCheckedBase(std.ConstPointerRange* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(ElementPointer**)((byte*)_It + 4);
    }
    internal static unsafe ulong* CheckedUInt64Base(ulong** _It, std._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return *_It;
    }
    /// <summary>
    /// Reads the current element pointer at offset 4 without any owner check.
    /// </summary>
    internal static unsafe ElementPointer* PointerRangeCurrent(std.PointerRange* a)
    {
        return *(ElementPointer**)((byte*)a + 4);
    }
    internal static unsafe ElementPointer* ConstPointerRangeCurrent(std.ConstPointerRange* a)
    {
        return *(ElementPointer**)((byte*)a + 4);
    }
    /// <summary>
    /// The vector is stored as two doubles, x at offset 0 and y at offset 8; the same pointer is
    /// returned so calls can be chained.
    /// </summary>
    internal static unsafe OdGeVector2d* SetVector2d(OdGeVector2d* a, double xx, double yy)
    {
        *(double*)a = xx;
        *(double*)((byte*)a + 8) = yy;
        return a;
    }
    /// <summary>
    /// Computes a.x * vect.y - a.y * vect.x. For a = (1,0) and vect = (0,1) the result is 1; it is
    /// negative when vect lies clockwise of a and 0 when the two are parallel.
    /// </summary>
    internal static unsafe double CrossProduct2d(OdGeVector2d* a, OdGeVector2d* vect)
    {
        return *(double*)((byte*)vect + 8) * *(double*)a - *(double*)((byte*)a + 8) * *(double*)vect;
    }
    /// <summary>
    /// Writes a - point into b component by component and returns b, so b may alias neither input
    /// safely only if the caller accepts in-place overwrites.
    /// </summary>
    internal static unsafe OdGeVector2d* SubtractPoints2d(OdGePoint2d* a, OdGeVector2d* b, OdGePoint2d* point)
    {
        *(double*)b = *(double*)a - *(double*)point;
        *(double*)((byte*)b + 8) = *(double*)((byte*)a + 8) - *(double*)((byte*)point + 8);
        return b;
    }
    /// <summary>
    /// Walks the closed chain of points in P edge by edge and asks ClassifyEdge how each edge
    /// relates to Q. Points are 16 bytes apart; the begin pointer sits at offset 12 and the end
    /// pointer at offset 16. An Outside edge ends the walk with kIntersectNot and a Crossing edge
    /// with kIntersectOk. If any edge only touches, the result is kIntersectOk; otherwise,
    /// including when P is empty, it is kIntersectOpIn.
    /// </summary>
    internal static unsafe OdGeExtents2d.IntersectionStatus ClassifyCloud(std.ExtentsSet* P, std.ExtentsSet* Q)
    {
        uint index = 0U;
        // Stays true until an edge reports Touching; after the loop it tells a touch apart from
        // full containment.
        bool flag = true;
        // Number of points: the byte span between the end and begin pointers divided by 16.
        int count = (int)(*(byte**)((byte*)P + 16) - *(byte**)((byte*)P + 12) >> 4);
        if (0U < (uint)count)
        {
            do
            {
                uint previous;
                // Index 0 pairs with the last point so the chain closes. With 3 points the edges
                // run 2→0, 0→1 and 1→2.
                if (index == 0U)
                {
                    previous = (uint)(count - 1);
                }
                else
                {
                    previous = index - 1U;
                }
                // Bounds checks on both endpoint indices route out-of-range access to the
                // invalid-parameter handler.
                if (previous >= (uint)count)
                {
                    _invalid_parameter_noinfo();
                }

                // The begin pointer is re-read each pass rather than hoisted out of the loop.
                byte* begin = *(byte**)((byte*)P + 12);
                OdGePoint2d* edgeStart = (OdGePoint2d*)(begin + previous * 16U);

                if (index >= (uint)(*(byte**)((byte*)P + 16) - begin >> 4))
                {
                    _invalid_parameter_noinfo();
                }

                OdGePoint2d* edgeEnd = (OdGePoint2d*)(*(byte**)((byte*)P + 12) + index * 16U);

                CloudSide cloudSide = ClassifyEdge(edgeStart, edgeEnd, Q);
                switch (cloudSide)
                {
                    case CloudSide.Outside:
                    case CloudSide.OutsideAligned:
                        return OdGeExtents2d.IntersectionStatus.kIntersectNot;
                    case CloudSide.Crossing:
                    case CloudSide.CrossingAligned:
                        return OdGeExtents2d.IntersectionStatus.kIntersectOk;
                    case CloudSide.Touching:
                        flag = false;
                        break;
                }
                index += 1U;
                // The count is recomputed from the live pointers before the loop test, matching
                // the re-read of begin above.
                count = (int)(*(byte**)((byte*)P + 16) - *(byte**)((byte*)P + 12) >> 4);
            }
            while (index < (uint)count);
            if (!flag)
            {
                return OdGeExtents2d.IntersectionStatus.kIntersectOk;
            }
        }
        return OdGeExtents2d.IntersectionStatus.kIntersectOpIn;
    }
    /// <summary>
    /// Classifies how point sets P and Q overlap by testing P against Q and then Q against P. If
    /// either set is empty the answer is kIntersectUnknown.
    /// </summary>
    internal static unsafe OdGeExtents2d.IntersectionStatus IntersectClouds(std.ExtentsSet* P, std.ExtentsSet* Q)
    {
        uint countP = (uint)(*(byte**)((byte*)P + 16) - *(byte**)((byte*)P + 12) >> 4);
        uint countQ = (uint)(*(byte**)((byte*)Q + 16) - *(byte**)((byte*)Q + 12) >> 4);

        if (countP >= 1U && countQ >= 1U)
        {
            OdGeExtents2d.IntersectionStatus intersectionStatus = ClassifyCloud(P, Q);
            // A separating edge found in either direction settles the answer as no intersection,
            // so the second call is skipped when the first already finds one.
            if (intersectionStatus == OdGeExtents2d.IntersectionStatus.kIntersectNot)
            {
                return OdGeExtents2d.IntersectionStatus.kIntersectNot;
            }
            OdGeExtents2d.IntersectionStatus intersectionStatus2 = ClassifyCloud(Q, P);
            if (intersectionStatus2 == OdGeExtents2d.IntersectionStatus.kIntersectNot)
            {
                return OdGeExtents2d.IntersectionStatus.kIntersectNot;
            }
            // The P-against-Q containment result takes priority and is reported as kIntersectOpIn.
            if (intersectionStatus == OdGeExtents2d.IntersectionStatus.kIntersectOpIn)
            {
                return OdGeExtents2d.IntersectionStatus.kIntersectOpIn;
            }
            // Containment seen only in the reverse Q-against-P call is reported as
            // kIntersectOpOut, the mirror case.
            if (intersectionStatus2 == OdGeExtents2d.IntersectionStatus.kIntersectOpIn)
            {
                return OdGeExtents2d.IntersectionStatus.kIntersectOpOut;
            }
            if (intersectionStatus == OdGeExtents2d.IntersectionStatus.kIntersectOk && intersectionStatus2 == OdGeExtents2d.IntersectionStatus.kIntersectOk)
            {
                return OdGeExtents2d.IntersectionStatus.kIntersectOk;
            }
            return OdGeExtents2d.IntersectionStatus.kIntersectUnknown;
        }
        return OdGeExtents2d.IntersectionStatus.kIntersectUnknown;
    }
    internal static unsafe void ReleaseXmlWriterBase(XmlWriter* a)
    {
    }
    internal static unsafe void DestroyXmlWriter(XmlWriter* a)
    {
        // The buffer view owned by the writer starts at offset 4, so only that part is torn down.
        DestroyBufferView((std.BufferView*)((byte*)a + 4));
    }
    /// <summary>
    /// Holder slots are one pointer wide; initialising just stores null in that word.
    /// </summary>
    internal static unsafe ATL.XmlHelperSlot* InitXmlHelperSlot(ATL.XmlHelperSlot* a)
    {
        *(void**)a = null;
        return a;
    }
    internal static unsafe std.StorageHandle* ConstructStorageHandle(std.StorageHandle* a)
    {
        // A storage handle has the same layout as a buffer view, so construction is delegated to
        // it directly.
        ConstructBufferView((std.BufferView*)a);
        return a;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStorageEmpty(std.StorageHandle* a)
    {
        // Empty means the element count at offset 28 is zero, whatever the start offset at 24.
        return *(int*)((byte*)a + 28) == 0;
    }
    internal static unsafe void PushBackStorage(std.StorageHandle* a, ATL.NodeSlot* _Val)
    {
        // Push is forwarded to the buffer-view implementation through a cast of the same memory.
        PushBackNode((std.BufferView*)a, _Val);
    }
    internal static unsafe void DestroyStorageHandle(std.StorageHandle* a)
    {
        DestroyBufferView((std.BufferView*)a);
    }
    internal static unsafe ATL.NodeSlot* InitNodeSlot(ATL.NodeSlot* a)
    {
        *(void**)a = null;
        return a;
    }
    /// <summary>
    /// Returns the slot's own address, so the caller can write an interface pointer into it.
    /// </summary>
    internal static unsafe IXMLDOMElement** ElementSlotAddress(ATL.ElementSlot* a)
    {
        return (IXMLDOMElement**)a;
    }
    internal static unsafe ATL.ElementAccessor* ElementSlotAccess(ATL.ElementSlot* a)
    {
        // Unlike ElementSlotAddress, this reads the stored pointer out of the slot.
        return *(ATL.ElementAccessor**)a;
    }
    internal static unsafe ATL.InterfaceSlot* InitInterfaceSlot(ATL.InterfaceSlot* a)
    {
        *(void**)a = null;
        return a;
    }
    internal static unsafe IXMLDOMProcessingInstruction* InstructionSlotValue(ATL.InstructionSlot* a)
    {
        return *(IXMLDOMProcessingInstruction**)a;
    }
    internal static unsafe IXMLDOMProcessingInstruction** InstructionSlotAddress(ATL.InstructionSlot* a)
    {
        return (IXMLDOMProcessingInstruction**)a;
    }
    internal static unsafe void FreeDequeProxy(std.DequeProxy* a)
    {
        // Frees the proxy block held in the container's first word; the word itself is not cleared
        // here.
        delete(*(void**)a);
    }
    internal static unsafe void FreeStorageProxy(std.StorageProxy* a)
    {
        delete(*(void**)a);
    }
    internal static unsafe ATL.DocumentSlot* InitDocumentSlot(ATL.DocumentSlot* a)
    {
        *(void**)a = null;
        return a;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBufferViewEmpty(std.BufferView* a)
    {
        return *(int*)((byte*)a + 28) == 0;
    }
    internal static unsafe void FreeViewProxy(std.ViewProxy* a)
    {
        delete(*(void**)a);
    }
    internal static unsafe ATL.ElementSlot* InitElementSlot(ATL.ElementSlot* a)
    {
        *(void**)a = null;
        return a;
    }
    internal static unsafe ATL.InstructionSlot* InitInstructionSlot(ATL.InstructionSlot* a)
    {
        *(void**)a = null;
        return a;
    }
    /// <summary>
    /// Builds an iterator one past the last element. The start offset is at 24 and the count at 28,
    /// so start 5 with count 3 gives end 8. The start &gt; end test catches unsigned wrap-around of
    /// the sum.
    /// </summary>
    internal static unsafe std.DequeIterator* BufferViewEnd(std.BufferView* a, std.DequeIterator* b)
    {
        uint end;
        uint start = (uint)(*(int*)((byte*)a + 24));
        end = (uint)(*(int*)((byte*)a + 28)) + start;
        *(void**)b = null;
        if (start > end)
        {
            _invalid_parameter_noinfo();
        }
        *(void**)b = *(void**)a;
        *(int*)((byte*)b + 4) = (int)end;
        return b;
    }
    /// <summary>
    /// Allocates a 4-byte proxy, stores in it a pointer back to the container, then puts the proxy
    /// pointer in the container's first word. If allocation gives null, the container ends up
    /// holding null. If anything throws between allocation and the flag being set, the finally
    /// block frees the block.
    /// </summary>
    internal static unsafe std.DequeProxy* CreateDequeProxy(std.DequeProxy* a, std.AllocatorHandle* _Al)
    {
        void* memory = @new(4U);
        std._Aux_cont* result = null;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                *(void**)memory = a;
                result = (std._Aux_cont*)memory;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(memory, memory);
            }
        }
        *(void**)a = result;
        return a;
    }
    internal static unsafe std.AllocatorHandle* CopyAllocator(std.AllocatorHandle* a)
    {
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.AllocatorHandle* CopyAllocator(std.AllocatorHandle* a, std.AllocatorHandle* b)
    {
        return a;
    }
    /// <summary>
    /// The count argument is not used; the single block is released with delete.
    /// </summary>
    internal static unsafe void DeallocateNode(std.AllocatorHandle* a, ATL.NodeSlot* _Ptr, uint count)
    {
        delete(_Ptr);
    }
    internal static unsafe void DeallocateNodeArray(std.ArrayAllocator* a, ATL.NodeSlot** _Ptr, uint count)
    {
        delete(_Ptr);
    }
    internal static unsafe void DestroyNodeSlot(std.ArrayAllocator* a, ATL.NodeSlot** _Ptr)
    {
    }
    /// <summary>
    /// Mutable and const deque iterators share one layout, so dereferencing goes through the const
    /// version.
    /// </summary>
    internal static unsafe ATL.NodeSlot* DereferenceDequeIterator(std.DequeIterator* a)
    {
        return DereferenceConstIterator((std.ConstDequeIterator*)a);
    }
    internal static unsafe uint BufferViewMaxSize(std.BufferView* a)
    {
        return 1073741823U;
    }
    internal static unsafe std.StorageProxy* CreateStorageProxy(std.StorageProxy* a, std.AllocatorHandle* _Al)
    {
        void* memory = @new(4U);
        std._Aux_cont* result = null;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                *(void**)memory = a;
                result = (std._Aux_cont*)memory;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(memory, memory);
            }
        }
        *(void**)a = result;
        return a;
    }
    /// <summary>
    /// Builds an iterator at absolute offset _Off. It is accepted when first &lt;= _Off &lt;= first
    /// + count; the upper bound allows the one-past-end position. For example, first 2 with count 4
    /// accepts offsets 2 through 6. A null container or an offset outside the bounds goes to the
    /// invalid-parameter handler.
    /// </summary>
    internal static unsafe std.DequeIterator* DequeIteratorAt(std.DequeIterator* a, uint _Off, std._Container_base_aux* _Pdeque)
    {
        *(void**)a = null;
        bool valid = false;
        if (_Pdeque != null)
        {
            uint first = (uint)(*(int*)((byte*)_Pdeque + 24));
            // The count at offset 28 plus the start at offset 24 gives the end position used as
            // the inclusive upper bound.
            if (first <= _Off && _Off <= (uint)(*(int*)((byte*)_Pdeque + 28) + (int)first))
            {
                valid = true;
            }
        }
        if (!valid)
        {
            _invalid_parameter_noinfo();
        }
        *(void**)a = *(void**)_Pdeque;
        *(int*)((byte*)a + 4) = (int)_Off;
        return a;
    }
    internal static unsafe std.DequeIterator* RetreatDequeIterator(std.DequeIterator* a, int _Off)
    {
        // Moving backward reuses the forward-advance helper with the offset negated.
        AdvanceConstIterator((std.PointConstIterator*)a, -_Off);
        return a;
    }
    internal static unsafe std.ViewProxy* CreateViewProxy(std.ViewProxy* a, std.AllocatorHandle* _Al)
    {
        void* memory = @new(4U);
        std._Aux_cont* result = null;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                *(void**)memory = a;
                result = (std._Aux_cont*)memory;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(memory, memory);
            }
        }
        *(void**)a = result;
        return a;
    }
    internal static unsafe uint AllocatorMaxSize(std.AllocatorHandle* a)
    {
        return 1073741823U;
    }
    internal static unsafe std.DequeIterator* AdvanceDequeIterator(std.DequeIterator* a, int _Off)
    {
        AdvanceConstIterator((std.PointConstIterator*)a, _Off);
        return a;
    }
    /// <summary>
    /// Same bounds rule and layout as DequeIteratorAt, producing a const iterator.
    /// </summary>
    internal static unsafe std.ConstDequeIterator* ConstDequeIteratorAt(std.ConstDequeIterator* a, uint _Off, std._Container_base_aux* _Pdeque)
    {
        *(void**)a = null;
        bool valid = false;
        if (_Pdeque != null)
        {
            uint first = (uint)(*(int*)((byte*)_Pdeque + 24));
            if (first <= _Off && _Off <= (uint)(*(int*)((byte*)_Pdeque + 28) + (int)first))
            {
                valid = true;
            }
        }
        if (!valid)
        {
            _invalid_parameter_noinfo();
        }
        *(void**)a = *(void**)_Pdeque;
        *(int*)((byte*)a + 4) = (int)_Off;
        return a;
    }
    internal static unsafe std.MapPointer* InitMapPointer(std.MapPointer* a)
    {
        *(void**)a = null;
        return a;
    }
    internal static unsafe std.BlockPointer* InitBlockPointer(std.BlockPointer* a)
    {
        *(void**)a = null;
        return a;
    }
    /// <summary>
    /// Copies the pointer array [_First, _Last) to _Dest with one memmove_s, which tolerates
    /// overlapping ranges. Three slots are 12 bytes. The returned end is _Dest plus the byte count,
    /// which equals _Dest when the range is empty.
    /// </summary>
    internal static unsafe ATL.NodeSlot** CopyNodeSlots(ATL.NodeSlot** _First, ATL.NodeSlot** _Last, ATL.NodeSlot** _Dest, std.ArrayAllocator* _Al)
    {
        // Pointer slots are 4 bytes wide, so the byte distance is shifted right by 2.
        uint count = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int byteCount = (int)(count * 4U);
        ATL.NodeSlot** end = (ATL.NodeSlot**)((byte*)_Dest + byteCount);
        if (count > 0U)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }
    /// <summary>
    /// Stores the pointer held at _Val into each of _Count consecutive slots; a zero count leaves
    /// memory untouched.
    /// </summary>
    internal static unsafe void FillNodeSlots(ATL.NodeSlot** _First, uint _Count, ATL.NodeSlot** _Val, std.ArrayAllocator* _Al)
    {
        ATL.NodeSlot** ptr;
        uint remaining = _Count;
        ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *(void**)ptr = *(void**)_Val;
                --remaining;
                ptr++;
            }
            while (remaining > 0U);
        }
    }
    internal static unsafe void DestroyNodeRange(ATL.NodeSlot** _First, ATL.NodeSlot** _Last, std.ArrayAllocator* _Al)
    {
    }
    internal static unsafe void DestroyNodeSlotAt(ATL.NodeSlot** _Ptr)
    {
    }
    internal static unsafe std.ArrayAllocator* RebindToArrayAllocator(std.ArrayAllocator* a, std.AllocatorHandle* b)
    {
        return a;
    }
    internal static unsafe std.ValueAllocator* RebindToValueAllocator(std.ValueAllocator* a, std.AllocatorHandle* b)
    {
        return a;
    }
    /// <summary>
    /// Node pointer arrays are unchecked raw pointers, so the base is the stored pointer itself.
    /// </summary>
    internal static unsafe ATL.NodeSlot** CheckedNodeBase(ATL.NodeSlot*** _It)
    {
        return *_It;
    }
    internal static unsafe std._Scalar_ptr_iterator_tag ScalarTagForNodeSlots(ATL.NodeSlot*** a, ATL.NodeSlot*** b)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }
    /// <summary>
    /// Tagged variant that produces the same memmove_s copy and end pointer as CopyNodeSlots.
    /// </summary>
    internal static unsafe ATL.NodeSlot** CopyNodeSlotsChecked(ATL.NodeSlot** _First, ATL.NodeSlot** _Last, ATL.NodeSlot** _Dest, std.ArrayAllocator* allocator, std._Scalar_ptr_iterator_tag scalarTag, std._Range_checked_iterator_tag rangeTag)
    {
        uint count = (uint)(int)((byte*)_Last - (byte*)_First >> 2);
        int byteCount = (int)(count * 4U);
        ATL.NodeSlot** end = (ATL.NodeSlot**)((byte*)_Dest + byteCount);
        if (count > 0U)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }
    /// <summary>
    /// Tagged variant with the same fill loop as FillNodeSlots.
    /// </summary>
    internal static unsafe void FillNodeSlotsChecked(ATL.NodeSlot** _First, uint _Count, ATL.NodeSlot** _Val, std.ArrayAllocator* allocator, std._Scalar_ptr_iterator_tag scalarTag, std._Range_checked_iterator_tag rangeTag)
    {
        ATL.NodeSlot** ptr;
        uint remaining = _Count;
        ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *(void**)ptr = *(void**)_Val;
                --remaining;
                ptr++;
            }
            while (remaining > 0U);
        }
    }
    internal static unsafe void DestroyNodeRange(ATL.NodeSlot** _First, ATL.NodeSlot** _Last, std.ArrayAllocator* _Al, std._Scalar_ptr_iterator_tag scalarTag)
    {
    }
    internal static unsafe ATL.NodeSlot** CheckedNodeBase(ATL.NodeSlot*** _It, std._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return *_It;
    }
    /// <summary>
    /// Untagged fill; same result as the other node-slot fill loops.
    /// </summary>
    internal static unsafe void FillNodeSlotsUnchecked(ATL.NodeSlot** _First, uint _Count, ATL.NodeSlot** _Val)
    {
        ATL.NodeSlot** ptr;
        uint remaining = _Count;
        ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *(void**)ptr = *(void**)_Val;
                --remaining;
                ptr++;
            }
            while (remaining > 0U);
        }
    }
    internal static unsafe std.random_access_iterator_tag* NodeIteratorCategory(std.random_access_iterator_tag* a, ATL.NodeSlot*** b)
    {
        return a;
    }
    internal static unsafe void FillNodeSlotsRange(ATL.NodeSlot** _First, uint _Count, ATL.NodeSlot** _Val, std.random_access_iterator_tag category, std._Range_checked_iterator_tag rangeTag)
    {
        ATL.NodeSlot** ptr;
        uint remaining = _Count;
        ptr = _First;
        if (0U < _Count)
        {
            do
            {
                *(void**)ptr = *(void**)_Val;
                --remaining;
                ptr++;
            }
            while (remaining > 0U);
        }
    }
    /// <summary>
    /// Same fill, but it advances the parameters in place instead of working on local copies.
    /// </summary>
    internal static unsafe void FillNodeSlotsRange(ATL.NodeSlot** _First, uint _Count, ATL.NodeSlot** _Val, std._Range_checked_iterator_tag rangeTag)
    {
        if (0U < _Count)
        {
            do
            {
                *(void**)_First = *(void**)_Val;
                _Count -= 1U;
                _First++;
            }
            while (_Count > 0U);
        }
    }
    /// <summary>
    /// Hands back the held object pointer and leaves the holder null. No reference count is changed
    /// here, so the caller takes over the reference the holder had.
    /// </summary>
    internal static unsafe OdRxObject* DetachObject(OdRxObjectPtr* a)
    {
        OdRxObject* ptr = *(OdRxObject**)a;
        *(void**)a = null;
        return ptr;
    }
    /// <summary>
    /// Thin wrapper over odrxAlloc; memory from it pairs with FreeOdMemory or another odrxFree
    /// wrapper.
    /// </summary>
    internal static unsafe void* AllocateOdMemory(uint s)
    {
        return odrxAlloc(s);
    }
    internal static unsafe void FreeOdMemory(void* p)
    {
        odrxFree(p);
    }
    internal static unsafe OdGiDrawable.DrawableType DrawableTypeOf(OdGiDrawable* a)
    {
        return OdGiDrawable.DrawableType.kGeometry;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTextSupported(OdDbText* a)
    {
        return true;
    }
    internal static unsafe void IgnoreHostString(ExHostAppServices* a, OdString* b)
    {
    }
    internal static unsafe void SetHostDisabled(ExHostAppServices* a, [MarshalAs(UnmanagedType.U1)] bool disable)
    {
        *(bool*)((byte*)a + 180) = disable;
    }
    internal static unsafe void ForwardTextToObject(OdDbText* a)
    {
        CallObjectBase((OdDbObject*)a);
    }
    internal static unsafe void ForwardEntityToObject(OdDbEntity* a)
    {
        CallObjectBase((OdDbObject*)a);
    }
    internal static unsafe OdRxClass* DirectTextClassDesc()
    {
        return DWGDirectTextDesc;
    }
    internal static unsafe OdRxClass* DirectTextIsA(DWGDirectText* a)
    {
        return DWGDirectTextDesc;
    }
    internal static unsafe OdRxObject* DirectTextQueryX(DWGDirectText* a, OdRxClass* protocolClass)
    {
        return QueryTextProtocol(a, protocolClass);
    }
    /// <summary>
    /// The class argument is not consulted; the lookup always passes TextClassDesc() for this
    /// object.
    /// </summary>
    internal static unsafe OdRxClass* DirectTextResolveClass(DWGDirectText* a, OdRxClass* pClass)
    {
        return ResolveObjectClass((OdDbObject*)a, TextClassDesc());
    }
    internal static unsafe ObjectPtrBox* InitObjectPtrBox(ObjectPtrBox* a)
    {
        *(void**)a = null;
        return a;
    }
    internal static unsafe OdStreamBuf* ObjectPtrBoxStream(ObjectPtrBox* a)
    {
        return *(OdStreamBuf**)a;
    }
    internal static unsafe OdRxDictionary* DictionaryPointerValue(DictionaryPointer* a)
    {
        return *(OdRxDictionary**)a;
    }
    internal static unsafe ObjectPointer* InitObjectPointer(ObjectPointer* a)
    {
        *(void**)a = null;
        return a;
    }
    /// <summary>
    /// Stores the pointer directly without calling any reference-count routine, whatever mode is
    /// passed.
    /// </summary>
    internal static unsafe TextPointer* AttachTextPointer(TextPointer* a, DWGDirectText* pObject, OdRxObjMod mode)
    {
        *(void**)a = pObject;
        return a;
    }
    internal static unsafe DWGDirectText* TextPointerValue(TextPointer* a)
    {
        return *(DWGDirectText**)a;
    }
    internal static unsafe void AddTextReference(TextObjectImpl* a)
    {
        // The text object's reference counter is embedded at offset 200.
        IncrementRefCount((OdRefCounter*)((byte*)a + 200));
    }
    internal static unsafe int TextReferenceCount(TextObjectImpl* a)
    {
        return RefCountValue((OdRefCounter*)((byte*)a + 200));
    }
    internal static unsafe OdStreamBuf* ObjectPtrBoxStreamAccess(ObjectPtrBox* a)
    {
        return *(OdStreamBuf**)a;
    }
    internal static unsafe BufferHandle.Buffer* BufferHandleHeader(BufferHandle* a)
    {
        // The data pointer is preceded by a 16-byte header, so the header starts 16 bytes before
        // it; BufferData reverses this step.
        return (BufferHandle.Buffer*)(*(byte**)a - 16);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBufferShared(BufferHandle* a)
    {
        // The header begins with its reference counter; a count above 1 means another holder
        // shares the same buffer.
        return RefCountValue((OdRefCounter*)(*(byte**)a - 16)) > 1;
    }
    internal static unsafe void IgnoreBytes(byte* a, uint b)
    {
    }
    internal static unsafe void FreeBufferMemory(void* p)
    {
        odrxFree(p);
    }
    internal static unsafe void ReleaseBufferMemory(void* p)
    {
        odrxFree(p);
    }
    internal static unsafe byte* BufferData(BufferHandle.Buffer* a)
    {
        // Data follows immediately after the 16-byte header.
        return (byte*)a + 16;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAvailable()
    {
        return true;
    }
    internal static unsafe Gdiplus.Color* InitBlackColor(Gdiplus.Color* a)
    {
        *(int*)a = -16777216;
        return a;
    }
    internal static unsafe uint ColorValue(Gdiplus.Color* a)
    {
        return *(uint*)a;
    }
    /// <summary>
    /// Passes the native bitmap pointer at offset 4 and the stored colour value to
    /// GdipCreateHBITMAPFromBitmap. A failure code is written into the field at offset 8 and
    /// returned. On success that field is left as it was.
    /// </summary>
    internal static unsafe Gdiplus.Status CreateBitmapHandle(Gdiplus.Bitmap* a, Gdiplus.Color* colorBackground, HBITMAP__** hbmReturn)
    {
        uint background = *(uint*)colorBackground;

        Gdiplus.Status result;

        Gdiplus.Status status = GdipCreateHBITMAPFromBitmap(*(Gdiplus.GpBitmap**)((byte*)a + 4), hbmReturn, background);

        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((byte*)a + 8) = (int)status;
            result = status;
        }
        else
        {
            result = Gdiplus.Status.Ok;
        }

        return result;
    }
    /// <summary>
    /// Only non-Ok codes are stored at offset 8, so an earlier failure stays recorded after later
    /// successes.
    /// </summary>
    internal static unsafe Gdiplus.Status RecordImageStatus(Gdiplus.Image* a, Gdiplus.Status status)
    {
        if (status != Gdiplus.Status.Ok)
        {
            *(int*)((byte*)a + 8) = (int)status;
            return status;
        }
        return Gdiplus.Status.Ok;
    }
    internal static unsafe void FreeGdiplusMemory(void* in_pVoid)
    {
        GdipFree(in_pVoid);
    }
    internal static unsafe void SetNativeImage(Gdiplus.Image* a, Gdiplus.GpImage* nativeImage)
    {
        *(Gdiplus.GpImage**)((byte*)a + 4) = nativeImage;
    }
    internal static unsafe void ReleaseSingleLock(CSingleLock* a)
    {
        UnlockSingleLock(a);
    }
    internal static unsafe void SerializeObject(CObject* a, CArchive* ar)
    {
    }
    internal static unsafe void AssertObjectValid(CObject* a)
    {
    }
    internal static unsafe void DumpObject(CObject* a, CDumpContext* dc)
    {
    }
    /// <summary>
    /// Enters the OS critical section embedded at offset 8. Only the exception code tested in the
    /// filter is turned into an MFC memory exception; any other exception keeps propagating.
    /// Reaching the end always returns 1.
    /// </summary>
    internal static unsafe int LockCriticalSection(CCriticalSection* a)
    {
        try
        {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)a + 8));
        }
        catch when (Marshal.GetExceptionCode() == -1073741801)
        {
            AfxThrowMemoryException();
        }
        return 1;
    }
    internal static unsafe int LockCriticalSection(CCriticalSection* a, uint dwTimeout)
    {
        // The timeout is not used; this overload waits exactly like the one without a timeout.
        return LockCriticalSection(a);
    }
    internal static unsafe int LockSyncObject(CSyncObject* a, int b, int* c)
    {
        return 1;
    }
    internal static unsafe int UnlockCriticalSection(CCriticalSection* a)
    {
        // Leaves the same embedded critical section at offset 8 that LockCriticalSection enters.
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)a + 8));
        return 1;
    }
    /// <summary>
    /// Returns 0 when initialisation raises the exception code checked in the filter, and 1
    /// otherwise.
    /// </summary>
    internal static unsafe int InitCriticalSection(CCriticalSection* a)
    {
        int result;
        try
        {
            InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)a + 8));
        }
        catch when (Marshal.GetExceptionCode() == -1073741801)
        {
            result = 0;
            return result;
        }
        return 1;
    }
    internal static unsafe void FreeObject(void* p)
    {
        delete(p);
    }
    internal static unsafe void* AllocateObject(uint nSize)
    {
        return @new(nSize);
    }
    internal static unsafe OdRxObject* ObjectIdentity(OdRxObject* a)
    {
        return a;
    }
    internal static unsafe OdGeVector3d* SetVector3d(OdGeVector3d* a, double xx, double yy, double zz)
    {
        *(double*)a = xx;
        *(double*)((byte*)a + 8) = yy;
        *(double*)((byte*)a + 16) = zz;
        return a;
    }
    /// <summary>
    /// Multiplies each component by 1/scale instead of dividing three times, so scale 4 gives a
    /// factor of 0.25. A zero scale yields infinities or NaN under IEEE arithmetic rather than an
    /// exception.
    /// </summary>
    internal static unsafe OdGeVector3d* DivideVector3d(OdGeVector3d* a, OdGeVector3d* b, double scale)
    {
        double inverse = 1.0 / scale;
        *(double*)b = *(double*)a * inverse;
        *(double*)((byte*)b + 8) = *(double*)((byte*)a + 8) * inverse;
        *(double*)((byte*)b + 16) = *(double*)((byte*)a + 16) * inverse;
        return b;
    }
    internal static unsafe OdGeVector3d* NegateVector3d(OdGeVector3d* a, OdGeVector3d* b)
    {
        *(double*)b = -*(double*)a;
        *(double*)((byte*)b + 8) = -*(double*)((byte*)a + 8);
        *(double*)((byte*)b + 16) = -*(double*)((byte*)a + 16);
        return b;
    }
    /// <summary>
    /// Writes a + vect into b; the three doubles sit at offsets 0, 8 and 16.
    /// </summary>
    internal static unsafe OdGePoint3d* AddVectorToPoint(OdGePoint3d* a, OdGePoint3d* b, OdGeVector3d* vect)
    {
        *(double*)b = *(double*)vect + *(double*)a;
        *(double*)((byte*)b + 8) = *(double*)((byte*)vect + 8) + *(double*)((byte*)a + 8);
        *(double*)((byte*)b + 16) = *(double*)((byte*)vect + 16) + *(double*)((byte*)a + 16);
        return b;
    }
    internal static unsafe OdGeVector3d* SubtractPoints3d(OdGePoint3d* a, OdGeVector3d* b, OdGePoint3d* point)
    {
        *(double*)b = *(double*)a - *(double*)point;
        *(double*)((byte*)b + 8) = *(double*)((byte*)a + 8) - *(double*)((byte*)point + 8);
        *(double*)((byte*)b + 16) = *(double*)((byte*)a + 16) - *(double*)((byte*)point + 16);
        return b;
    }
    /// <summary>
    /// Adds both corners of the second box, at offsets 0 and 24 (three doubles each), so a grows to
    /// cover it.
    /// </summary>
    internal static unsafe void ExtendExtents(OdGeExtents3d* a, OdGeExtents3d* extents)
    {
        ExtentsAddPoint(a, (OdGePoint3d*)extents);
        ExtentsAddPoint(a, (OdGePoint3d*)((byte*)extents + 24));
    }
    internal static unsafe OdGsDCPoint* SetDevicePoint(OdGsDCPoint* a, int xx, int yy)
    {
        *(int*)a = xx;
        *(int*)((byte*)a + 4) = yy;
        return a;
    }
    /// <summary>
    /// The arguments come as xMin, xMax, yMin, yMax, but memory stores them as xMin, yMin, xMax,
    /// yMax, so the rectangle is two points of two ints each.
    /// </summary>
    internal static unsafe OdGsDCRect* SetDeviceRect(OdGsDCRect* a, int xMin, int xMax, int yMin, int yMax)
    {
        *(int*)a = xMin;
        *(int*)((byte*)a + 4) = yMin;
        *(int*)((byte*)a + 8) = xMax;
        *(int*)((byte*)a + 12) = yMax;
        return a;
    }
    internal static unsafe VariantPointer* InitVariantPointer(VariantPointer* a)
    {
        *(void**)a = null;
        return a;
    }
    internal static unsafe OdRxVariant* VariantPointerValue(VariantPointer* a)
    {
        return *(OdRxVariant**)a;
    }
    internal static unsafe OdRxVariant* VariantPointerAccess(VariantPointer* a)
    {
        return *(OdRxVariant**)a;
    }
    internal static unsafe void AddObjectReference(RefCountedObject* a)
    {
        // This object's reference counter sits at offset 20.
        IncrementRefCount((OdRefCounter*)((byte*)a + 20));
    }
    internal static unsafe int ObjectReferenceCount(RefCountedObject* a)
    {
        return RefCountValue((OdRefCounter*)((byte*)a + 20));
    }
    internal static unsafe OdDbObject* DbObjectPointerValue(DbObjectPointer* a)
    {
        return *(OdDbObject**)a;
    }
    /// <summary>
    /// The holder is nulled first so the query helper starts from an empty holder before it fills
    /// it in.
    /// </summary>
    internal static unsafe ObjectPointer* InitObjectPointer(ObjectPointer* a, OdRxObject* pObject)
    {
        *(void**)a = null;
        QueryObjectPointer(a, pObject);
        return a;
    }
    internal static unsafe OdDbDatabase* DatabaseOf(ObjectPointer* a)
    {
        return *(OdDbDatabase**)a;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SameObject(ObjectPointer* a, ObjectPointer* pObject)
    {
        // Compares identity only, meaning the stored addresses, not object contents.
        return *(void**)a == *(void**)pObject;
    }
    internal static unsafe ViewPointer* InitViewPointer(ViewPointer* a)
    {
        *(void**)a = null;
        return a;
    }
    internal static unsafe OdGsView* ViewPointerValue(ViewPointer* a)
    {
        return *(OdGsView**)a;
    }
    internal static unsafe OdGsView* ViewPointerAccess(ViewPointer* a)
    {
        return *(OdGsView**)a;
    }
    internal static unsafe DevicePointer* InitDevicePointer(DevicePointer* a)
    {
        *(void**)a = null;
        return a;
    }
    internal static unsafe OdGsDevice* DevicePointerValue(DevicePointer* a)
    {
        return *(OdGsDevice**)a;
    }
    internal static unsafe ModulePointer* InitModulePointer(ModulePointer* a, OdBaseObjectPtr* pObject)
    {
        *(void**)a = null;
        // Passes the raw object held by the source pointer to the query helper, which decides what
        // to store.
        QueryModulePointer(a, *(OdRxObject**)pObject);
        return a;
    }
    internal static unsafe OdGsModule* ModulePointerValue(ModulePointer* a)
    {
        return *(OdGsModule**)a;
    }
    internal static unsafe RasterImagePointer* InitRasterImagePointer(RasterImagePointer* a, OdRxObjectPtr* pObject)
    {
        *(void**)a = null;
        QueryRasterImagePointer(a, *(OdRxObject**)pObject);
        return a;
    }
    internal static unsafe OdGiRasterImage* RasterImagePointerValue(RasterImagePointer* a)
    {
        return *(OdGiRasterImage**)a;
    }
    internal static unsafe ContextPointer* InitContextPointer(ContextPointer* a)
    {
        *(void**)a = null;
        return a;
    }
    internal static unsafe ContextPointer* InitContextPointer(ContextPointer* a, OdRxObjectPtr* pObject)
    {
        *(void**)a = null;
        QueryContextPointer(a, *(OdRxObject**)pObject);
        return a;
    }
    internal static unsafe OdGiContextForDbDatabase* ContextPointerValue(ContextPointer* a)
    {
        return *(OdGiContextForDbDatabase**)a;
    }
    internal static unsafe OdGiContextForDbDatabase* ContextPointerAccess(ContextPointer* a)
    {
        return *(OdGiContextForDbDatabase**)a;
    }
    /// <summary>
    /// Adopts the variant pointer as is, with no reference-count call.
    /// </summary>
    internal static unsafe VariantPointer* InitVariantPointer(VariantPointer* a, OdRxVariant* pObject, OdRxObjMod mode)
    {
        *(void**)a = pObject;
        return a;
    }
    internal static unsafe void* AllocateRxMemory(uint s)
    {
        return odrxAlloc(s);
    }
    internal static unsafe void FreeRxMemory(void* p)
    {
        odrxFree(p);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SameObject(ObjectPointer* a, void* pObject)
    {
        return *(void**)a == pObject;
    }
    internal static unsafe OdGsView* ViewPointerGet(ViewPointer* a)
    {
        return *(OdGsView**)a;
    }
    internal static unsafe OdGsDevice* DevicePointerGet(DevicePointer* a)
    {
        return *(OdGsDevice**)a;
    }
    internal static unsafe OdGiContextForDbDatabase* ContextPointerGet(ContextPointer* a)
    {
        return *(OdGiContextForDbDatabase**)a;
    }
    internal static unsafe uint* ObjectHeaderData(ObjectHeader* a)
    {
        return *(uint**)a;
    }
    internal static unsafe ObjectHeader.Buffer* ObjectHeaderBuffer(ObjectHeader* a)
    {
        // Like BufferHandleHeader, the header lies 16 bytes before the element data.
        return (ObjectHeader.Buffer*)(*(byte**)a - 16);
    }
    internal static unsafe void CopyUInt32s(uint* pDestination, uint* pSource, uint numElements)
    {
        // The element count is shifted left by 2 to get bytes, so 5 uints move 20 bytes; memmove
        // allows the regions to overlap.
        memmove(pDestination, pSource, numElements << 2);
    }
    internal static unsafe uint* HeaderBufferData(ObjectHeader.Buffer* a)
    {
        return (uint*)((byte*)a + 16);
    }
    internal static unsafe void AddHeaderReference(ObjectHeader.Buffer* a)
    {
        // The header buffer begins with its reference counter, so the buffer address is used as
        // the counter.
        IncrementRefCount((OdRefCounter*)a);
    }
}
