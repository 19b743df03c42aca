/*
 * Low-level helpers that work on the raw 32-bit layout of map, list and vector containers, their
 * iterators and small pointer holders, reading and writing fields at fixed byte offsets. The
 * Construct and Allocate routines set up a container by putting into its first word a pointer to a
 * 4-byte block that holds the container's own address. Every iterator built here copies that word
 * into its first field and keeps an element or node pointer in its second field, at offset 4. The
 * comparison and distance routines rely on that shared word: two iterators are only compared when
 * both carry the same non-zero value, otherwise _invalid_parameter_noinfo is called. Vectors keep
 * first, last and end-of-storage pointers at offsets 12, 16 and 20, which the begin, end,
 * indexing, size and reserve helpers read and write, while other helpers fill, copy and reverse
 * element arrays and reach reference-counted data through a 16-byte header.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal static std.aao* AllocateAuxHolder(std.aao* container, std.aah* allocator)
    {
        void* memory = @new(4u);
        std._Aux_cont* auxiliary = null;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)container;
                auxiliary = (std._Aux_cont*)memory;
            }
        }
        catch
        {
            // On an exception the block is released and the exception rethrown, so the container's
            // first word is not written.
            delete(memory, memory);
            throw;
        }

        *(int*)container = (int)auxiliary;
        return container;
    }

    internal static void ReleaseNodePointer(std.aaf._Node* node)
    {
    }

    internal static void ReleaseNodeHandle(std.aaf._Node** node)
    {
    }

    /// <summary>
    /// Exchanges the two bytes through a temporary; when both pointers hold the same address
    /// nothing is written.
    /// </summary>
    internal static void SwapBytes(sbyte* left, sbyte* right)
    {
        if (left != right)
        {
            sbyte swapped = *left;
            *left = *right;
            *right = swapped;
        }
    }

    /// <summary>
    /// Returns target unchanged; source is not read.
    /// </summary>
    internal static std.aaq* ForwardAllocatorRef(std.aaq* target, std.aah* source)
    {
        return target;
    }

    internal static std.aap* ForwardAllocatorPointer(std.aap* target, std.aah* source)
    {
        return target;
    }

    /// <summary>
    /// Copies the 4-byte node pointer from value into destination; a null destination skips the
    /// write, and value is read only when destination is non-null.
    /// </summary>
    internal static void AssignNodePointer(std.aaf._Node** destination, std.aaf._Node** value)
    {
        if (destination != null)
        {
            *(int*)destination = *(int*)value;
        }
    }

    internal static std.AllocatorRef* ForwardSelfReference(std.AllocatorRef* target, std.aah* source)
    {
        return target;
    }

    /// <summary>
    /// Sets the three minimum coordinates (bytes 0 to 23) to 1e+20 and the three maximum
    /// coordinates (bytes 24 to 47) to -1e+20, so the box starts inverted, with the minimum above
    /// the maximum on every axis.
    /// </summary>
    internal static OdGeExtents3d* InitializeExtents3d(OdGeExtents3d* extents)
    {
        *(double*)extents = 1e+20;
        *(double*)((int)extents + 8) = 1e+20;
        *(double*)((int)extents + 16) = 1e+20;
        *(double*)((int)extents + 24) = -1e+20;
        *(double*)((int)extents + 32) = -1e+20;
        *(double*)((int)extents + 40) = -1e+20;
        return extents;
    }

    /// <summary>
    /// Casts the cache to std.aas, hands it to hjn and returns the same pointer for chaining.
    /// </summary>
    internal static CEntityBoundsCache* ClearBoundsCache(CEntityBoundsCache* cache)
    {
        hjn((std.aas*)cache);
        return cache;
    }

    /// <summary>
    /// Reinterprets the slot's first word as a drawable pointer; ReadNodeLinkCopy does the same.
    /// </summary>
    internal static OdGiDrawable* ReadNodeLink(ValueSlot* slot)
    {
        return (OdGiDrawable*)(*(int*)slot);
    }

    /// <summary>
    /// Zeroes the holder's single word before passing hka the raw pointer stored in objectPtr, so
    /// hka starts from an empty holder whatever the memory held before.
    /// </summary>
    internal static ObjectPointerHolder* InitFromObjectPtr(ObjectPointerHolder* holder, OdBaseObjectPtr* objectPtr)
    {
        *(int*)holder = 0;
        hka(holder, *(int*)objectPtr);
        return holder;
    }

    internal static OdDbCurve* GetObjectPointer(ObjectPointerHolder* holder)
    {
        return (OdDbCurve*)(*(int*)holder);
    }

    /// <summary>
    /// The node pointer is taken from the map at offset 24 and stored at offset 4, and the
    /// container word is copied from the map's first word, so the iterator can be compared with
    /// others from the same map.
    /// </summary>
    internal static std.yw.iterator* CreateBeginIterator(std.yw* map, std.yw.iterator* iterator)
    {
        *(int*)((int)iterator + 4) = *(int*)((int)map + 24);
        *(int*)iterator = *(int*)map;
        return iterator;
    }

    /// <summary>
    /// Both iterators must share the same non-zero container word, or _invalid_parameter_noinfo is
    /// called; the result then compares only the node pointers at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ConstIteratorNotEqual(std.yw.const_iterator* left, std.yw.const_iterator* right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((int)left + 4) != *(int*)((int)right + 4);
    }

    /// <summary>
    /// Frees the block whose address sits in the buffer's first word; that word itself is not
    /// reset.
    /// </summary>
    internal static void ReleaseAavBuffer(std.aav* buffer)
    {
        delete((void*)(*(int*)buffer));
    }

    internal static void ReleaseAawBuffer(std.aaw* buffer)
    {
        delete((void*)(*(int*)buffer));
    }

    internal static void ReleaseZkBuffer(std.zk* buffer)
    {
        delete((void*)(*(int*)buffer));
    }

    internal static void ReleaseAaxBuffer(std.aax* buffer)
    {
        delete((void*)(*(int*)buffer));
    }

    internal static OdGiDrawable* ReadNodeLinkCopy(ValueSlot* slot)
    {
        return (OdGiDrawable*)(*(int*)slot);
    }

    internal static OdDbCurve* ReadObjectPointer(ObjectPointerHolder* holder)
    {
        return (OdDbCurve*)(*(int*)holder);
    }

    /// <summary>
    /// The node's value area starts 16 bytes into the node; GetNodeZrPointer returns the same
    /// address under another type.
    /// </summary>
    internal static ValueSlot* GetNodeValuePointer(std.zk._Node* node)
    {
        return (ValueSlot*)((int)node + 16);
    }

    /// <summary>
    /// Looks up the node for key through hky, stores it as the iterator's node pointer, then copies
    /// the map's first word in as the container word. The node returned by hky is stored unchanged.
    /// </summary>
    internal static std.yw.iterator* FindIteratorByKey(std.yw* map, std.yw.iterator* iterator, ValueSlot* key)
    {
        std.zk._Node* node = hky(map, key);
        *(int*)iterator = 0;
        *(int*)((int)iterator + 4) = (int)node;
        if (map == null)
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)map;
        return iterator;
    }

    internal static ValueSlot* CastToKeyValue(std.zr* value)
    {
        // Reinterprets the pointer without moving it, so a std.zr taken from offset 16 of a node
        // and the ValueSlot at that offset share one address.
        return (ValueSlot*)value;
    }

    internal static void ReleaseAbfBuffer(std.abf* buffer)
    {
        delete((void*)(*(int*)buffer));
    }

    internal static std.aay* PassAllocatorThrough(std.aay* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Orders drawables by raw address; the comparer is not read, so neither of two drawables is
    /// less than the other only when they are the same pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLessPointer(AllocatorArgument* comparer, OdGiDrawable* lhs, OdGiDrawable* rhs)
    {
        return lhs < rhs;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ConstIteratorEqual(std.yw.const_iterator* left, std.yw.const_iterator* right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((int)left + 4) == *(int*)((int)right + 4);
    }

    /// <summary>
    /// Returns the node pointer kept in the iterator's second word, at offset 4.
    /// </summary>
    internal static std.zk._Node* GetIteratorNode(std.yw.const_iterator* iterator)
    {
        return (std.zk._Node*)(*(int*)((int)iterator + 4));
    }

    /// <summary>
    /// Zeroes the container word first, stores the node at offset 4, then copies the map's first
    /// word in; a null map calls _invalid_parameter_noinfo before that copy.
    /// </summary>
    internal static std.yw.iterator* CreateIteratorFromNode(std.yw.iterator* iterator, std.zk._Node* node, std.yw* map)
    {
        *(int*)iterator = 0;
        *(int*)((int)iterator + 4) = (int)node;
        if (map == null)
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)map;
        return iterator;
    }

    /// <summary>
    /// Advances in place through hln, casting to the const iterator, which is written with the same
    /// two-word layout; IncrementConstIterator makes the same call.
    /// </summary>
    internal static std.yw.iterator* AdvanceIterator(std.yw.iterator* iterator)
    {
        hln((std.yw.const_iterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// Offset 168 lies past the value area that starts at offset 16 of the node.
    /// </summary>
    internal static sbyte* GetNodeSbytePointer(std.zk._Node* node)
    {
        return (sbyte*)((int)node + 168);
    }

    internal static std.zr* GetNodeZrPointer(std.zk._Node* node)
    {
        return (std.zr*)((int)node + 16);
    }

    /// <summary>
    /// Ignores the map and returns a fixed constant, the same one GetAllocSignatureCode returns.
    /// </summary>
    internal static uint GetMapSignatureCode(std.yw* map)
    {
        return 28256363u;
    }

    [SpecialName]
    internal static std.aay* AssignAllocator(std.aay* target, std.aay* source)
    {
        return target;
    }

    internal static void ReleaseNodeLink(std.abg* allocator, std.zk._Node** node)
    {
    }

    /// <summary>
    /// Same steps as CreateIteratorFromNode, building the const form of the iterator.
    /// </summary>
    internal static std.yw.const_iterator* CreateConstIteratorFromNode(std.yw.const_iterator* iterator, std.zk._Node* node, std.yw* map)
    {
        *(int*)iterator = 0;
        *(int*)((int)iterator + 4) = (int)node;
        if (map == null)
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)map;
        return iterator;
    }

    internal static std.yw.const_iterator* IncrementConstIterator(std.yw.const_iterator* iterator)
    {
        hln(iterator);
        return iterator;
    }

    /// <summary>
    /// Zeroes the handle's first word and returns the handle for chaining.
    /// </summary>
    internal static std.abh* ClearAbhHandle(std.abh* handle)
    {
        *(int*)handle = 0;
        return handle;
    }

    internal static std.abi* ClearAbiHandle(std.abi* handle)
    {
        *(int*)handle = 0;
        return handle;
    }

    internal static uint GetAllocSignatureCode(std.aay* allocator)
    {
        return 28256363u;
    }

    /// <summary>
    /// Same holder setup as AllocateAuxHolder; argument and allocator are not read.
    /// </summary>
    internal static std.zk* ConstructZkWithAllocator(std.zk* container, AllocatorArgument* argument, std.aay* allocator)
    {
        void* memory = @new(4u);
        std._Aux_cont* auxiliary = null;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)container;
                auxiliary = (std._Aux_cont*)memory;
            }
        }
        catch
        {
            delete(memory, memory);
            throw;
        }

        *(int*)container = (int)auxiliary;
        return container;
    }

    internal static void AssignNodeLink(std.abg* allocator, std.zk._Node** destination, std.zk._Node** value)
    {
        if (destination != null)
        {
            *(int*)destination = *(int*)value;
        }
    }

    /// <summary>
    /// Unlike IncrementConstIterator, which calls hln, this advance goes through hlv.
    /// </summary>
    internal static std.yw.const_iterator* AdvanceConstIterator(std.yw.const_iterator* iterator)
    {
        hlv(iterator);
        return iterator;
    }

    /// <summary>
    /// Same steps as ConstructZkWithAllocator; the by-value argument and the allocator are not
    /// read.
    /// </summary>
    internal static std.aax* ConstructAaxWithAllocator(std.aax* container, AllocatorArgument argument, std.aay* allocator)
    {
        void* memory = @new(4u);
        std._Aux_cont* auxiliary = null;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)container;
                auxiliary = (std._Aux_cont*)memory;
            }
        }
        catch
        {
            delete(memory, memory);
            throw;
        }

        *(int*)container = (int)auxiliary;
        return container;
    }

    internal static std.abf* ConstructAbfWithAllocator(std.abf* container, std.aay* allocator)
    {
        void* memory = @new(4u);
        std._Aux_cont* auxiliary = null;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)container;
                auxiliary = (std._Aux_cont*)memory;
            }
        }
        catch
        {
            delete(memory, memory);
            throw;
        }

        *(int*)container = (int)auxiliary;
        return container;
    }

    internal static void ReleaseNodeHandleEmpty(std.zk._Node** node)
    {
    }

    internal static std.abg* ForwardAbgAllocator(std.abg* target, std.aay* source)
    {
        return target;
    }

    internal static std.zl* ForwardZlAllocator(std.zl* target, std.aay* source)
    {
        return target;
    }

    /// <summary>
    /// Copies one 4-byte word from value into destination when destination is non-null, like
    /// AssignNodePointer and AssignNodeLink.
    /// </summary>
    internal static void AssignNodeHandle(std.zk._Node** destination, std.zk._Node** value)
    {
        if (destination != null)
        {
            *(int*)destination = *(int*)value;
        }
    }

    internal static std.AllocatorRef* ForwardVhAllocator(std.AllocatorRef* target, std.aay* source)
    {
        return target;
    }

    /// <summary>
    /// Reads all 8 bytes of the handle as one 64-bit value and returns it unsigned.
    /// </summary>
    internal static ulong GetHandleValue(OdDbHandle* handle)
    {
        return (ulong)(*(long*)handle);
    }

    /// <summary>
    /// Writes 0 into the id's single word and returns the id.
    /// </summary>
    internal static OdDbObjectId* ClearObjectId(OdDbObjectId* objectId)
    {
        *(int*)objectId = 0;
        return objectId;
    }

    /// <summary>
    /// Fills handle through nmz from the object and returns the same handle pointer.
    /// </summary>
    internal static OdDbHandle* GetObjectHandle(OdDbObject* dbObject, OdDbHandle* handle)
    {
        nmz(dbObject, handle);
        return handle;
    }

    /// <summary>
    /// The scaled bounds sit 104 bytes into the node; the plain bounds used by
    /// IntersectBoundsStatus sit at 32.
    /// </summary>
    internal static CBounds2d* GetScaledBoundsPointer(CEntityNode* node)
    {
        return (CBounds2d*)((int)node + 104);
    }

    /// <summary>
    /// Returns kIntersectUnknown when the query bounds fail both validity checks. Otherwise gjj
    /// compares the node's bounds at offset 32 with them. If the flag byte behind useScaledBounds
    /// is non-zero and that result is neither kIntersectOk nor kIntersectOpIn, gjj compares the
    /// node's scaled bounds at offset 104 with scaledBounds and that result is returned instead.
    /// Example: flag 1 and a first result of kIntersectOpIn; the scaled pair is not examined and
    /// kIntersectOpIn is returned.
    /// </summary>
    internal static OdGeExtents2d.IntersectionStatus IntersectBoundsStatus(CEntityNode* node, CBounds2d* bounds, CBounds2d* scaledBounds, bool* useScaledBounds)
    {
        if (!IsBoundsExtentsValid(bounds) && !IsBoundsPointsValid(bounds))
        {
            return OdGeExtents2d.IntersectionStatus.kIntersectUnknown;
        }

        OdGeExtents2d.IntersectionStatus intersectionStatus = gjj((CBounds2d*)((int)node + 32), bounds);
        if (*(byte*)useScaledBounds != 0 && intersectionStatus != OdGeExtents2d.IntersectionStatus.kIntersectOk && intersectionStatus != OdGeExtents2d.IntersectionStatus.kIntersectOpIn)
        {
            intersectionStatus = gjj((CBounds2d*)((int)node + 104), scaledBounds);
        }

        return intersectionStatus;
    }

    internal static OdStreamBuf* GetStreamBufPointer(ObjectPtrBox* box)
    {
        return (OdStreamBuf*)(*(int*)box);
    }

    /// <summary>
    /// Zeroes the holder before fzk receives the raw pointer from objectPtr, the same order as
    /// InitFromObjectPtr.
    /// </summary>
    internal static ObjectHolder* InitObjectHolderFromObject(ObjectHolder* holder, OdBaseObjectPtr* objectPtr)
    {
        *(int*)holder = 0;
        fzk(holder, *(int*)objectPtr);
        return holder;
    }

    internal static OdDbEntity* GetEntityPointer(ElementPointer* element)
    {
        return (OdDbEntity*)(*(int*)element);
    }

    /// <summary>
    /// Reads first (offset 12) and checks that it does not lie above last (offset 16); a vector
    /// with first above last calls _invalid_parameter_noinfo. The iterator gets the vector's first
    /// word as its container word and first as its position. An empty vector, with first equal to
    /// last, passes.
    /// </summary>
    internal static std.PointerRange* MakeBeginIterator(std.yj* vector, std.PointerRange* range)
    {
        ElementPointer* first = (ElementPointer*)(*(int*)((int)vector + 12));
        *(int*)range = 0;
        if ((uint)first > (uint)(*(int*)((int)vector + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)range = *(int*)vector;
        *(int*)((int)range + 4) = (int)first;
        return range;
    }

    internal static std.ConstPointerRange* MakeBeginConstIterator(std.yj* vector, std.ConstPointerRange* range)
    {
        ElementPointer* first = (ElementPointer*)(*(int*)((int)vector + 12));
        *(int*)range = 0;
        if ((uint)first > (uint)(*(int*)((int)vector + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)range = *(int*)vector;
        *(int*)((int)range + 4) = (int)first;
        return range;
    }

    /// <summary>
    /// Same order check as MakeBeginIterator, but the stored position is last, the one-past-the-end
    /// pointer.
    /// </summary>
    internal static std.PointerRange* MakeEndIterator(std.yj* vector, std.PointerRange* range)
    {
        ElementPointer* last = (ElementPointer*)(*(int*)((int)vector + 16));
        *(int*)range = 0;
        if ((uint)(*(int*)((int)vector + 12)) > (uint)last)
        {
            _invalid_parameter_noinfo();
        }

        *(int*)range = *(int*)vector;
        *(int*)((int)range + 4) = (int)last;
        return range;
    }

    internal static std.ConstPointerRange* MakeEndConstIterator(std.yj* vector, std.ConstPointerRange* range)
    {
        ElementPointer* last = (ElementPointer*)(*(int*)((int)vector + 16));
        *(int*)range = 0;
        if ((uint)(*(int*)((int)vector + 12)) > (uint)last)
        {
            _invalid_parameter_noinfo();
        }

        *(int*)range = *(int*)vector;
        *(int*)((int)range + 4) = (int)last;
        return range;
    }

    /// <summary>
    /// Element count is (last - first) &gt;&gt; 2 because each element is 4 bytes; any index from
    /// that count upward calls _invalid_parameter_noinfo. Example: first 0x1000 and last 0x1010
    /// give 16 bytes and 4 elements, so index 3 returns 0x100C and index 4 is rejected.
    /// </summary>
    internal static ElementPointer* GetElementAt(std.yj* vector, uint index)
    {
        if (index >= (uint)(*(int*)((int)vector + 16) - *(int*)((int)vector + 12) >> 2))
        {
            _invalid_parameter_noinfo();
        }

        return (ElementPointer*)(*(int*)((int)vector + 12) + (int)(index * 4u));
    }

    /// <summary>
    /// The 8-byte form of MakeBeginIterator: same offsets and the same order check.
    /// </summary>
    internal static std.abm* MakeBeginU64Iterator(std.abn* vector, std.abm* iterator)
    {
        ulong* first = (ulong*)(*(int*)((int)vector + 12));
        *(int*)iterator = 0;
        if ((uint)first > (uint)(*(int*)((int)vector + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)vector;
        *(int*)((int)iterator + 4) = (int)first;
        return iterator;
    }

    internal static std.abm* MakeEndU64Iterator(std.abn* vector, std.abm* iterator)
    {
        ulong* last = (ulong*)(*(int*)((int)vector + 16));
        *(int*)iterator = 0;
        if ((uint)(*(int*)((int)vector + 12)) > (uint)last)
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)vector;
        *(int*)((int)iterator + 4) = (int)last;
        return iterator;
    }

    /// <summary>
    /// The count uses &gt;&gt; 3 for 8-byte elements. Example: a 24-byte span holds 3 values; index
    /// 2 returns first + 16 and index 3 is rejected.
    /// </summary>
    internal static ulong* GetU64ElementAt(std.abn* vector, uint index)
    {
        if (index >= (uint)(*(int*)((int)vector + 16) - *(int*)((int)vector + 12) >> 3))
        {
            _invalid_parameter_noinfo();
        }

        return (ulong*)(*(int*)((int)vector + 12) + (int)(index * 8u));
    }

    internal static void ReleaseAboBuffer(std.abo* buffer)
    {
        delete((void*)(*(int*)buffer));
    }

    internal static void ReleaseAbsBuffer(std.abs* buffer)
    {
        delete((void*)(*(int*)buffer));
    }

    /// <summary>
    /// The buffer's first word points at its data, and the header lies 16 bytes before it;
    /// GetBufferData adds the 16 back.
    /// </summary>
    internal static RefCountedBuffer.Buffer* GetBufferHeader(RefCountedBuffer* buffer)
    {
        return (RefCountedBuffer.Buffer*)(*(int*)buffer - 16);
    }

    /// <summary>
    /// Capacity is (end of storage at offset 20 - first) &gt;&gt; 2, or 0 when first is null.
    /// Example: first 0x2000 and end 0x2020 give 32 bytes, capacity 8.
    /// </summary>
    internal static uint ComputeVectorCapacity(std.yj* vector)
    {
        uint first = (uint)(*(int*)((int)vector + 12));
        int result;
        if (first == 0)
        {
            result = 0;
        }
        else
        {
            result = *(int*)((int)vector + 20) - (int)first >> 2;
        }

        return (uint)result;
    }

    /// <summary>
    /// Clears first, last and end, then returns false for a zero capacity without allocating. Any
    /// storage the vector pointed to before is overwritten here, not released.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReserveVector(std.yj* vector, uint capacity)
    {
        *(int*)((int)vector + 12) = 0;
        *(int*)((int)vector + 16) = 0;
        *(int*)((int)vector + 20) = 0;
        if (capacity == 0)
        {
            return false;
        }

        // A count above 1073741823, the value GetMaxVectorSize returns, goes to hpc before any
        // allocation.
        if (1073741823u < capacity)
        {
            hpc();
        }

        // gxe receives the allocator area at offset 8. first and last both start at the new
        // storage, so the vector is empty, and end marks the capacity. Example: capacity 3 at
        // 0x3000 gives end 0x300C.
        ElementPointer* storage = gxe((std.zc*)((int)vector + 8), capacity);
        *(int*)((int)vector + 12) = (int)storage;
        *(int*)((int)vector + 16) = (int)storage;
        *(int*)((int)vector + 20) = (int)capacity * 4 + (int)storage;
        return true;
    }

    internal static std.abo* ConstructAboWithAllocator(std.abo* container, std.zc* allocator)
    {
        void* memory = @new(4u);
        std._Aux_cont* auxiliary = null;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)container;
                auxiliary = (std._Aux_cont*)memory;
            }
        }
        catch
        {
            delete(memory, memory);
            throw;
        }

        *(int*)container = (int)auxiliary;
        return container;
    }

    /// <summary>
    /// The pointer must lie between first and last inclusive, so the one-past-the-end position is
    /// accepted; a null vector or a pointer outside that range calls _invalid_parameter_noinfo.
    /// </summary>
    internal static std.PointerRange* MakeIteratorFromPointer(std.PointerRange* iterator, ElementPointer* pointer, std._Container_base_aux* vector)
    {
        *(int*)iterator = 0;
        if (vector == null || (uint)(*(int*)((int)vector + 12)) > (uint)pointer || (uint)pointer > (uint)(*(int*)((int)vector + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)vector;
        *(int*)((int)iterator + 4) = (int)pointer;
        return iterator;
    }

    internal static std.ConstPointerRange* MakeConstIteratorFromPointer(std.ConstPointerRange* iterator, ElementPointer* pointer, std._Container_base_aux* vector)
    {
        *(int*)iterator = 0;
        if (vector == null || (uint)(*(int*)((int)vector + 12)) > (uint)pointer || (uint)pointer > (uint)(*(int*)((int)vector + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)vector;
        *(int*)((int)iterator + 4) = (int)pointer;
        return iterator;
    }

    /// <summary>
    /// Number of 64-bit values between first and last: the byte span shifted right by 3.
    /// </summary>
    internal static uint GetU64Count(std.abn* vector)
    {
        return (uint)(*(int*)((int)vector + 16) - *(int*)((int)vector + 12) >> 3);
    }

    /// <summary>
    /// Frees the storage only when first is non-zero, then resets all three pointers, leaving a
    /// vector with no capacity that ReserveU64Vector can set up again.
    /// </summary>
    internal static void ClearU64Vector(std.abn* vector)
    {
        uint first = (uint)(*(int*)((int)vector + 12));
        if (first != 0)
        {
            delete((void*)first);
        }

        *(int*)((int)vector + 12) = 0;
        *(int*)((int)vector + 16) = 0;
        *(int*)((int)vector + 20) = 0;
    }

    internal static std.abs* ConstructAbsWithAllocator(std.abs* container, std.abp* allocator)
    {
        void* memory = @new(4u);
        std._Aux_cont* auxiliary = null;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)container;
                auxiliary = (std._Aux_cont*)memory;
            }
        }
        catch
        {
            delete(memory, memory);
            throw;
        }

        *(int*)container = (int)auxiliary;
        return container;
    }

    internal static void ReleaseAbtBuffer(std.abt* buffer)
    {
        delete((void*)(*(int*)buffer));
    }

    internal static std.abp* ForwardAbpAllocator(std.abp* allocator)
    {
        return allocator;
    }

    [SpecialName]
    internal static std.abp* AssignAbpAllocator(std.abp* target, std.abp* source)
    {
        return target;
    }

    internal static std.abm* MakeU64Iterator(std.abm* iterator, ulong* pointer, std._Container_base_aux* vector)
    {
        *(int*)iterator = 0;
        if (vector == null || (uint)(*(int*)((int)vector + 12)) > (uint)pointer || (uint)pointer > (uint)(*(int*)((int)vector + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)vector;
        *(int*)((int)iterator + 4) = (int)pointer;
        return iterator;
    }

    /// <summary>
    /// Data starts right after the 16-byte header, the inverse of GetBufferHeader.
    /// </summary>
    internal static OdDbObjectId* GetBufferData(RefCountedBuffer.Buffer* buffer)
    {
        return (OdDbObjectId*)((int)buffer + 16);
    }

    internal static void ReleaseRefCountedBuffer(RefCountedBuffer.Buffer* buffer)
    {
        njt((OdRefCounter*)buffer);
    }

    /// <summary>
    /// Locates the header 16 bytes before the data pointer and reports shared when njs returns more
    /// than 1 for it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBufferShared(RefCountedBuffer* buffer)
    {
        return njs(*(int*)buffer - 16) > 1;
    }

    /// <summary>
    /// Each object id is 4 bytes, so count &lt;&lt; 2 is the byte length; memmove lets the two
    /// ranges overlap. Example: count 5 moves 20 bytes.
    /// </summary>
    internal static void CopyObjectIds(OdDbObjectId* destination, OdDbObjectId* source, uint count)
    {
        memmove(destination, source, count << 2);
    }

    internal static void AssignObjectId2(OdDbObjectId* element, OdDbObjectId* value)
    {
        *(int*)element = *(int*)value;
    }

    internal static void ConstructObjectIdsNoop(OdDbObjectId* elements, uint count)
    {
    }

    /// <summary>
    /// Fixed limit that matches the check in ReserveVector.
    /// </summary>
    internal static uint GetMaxVectorSize(std.yj* vector)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same container-word check as IteratorEqual, then the element difference: the byte difference
    /// of the positions shifted right by 2. Example: left at 0x1010 and right at 0x1000 give 4;
    /// swapped, they give -4.
    /// </summary>
    internal static int IteratorDistance(std.ConstPointerRange* left, std.ConstPointerRange* right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((int)left + 4) - *(int*)((int)right + 4) >> 2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorNotEqual(std.ConstPointerRange* left, std.ConstPointerRange* right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((int)left + 4) != *(int*)((int)right + 4);
    }

    /// <summary>
    /// The 8-byte form of ReserveVector: 536870911 equals GetU64MaxSize, hpx is called above it,
    /// hpy allocates from the area at offset 8, and end is storage + capacity * 8.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReserveU64Vector(std.abn* vector, uint capacity)
    {
        *(int*)((int)vector + 12) = 0;
        *(int*)((int)vector + 16) = 0;
        *(int*)((int)vector + 20) = 0;
        if (capacity == 0)
        {
            return false;
        }

        if (536870911u < capacity)
        {
            hpx();
        }

        ulong* storage = hpy((std.abp*)((int)vector + 8), capacity);
        *(int*)((int)vector + 12) = (int)storage;
        *(int*)((int)vector + 16) = (int)storage;
        *(int*)((int)vector + 20) = (int)capacity * 8 + (int)storage;
        return true;
    }

    internal static void DeclareU64Range(std.abn* vector, ulong* first, ulong* last)
    {
    }

    /// <summary>
    /// Writes count copies of *value from destination onward and returns the pointer just past the
    /// last write; count 0 writes nothing and returns destination. Example: count 3 at 0x4000 fills
    /// 0x4000, 0x4008 and 0x4010 and returns 0x4018. The vector is not read.
    /// </summary>
    internal static ulong* CopyFillU64(std.abn* vector, ulong* destination, uint count, ulong* value)
    {
        ulong* ptr = destination;
        uint remaining = count;
        if (count != 0)
        {
            do
            {
                *(long*)ptr = *(long*)value;
                remaining--;
                ptr += 1;
            } while (remaining > 0);
        }

        return destination + count;
    }

    internal static std.abt* ConstructAbtWithAllocator(std.abt* container, std.abp* allocator)
    {
        void* memory = @new(4u);
        std._Aux_cont* auxiliary = null;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)container;
                auxiliary = (std._Aux_cont*)memory;
            }
        }
        catch
        {
            delete(memory, memory);
            throw;
        }

        *(int*)container = (int)auxiliary;
        return container;
    }

    /// <summary>
    /// Frees the block through delete; allocator and count are not read.
    /// </summary>
    internal static void DeallocateU64(std.abp* allocator, ulong* pointer, uint count)
    {
        delete(pointer);
    }

    /// <summary>
    /// Same range rule as MakeIteratorFromPointer, for 8-byte elements.
    /// </summary>
    internal static std.abu* MakeSetIterator(std.abu* iterator, ulong* pointer, std._Container_base_aux* vector)
    {
        *(int*)iterator = 0;
        if (vector == null || (uint)(*(int*)((int)vector + 12)) > (uint)pointer || (uint)pointer > (uint)(*(int*)((int)vector + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)vector;
        *(int*)((int)iterator + 4) = (int)pointer;
        return iterator;
    }

    internal static std.abv* ClearAbvHandle(std.abv* handle)
    {
        *(int*)handle = 0;
        return handle;
    }

    internal static std.abw* ClearAbwHandle(std.abw* handle)
    {
        *(int*)handle = 0;
        return handle;
    }

    /// <summary>
    /// Fills from the back: count is decremented before each write, so index count-1 is written
    /// first and index 0 last. Example: count 3 writes slots 2, 1, 0; count 0 writes nothing.
    /// </summary>
    internal static void FillObjectIds(OdDbObjectId* destination, uint count, OdDbObjectId* value)
    {
        if (count != 0)
        {
            do
            {
                count--;
                *(int*)((int)destination + (int)(count * 4u)) = *(int*)value;
            } while (count != 0);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReturnTrueFlag()
    {
        return true;
    }

    /// <summary>
    /// Delegates to hqc through the const type, which is written with the same two-word layout, and
    /// returns the same iterator.
    /// </summary>
    internal static std.PointerRange* OffsetIterator(std.PointerRange* iterator, int offset)
    {
        hqc((std.ConstPointerRange*)iterator, offset);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorEqual(std.ConstPointerRange* left, std.ConstPointerRange* right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((int)left + 4) == *(int*)((int)right + 4);
    }

    /// <summary>
    /// Fixed limit that matches the check in ReserveU64Vector; GetAbpMaxSize returns the same
    /// value.
    /// </summary>
    internal static uint GetU64MaxSize(std.abn* vector)
    {
        return 536870911u;
    }

    internal static uint GetAbpMaxSize(std.abp* allocator)
    {
        return 536870911u;
    }

    /// <summary>
    /// The tag is an empty value, so only its type reaches hqz along with the insertion point and
    /// source range; the list and const-range variants do the same with hrb and hrd.
    /// </summary>
    internal static void InsertRangeIntoVector(std.yj* vector, std.ConstPointerRange _Where, std.PointerRange _First, std.PointerRange _Last)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        hqz(vector, _Where, _First, _Last, tag);
    }

    internal static void InsertRangeIntoList(std.yo* list, std.ye _Where, std.ScalarTagSource _First, std.ScalarTagSource _Last)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        hrb(list, _Where, _First, _Last, tag);
    }

    internal static void InsertConstRangeIntoVector(std.yj* vector, std.ConstPointerRange _Where, std.ConstPointerRange _First, std.ConstPointerRange _Last)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        hrd(vector, _Where, _First, _Last, tag);
    }

    /// <summary>
    /// Passes the range and value straight to hrk.
    /// </summary>
    internal static void UninitCopyRange(ElementPointer* first, ElementPointer* last, ElementPointer* value)
    {
        hrk(first, last, value);
    }

    internal static void DestroyU64Range(ulong* first, ulong* last, std.abp* allocator)
    {
    }

    /// <summary>
    /// Same fill loop as CopyFillU64 without a return value; allocator is not read.
    /// </summary>
    internal static void FillU64Uninit(ulong* first, uint count, ulong* value, std.abp* allocator)
    {
        ulong* ptr = first;
        uint remaining = count;
        if (count != 0)
        {
            do
            {
                *(long*)ptr = *(long*)value;
                remaining--;
                ptr += 1;
            } while (remaining > 0);
        }
    }

    internal static std.AllocatorRef* ForwardVhAllocatorAlt(std.AllocatorRef* target, std.abp* source)
    {
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SetIteratorNotEqual(std.abu* left, std.abu* right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((int)left + 4) != *(int*)((int)right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SetIteratorEqual(std.abu* left, std.abu* right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((int)left + 4) == *(int*)((int)right + 4);
    }

    /// <summary>
    /// Returns the tag pointer unchanged; the iterator is not read.
    /// </summary>
    internal static std.random_access_iterator_tag* ForwardRandomTagFromIter(std.random_access_iterator_tag* tag, std.PointerRange* iterator)
    {
        return tag;
    }

    internal static std.random_access_iterator_tag* ForwardRandomTagFromYg(std.random_access_iterator_tag* tag, std.ScalarTagSource* iterator)
    {
        return tag;
    }

    internal static std.random_access_iterator_tag* ForwardRandomTagFromConstIter(std.random_access_iterator_tag* tag, std.ConstPointerRange* iterator)
    {
        return tag;
    }

    internal static ElementPointer* DereferenceIterator(ElementPointer** iterator)
    {
        return *iterator;
    }

    internal static std.random_access_iterator_tag* ForwardRandomTagPointers(std.random_access_iterator_tag* tag, ElementPointer** first, ElementPointer** last)
    {
        return tag;
    }

    /// <summary>
    /// Returns an empty tag value; it carries only its type.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag SelectNonscalarTag(ElementPointer** first, ElementPointer** last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static std._Undefined_move_tag SelectMoveTag(ElementPointer** iterator)
    {
        return default(std._Undefined_move_tag);
    }

    internal static std._Scalar_ptr_iterator_tag SelectScalarTag(ulong** first, ulong** last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static void DestroyU64RangeTagged(ulong* first, ulong* last, std.abp* allocator, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Same fill loop as FillU64Uninit; allocator and both tags are not read.
    /// </summary>
    internal static void FillU64Range(ulong* first, uint count, ulong* value, std.abp* allocator, std._Scalar_ptr_iterator_tag scalarTag, std._Range_checked_iterator_tag checkedTag)
    {
        ulong* ptr = first;
        uint remaining = count;
        if (count != 0)
        {
            do
            {
                *(long*)ptr = *(long*)value;
                remaining--;
                ptr += 1;
            } while (remaining > 0);
        }
    }

    /// <summary>
    /// Reverses the pointer array in place with two cursors: last is exclusive, so it steps back
    /// one slot before each swap, and the loop stops when the cursors meet. Example: [a, b, c, d]
    /// swaps a with d, then b with c; [a, b, c] swaps a with c and leaves b. An empty range returns
    /// at once, and the list is not read.
    /// </summary>
    internal static void ReverseEntityNodePointers(std.yo* list, CEntityNode** first, CEntityNode** last)
    {
        if ((int)first == (int)last)
            return;

        do
        {
            last = (CEntityNode**)((int)last - 4);
            if ((int)first == (int)last)
                break;
            CEntityNode* swapped = *first;
            *first = *last;
            *last = swapped;
            first = (CEntityNode**)((int)first + 4);
        } while ((int)first != (int)last);
    }

    /// <summary>
    /// Same two-cursor reversal over 4-byte elements, with each pair exchanged by heq.
    /// </summary>
    internal static void ReverseObjectRange(std.yj* vector, ElementPointer* first, ElementPointer* last)
    {
        if ((int)first == (int)last)
            return;

        do
        {
            last = (ElementPointer*)((int)last - 4);
            if ((int)first == (int)last)
                break;
            heq(first, last);

            first = (ElementPointer*)((int)first + 4);
        } while ((int)first != (int)last);
    }

    /// <summary>
    /// Returns the stored pointer; the tag is not read.
    /// </summary>
    internal static ElementPointer* DereferenceCheckedIterator(ElementPointer** iterator, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        return *iterator;
    }

    /// <summary>
    /// Writes count copies of *value starting at first; count 0 leaves memory untouched.
    /// </summary>
    internal static void FillU64Array(ulong* first, uint count, ulong* value)
    {
        ulong* ptr = first;
        uint remaining = count;
        if (count != 0)
        {
            do
            {
                *(long*)ptr = *(long*)value;
                remaining--;
                ptr += 1;
            } while (remaining > 0);
        }
    }
}
