internal partial class Module1
{
    /// <summary>
    /// Binds to the C runtime's free; every delete call in this file releases memory through it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "free", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0);

    /// <summary>
    /// This two-argument overload also binds to free. The cleanup paths of the placement-style
    /// helpers below call it with the same pointer in both arguments.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "free", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* p0, void* p1);

    /// <summary>
    /// Reports a failed checked-container condition. The range and iterator checks below call it
    /// when an index or pointer falls outside the vector, or when two iterators belong to different
    /// containers.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", EntryPoint = "_invalid_parameter_noinfo", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// Declared ThisCall, so the MessageString pointer is passed as the native this pointer. The
    /// returned sbyte* is a narrow C string owned by that object.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("DwgDMNative", EntryPoint = "GetStringPointer", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.ThisCall)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* GetStringPointer(std.MessageString* p0);

    /// <summary>
    /// Placement helper: the size is ignored and the caller's address is returned unchanged, so no
    /// memory is allocated.
    /// </summary>
    internal static unsafe void* PlaceAt(uint size, void* _Where)
    {
        return _Where;
    }

    internal static unsafe std._Container_base_aux* ToContainerBase(std._Container_base_aux* a)
    {
        return a;
    }

    /// <summary>
    /// The message object sits 12 bytes into the logic_error. Its text is fetched through the
    /// native GetStringPointer, not read directly.
    /// </summary>
    internal static unsafe sbyte* GetLogicErrorMessage(std.logic_error* a)
    {
        return GetStringPointer((std.MessageString*)((byte*)a + 12));
    }

    internal static unsafe void ReleaseContainerBase(std._Container_base_aux* a)
    {
    }

    /// <summary>
    /// A point is two doubles: x at offset 0 and y at offset 8. This sets both to zero and returns
    /// the same pointer so calls can be chained.
    /// </summary>
    internal static unsafe OdGePoint2d* ZeroPoint2d(OdGePoint2d* a)
    {
        *(double*)a = 0d;
        *(double*)((byte*)a + 8) = 0d;
        return a;
    }

    /// <summary>
    /// Writes x and y in place. It has the same effect as AssignPoint2d; both return the point
    /// passed in.
    /// </summary>
    internal static unsafe OdGePoint2d* InitPoint2d(OdGePoint2d* a, double xx, double yy)
    {
        *(double*)a = xx;
        *(double*)((byte*)a + 8) = yy;
        return a;
    }

    internal static unsafe OdGePoint2d* AssignPoint2d(OdGePoint2d* a, double xx, double yy)
    {
        *(double*)a = xx;
        *(double*)((byte*)a + 8) = yy;
        return a;
    }

    /// <summary>
    /// A 3-D extents stores min x, y, z at offsets 0, 8 and 16 and max x, y, z at 24, 32 and 40. It
    /// is valid only when every max is at least its min; equal values, a zero-size box, count as
    /// valid.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExtents3dValid(OdGeExtents3d* a)
    {
        return (*(double*)((byte*)a + 24) >= *(double*)a && *(double*)((byte*)a + 32) >= *(double*)((byte*)a + 8)
                     && *(double*)((byte*)a + 40) >= *(double*)((byte*)a + 16));
    }

    /// <summary>
    /// Writes min = (1E+20, 1E+20) and max = (-1E+20, -1E+20). Max is then below min, so
    /// IsExtents2dValid reports false until points are added. Any real coordinate lies inside this
    /// range, so the first added point replaces both corners.
    /// </summary>
    internal static unsafe OdGeExtents2d* ResetExtents2d(OdGeExtents2d* a)
    {
        *(double*)a = 1E+20;
        *(double*)((byte*)a + 8) = 1E+20;
        *(double*)((byte*)a + 16) = -1E+20;
        *(double*)((byte*)a + 24) = -1E+20;
        return a;
    }

    /// <summary>
    /// The min corner is the first 16 bytes of the extents, so the extents pointer is reinterpreted
    /// as a point.
    /// </summary>
    internal static unsafe OdGePoint2d* MinPointOf(OdGeExtents2d* a)
    {
        return (OdGePoint2d*)a;
    }

    /// <summary>
    /// The max corner follows the min corner, 16 bytes in.
    /// </summary>
    internal static unsafe OdGePoint2d* MaxPointOf(OdGeExtents2d* a)
    {
        return (OdGePoint2d*)((byte*)a + 16);
    }

    /// <summary>
    /// Grows a by the two corners of extents, but only when extents is valid (max x &gt;= min x and
    /// max y &gt;= min y). A reset or inverted source leaves a untouched instead of pulling in the
    /// ±1E+20 sentinels.
    /// </summary>
    internal static unsafe void ExpandExtents(OdGeExtents2d* a, OdGeExtents2d* extents)
    {
        bool flag;
        OdGeExtents2d* ptr = (OdGeExtents2d*)((byte*)extents + 16);
        flag = ((*(double*)ptr) >= *(double*)extents && (*(double*)((byte*)extents + 24) >= *(double*)((byte*)extents + 8)));
        if (flag)
        {
            // Adding both the min and max corners is enough, because every point of a valid box
            // lies between them.
            AddPointToExtents(a, (OdGePoint2d*)extents);
            AddPointToExtents(a, (OdGePoint2d*)ptr);
        }
    }

    /// <summary>
    /// Same test as IsExtents3dValid without z: max at offsets 16/24 against min at 0/8. A freshly
    /// reset extents fails it.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExtents2dValid(OdGeExtents2d* a)
    {
        return ((*(double*)((byte*)a + 16)) >= *(double*)a
                     && *(double*)((byte*)a + 24) >= *(double*)((byte*)a + 8));
    }

    /// <summary>
    /// The point vector sits at offset 32 of CBounds2d and the flag word at 64. ANDing with -3
    /// clears only bit 0x2, which marks the point vector as current; bit 0x1 for the extents is
    /// kept.
    /// </summary>
    internal static unsafe void ClearBoundsPoints(CBounds2d* a)
    {
        ClearVector((std.ValueVector*)((byte*)a + 32));
        *(int*)((byte*)a + 64) = *(int*)((byte*)a + 64) & -3;
    }

    /// <summary>
    /// Offset 56 caches the path length. Any negative value means not yet computed, and
    /// GetBoundsLength recomputes on its next call.
    /// </summary>
    internal static unsafe void InvalidateLength(CBounds2d* a)
    {
        *(double*)((byte*)a + 56) = -1;
    }

    /// <summary>
    /// Bit 0x1 means the extents at offset 0 are current and bit 0x2 means the point vector at
    /// offset 32 is current. Either one counts as having data.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBoundsData(CBounds2d* a)
    {
        int flags = *(int*)((byte*)a + 64);
        return (flags & 0x1) != 0 || (flags & 0x2) != 0;
    }

    /// <summary>
    /// Compares the squared distance with tol squared to avoid a square root, so the sign of tol
    /// does not matter. Example: (0,0) and (3,4) with tol 5 give 25 against 25, which is not
    /// greater, so the points count as coincident. A distance exactly equal to tol counts as
    /// coincident.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ArePointsCoincident(OdGePoint2d* p1, OdGePoint2d* p2, double tol)
    {
        double dx = *(double*)p2 - *(double*)p1;
        double dy = *(double*)((byte*)p2 + 8) - *(double*)((byte*)p1 + 8);
        return !((dy * dy + dx * dx) > (tol * tol));
    }

    /// <summary>
    /// Sums the segment lengths between consecutive stored points, including a closing segment from
    /// the last point back to the first, and caches the sum at offset 56. Example:
    /// (0,0),(1,0),(1,1),(0,1) yields 4. With exactly two points (0,0),(3,4) the segment is counted
    /// in both directions, giving 10.
    /// </summary>
    internal static unsafe void ComputeBoundsLength(CBounds2d* a)
    {
        // When bit 0x2 is clear, ComputeBoundsPoints runs before the vector at offset 32 is read.
        if ((*(int*)((byte*)a + 64) & 0x2) == 0)
        {
            ComputeBoundsPoints(a);
        }

        *(double*)((byte*)a + 56) = 0;
        {
            // Vector layout: begin pointer at +12, end at +16, capacity end at +20, all stored as
            // 32-bit ints. Each element is 16 bytes, hence the shift by 4 to get a count.
            std.ExtentsSet* p = (std.ExtentsSet*)((byte*)a + 32);
            // With fewer than two points the loop is skipped and the cached length stays 0, not
            // negative, so GetBoundsLength will not recompute it.
            if ((uint)((*(int*)((byte*)p + 16) - *(int*)((byte*)p + 12)) >> 4) >= 0x2)
            {
                uint index = 0;

                std.ExtentsSet* c = (std.ExtentsSet*)((byte*)a + 32);
                if (index < (uint)((*(int*)((byte*)c + 16) - *(int*)((byte*)c + 12)) >> 4))
                {
                    do
                    {
                        uint previous;
                        // Index 0 pairs with the last element, size - 1, which closes the loop.
                        // Every other index pairs with its predecessor.
                        if (index == 0)
                        {
                            std.ExtentsSet* i = (std.ExtentsSet*)((byte*)a + 32);
                            previous = (uint)(((*(int*)((byte*)i + 16) - *(int*)((byte*)i + 12)) >> 4) - 1);
                        }
                        else
                        {
                            previous = index - 0x1u;
                        }

                        std.ExtentsSet* n = (std.ExtentsSet*)((byte*)a + 32);
                        // Both indices are range-checked before use. A failure reports through
                        // _invalid_parameter_noinfo and then still forms the address.
                        if (previous >= (uint)((*(int*)((byte*)n + 16) - *(int*)((byte*)n + 12)) >> 4))
                        {
                            _invalid_parameter_noinfo();
                        }

                        // Element address = begin + index * 16, computed in 32-bit arithmetic to
                        // match the stored int pointers.
                        OdGePoint2d* previousPoint = (OdGePoint2d*)((int)(previous * 16u) + *(int*)((byte*)n + 12));
                        std.ExtentsSet* h = (std.ExtentsSet*)((byte*)a + 32);
                        if (index >= (uint)((*(int*)((byte*)h + 16) - *(int*)((byte*)h + 12)) >> 4))
                        {
                            _invalid_parameter_noinfo();
                        }

                        OdGePoint2d* point = (OdGePoint2d*)((int)(index * 16u) + *(int*)((byte*)h + 12));
                        // Each segment adds its Euclidean length to the running total at offset
                        // 56. Because the total was set to 0 above, the cached value is the
                        // complete sum once the loop ends.
                        double dy = *(double*)((byte*)point + 8) - *(double*)((byte*)previousPoint + 8);
                        double dx = *(double*)point - *(double*)previousPoint;
                        *(double*)((byte*)a + 56) = System.Math.Sqrt(dx * dx + dy * dy) + *(double*)((byte*)a + 56);
                        index = index + 1;
                        c = (std.ExtentsSet*)((byte*)a + 32);
                    } while (index < (uint)((*(int*)((byte*)c + 16) - *(int*)((byte*)c + 12)) >> 4));
                }
            }
        }
    }

    /// <summary>
    /// Lazy accessor: when bit 0x1 is clear, ComputeBoundsExtents is called first. The extents are
    /// the first 32 bytes of CBounds2d, so the object pointer itself is returned.
    /// </summary>
    internal static unsafe OdGeExtents2d* GetBoundsExtents(CBounds2d* a)
    {
        if ((*(int*)((byte*)a + 64) & 0x1) != 0)
        {
            return (OdGeExtents2d*)a;
        }

        ComputeBoundsExtents(a);
        return (OdGeExtents2d*)a;
    }

    /// <summary>
    /// Lazy accessor for the point vector at offset 32; ComputeBoundsPoints is called when bit 0x2
    /// is clear.
    /// </summary>
    internal static unsafe std.ExtentsSet* GetBoundsPoints(CBounds2d* a)
    {
        if ((*(int*)((byte*)a + 64) & 0x2) != 0)
        {
            return (std.ExtentsSet*)((byte*)a + 32);
        }

        ComputeBoundsPoints(a);
        return (std.ExtentsSet*)((byte*)a + 32);
    }

    /// <summary>
    /// Returns the cached length when it is zero or positive; otherwise it calls
    /// ComputeBoundsLength, which stores a non-negative value.
    /// </summary>
    internal static unsafe double GetBoundsLength(CBounds2d* a)
    {
        if (!(*(double*)((byte*)a + 56) < 0))
        {
            return *(double*)((byte*)a + 56);
        }

        ComputeBoundsLength(a);
        return *(double*)((byte*)a + 56);
    }

    /// <summary>
    /// b is zeroed first, then overwritten with the midpoint of the extents, which are computed
    /// here if bit 0x1 is clear. Example: extents (0,0)-(4,2) give center (2,1).
    /// </summary>
    internal static unsafe OdGePoint2d* GetBoundsCenter(CBounds2d* a, OdGePoint2d* b)
    {
        *(double*)b = 0;
        *(double*)((byte*)b + 8) = 0;
        if ((*(int*)((byte*)a + 64) & 0x1) == 0)
        {
            ComputeBoundsExtents(a);
        }

        *(double*)b = (*(double*)((byte*)a + 16) + *(double*)a) * 0.5;
        *(double*)((byte*)b + 8) =
            (*(double*)((byte*)a + 24) +
             *(double*)((byte*)a + 8)) * 0.5;
        return b;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBoundsExtentsValid(CBounds2d* a)
    {
        // Only the low byte of the flag word is tested, which is enough because bit 0x1 lies in
        // it.
        return ((byte)(*(int*)((byte*)a + 64)) & 0x1) != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBoundsPointsValid(CBounds2d* a)
    {
        // Shifting right by one and masking tests bit 0x2, the same bit checked elsewhere with &
        // 0x2.
        return ((*(uint*)((byte*)a + 64) >> 1) & 0x1) != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasBoundsLength(CBounds2d* a)
    {
        // Zero counts as computed; only negative values mark a missing length.
        return !(*(double*)((byte*)a + 56) < 0);
    }

    /// <summary>
    /// Merges bounds into a. Returns false and leaves a unchanged when bounds has neither extents
    /// nor points. Otherwise it merges extents only, or appends points.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool UnionBounds(CBounds2d* a, CBounds2d* bounds)
    {
        int flags = *(int*)((byte*)bounds + 64);
        bool hasData = ((flags & 0x1) != 0 || (flags & 0x2) != 0);
        if (hasData)
        {
            // The extents-only path is taken only when neither side holds a current point vector.
            // If either side has points, the result keeps points.
            bool extentsOnly = ((*(int*)((byte*)a + 64) & 0x2) == 0 &&
                          (flags & 0x2) == 0);
            if (extentsOnly)
            {
                // After growing the extents, the flag word is set to exactly 1, dropping any other
                // bits. The point vector is emptied with bit 0x2 cleared, and the length is marked
                // stale with -1, so only the extents remain current.
                ExpandExtents((OdGeExtents2d*)a, (OdGeExtents2d*)bounds);
                *(int*)((byte*)a + 64) = 1;
                ClearVector((std.ValueVector*)((byte*)a + 32));
                *(int*)((byte*)a + 64) = *(int*)((byte*)a + 64) & -3;
                *(double*)((byte*)a + 56) = -1;
                return true;
            }

            std.ExtentsSet* c;
            // When bounds has no current points they are computed on bounds itself, which changes
            // the source object, before being appended to a.
            if ((flags & 0x2) != 0)
            {
                c = (std.ExtentsSet*)((byte*)bounds + 32);
            }
            else
            {
                ComputeBoundsPoints(bounds);
                c = (std.ExtentsSet*)((byte*)bounds + 32);
            }

            return AppendBoundsPoints(a, c);
        }

        return false;
    }

    /// <summary>
    /// Vector copy-assignment in three cases: fits in the current size, fits in the capacity, or
    /// needs reallocation. In the middle case the first size points overwrite live elements and the
    /// rest are built in uninitialized space past the old end. Self-assignment does nothing.
    /// </summary>
    internal static unsafe std.ExtentsSet* CopyAssignVector(std.ExtentsSet* a, std.ExtentsSet* _Right)
    {
        // Comparing addresses first keeps self-assignment from overwriting or freeing the vector
        // it is reading.
        if (a != _Right)
        {
            int begin;
            OdGePoint2d* copyEnd;
            int capacity;
            int size;
            int count;
            int rightEnd = *(int*)((byte*)_Right + 16);
            int rightBegin = *(int*)((byte*)_Right + 12);
            count = (rightEnd - rightBegin) >> 4;
            // An empty source empties the target through ClearVector and keeps its allocation
            // decisions there.
            if (count == 0)
            {
                ClearVector((std.ValueVector*)a);
            }
            else
            {
                begin = *(int*)((byte*)a + 12);
                size = ((*(int*)((byte*)a + 16) - begin) >> 4);
                // Example: target size 5, source count 3. All three points overwrite the first
                // slots and end moves to begin + 48, shrinking the size to 3.
                if ((uint)count <= (uint)size)
                {
                    CopyPoints((OdGePoint2d*)rightBegin, (OdGePoint2d*)rightEnd, (OdGePoint2d*)begin);
                    *(int*)((byte*)a + 16) = ((*(int*)((byte*)_Right + 16) - *(int*)((byte*)_Right + 12)) >> 4) * 16 + *(int*)((byte*)a + 12);
                }
                else
                {
                    // A null begin means no buffer, so capacity is taken as 0 instead of reading
                    // the capacity-end word.
                    if (begin == 0)
                    {
                        capacity = 0;
                    }
                    else
                    {
                        capacity = (*(int*)((byte*)a + 20) - begin) >> 4;
                    }

                    // Example: size 2, capacity 5, count 4. Source elements 0–1 overwrite live
                    // slots, elements 2–3 are built past the old end, and the returned end pointer
                    // becomes the new end.
                    if ((uint)count <= (uint)capacity)
                    {
                        copyEnd = (OdGePoint2d*)(size * 16 + rightBegin);
                        CopyPoints((OdGePoint2d*)rightBegin, copyEnd, (OdGePoint2d*)begin);
                        *(int*)((byte*)a + 16) = (int)CopyPointsUninitialized(a, copyEnd,
                                                                       (OdGePoint2d*)*(int*)((byte*)_Right + 16),
                                                                       (OdGePoint2d*)*(int*)((byte*)a + 16));
                    }
                    else
                    {
                        // The old buffer is freed before the new one is requested. If
                        // AllocateVector returns false the vector stays empty, because
                        // AllocateVector zeroes all three pointers first.
                        if (begin != 0)
                        {
                            delete((void*)begin);
                        }

                        uint u = (uint)((*(int*)((byte*)_Right + 16) - *(int*)((byte*)_Right + 12)) >> 4);
                        if (AllocateVector(a, u))
                        {
                            *(int*)((byte*)a + 16) = (int)CopyPointsUninitialized(a,
                                                                           (OdGePoint2d*)*(int*)((byte*)_Right + 12),
                                                                           (OdGePoint2d*)*(int*)((byte*)_Right + 16),
                                                                           (OdGePoint2d*)*(int*)((byte*)a + 12));
                        }
                    }
                }
            }
        }

        return a;
    }

    /// <summary>
    /// An iterator is two 32-bit words: the container's first word at +0, used as an owner tag, and
    /// the element pointer at +4. The check requires begin &lt;= end before the iterator is built.
    /// </summary>
    internal static unsafe std.PointIterator* MakeBeginIterator(std.ExtentsSet* a, std.PointIterator* b)
    {
        OdGePoint2d* begin_ptr = (OdGePoint2d*)*(int*)((byte*)a + 12);
        *(int*)b = 0;
        if (!((nuint)begin_ptr <= (uint)(*(int*)((byte*)a + 16))))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)b = *(int*)a;
        *(int*)((byte*)b + 4) = (int)begin_ptr;
        return b;
    }

    /// <summary>
    /// Builds the end iterator. The owner word is cleared first and then copied from the vector
    /// after the begin &lt;= end check.
    /// </summary>
    internal static unsafe std.PointConstIterator* MakeEndConstIterator(std.ExtentsSet* a, std.PointConstIterator* b)
    {
        OdGePoint2d* end_ptr = (OdGePoint2d*)*(int*)((byte*)a + 16);
        *(int*)b = 0;
        if (!((uint)(*(int*)((byte*)a + 12)) <= (nuint)end_ptr))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)b = *(int*)a;
        *(int*)((byte*)b + 4) = (int)end_ptr;
        return b;
    }

    internal static unsafe std.PointIterator* MakeEndIterator(std.ExtentsSet* a, std.PointIterator* b)
    {
        OdGePoint2d* end_ptr = (OdGePoint2d*)*(int*)((byte*)a + 16);
        *(int*)b = 0;
        if (!((uint)(*(int*)((byte*)a + 12)) <= (nuint)end_ptr))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)b = *(int*)a;
        *(int*)((byte*)b + 4) = (int)end_ptr;
        return b;
    }

    internal static unsafe uint GetVectorSize(std.ExtentsSet* a)
    {
        // Size = (end - begin) / 16. Example: 48 bytes between end and begin gives 3 points.
        return (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) >> 4);
    }

    /// <summary>
    /// _Pos must be below the size; otherwise the invalid-parameter handler runs. The address is
    /// begin + _Pos * 16.
    /// </summary>
    internal static unsafe OdGePoint2d* GetElementAt(std.ExtentsSet* a, uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((byte*)a + 16) - *(int*)((byte*)a + 12)) >> 4))
        {
            _invalid_parameter_noinfo();
        }

        return (OdGePoint2d*)((int)(_Pos * 16u) + *(int*)((byte*)a + 12));
    }

    internal static unsafe void ReleaseAllocation(std.AuxContainerHolder* a)
    {
        delete((void*)*(int*)a);
    }

    /// <summary>
    /// A null begin gives 0. Otherwise capacity = (capacity end - begin) / 16, which can exceed the
    /// size reported by GetVectorSize.
    /// </summary>
    internal static unsafe uint GetVectorCapacity(std.ExtentsSet* a)
    {
        uint begin = (uint)(*(int*)((byte*)a + 12));
        int result;
        if (begin == 0)
        {
            result = 0;
        }
        else
        {
            result = (*(int*)((byte*)a + 20) - (int)begin) >> 4;
        }

        return (uint)result;
    }

    internal static unsafe std.PointConstIterator* MakeBeginConstIterator(std.ExtentsSet* a, std.PointConstIterator* b)
    {
        OdGePoint2d* begin_ptr = (OdGePoint2d*)*(int*)((byte*)a + 12);
        *(int*)b = 0;
        if (!((nuint)begin_ptr <= (uint)(*(int*)((byte*)a + 16))))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)b = *(int*)a;
        *(int*)((byte*)b + 4) = (int)begin_ptr;
        return b;
    }

    /// <summary>
    /// 268435455 is 0x0FFFFFFF, the largest count whose byte size, 16 times that value, still fits
    /// in 32 bits.
    /// </summary>
    internal static unsafe uint GetMaxVectorSize(std.ExtentsSet* a)
    {
        return 268435455u;
    }

    /// <summary>
    /// All three pointers are zeroed first, so a zero request returns false with an empty,
    /// unallocated vector. A request above 268435455 goes to ThrowLengthError before any
    /// allocation. On success begin = end = the new block, and capacity end = block + _Capacity *
    /// 16.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AllocateVector(std.ExtentsSet* a, uint _Capacity)
    {
        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
        if (_Capacity == 0)
        {
            return false;
        }

        if (268435455u < _Capacity)
        {
            ThrowLengthError();
        }

        OdGePoint2d* points = AllocatePoints((std.PointAllocator*)((byte*)a + 8), _Capacity);
        *(int*)((byte*)a + 12) = (int)points;
        *(int*)((byte*)a + 16) = (int)points;
        *(int*)((byte*)a + 20) = (int)((int)_Capacity * 16 + (nint)points);
        return true;
    }

    internal static unsafe void ClearRange(std.ExtentsSet* a, OdGePoint2d* _First, OdGePoint2d* _Last)
    {
    }

    /// <summary>
    /// Frees the buffer only when begin is non-null, then nulls begin, end and capacity end so a
    /// second release does nothing.
    /// </summary>
    internal static unsafe void ReleaseVector(std.ExtentsSet* a)
    {
        uint begin = (uint)(*(int*)((byte*)a + 12));
        if (begin != 0)
        {
            delete((void*)begin);
        }

        *(int*)((byte*)a + 12) = 0;
        *(int*)((byte*)a + 16) = 0;
        *(int*)((byte*)a + 20) = 0;
    }

    /// <summary>
    /// Allocates a 4-byte cell and writes the holder's own address into it as a back-pointer. The
    /// cell address, or null when allocation returned null, is then stored into the holder's first
    /// word. The finally block frees the cell only if the try body did not complete.
    /// </summary>
    internal static unsafe std.AuxContainerHolder* AllocateAuxContainer(std.AuxContainerHolder* a, std.PointAllocator* _Al)
    {
        void* memory = @new(4u);
        std._Aux_cont* result;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)a;
                result = (std._Aux_cont*)memory;
            }
            else
            {
                result = null;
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

        *(int*)a = (int)result;
        return a;
    }

    internal static unsafe void FreeContainerPointer(std.IteratorAuxHolder* a)
    {
        delete((void*)*(int*)a);
    }

    internal static unsafe std.PointAllocator* ToAllocator(std.PointAllocator* a)
    {
        return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.PointAllocator* AssignAllocator(std.PointAllocator* a, std.PointAllocator* b)
    {
        return a;
    }

    /// <summary>
    /// The count is ignored; the block is released with a single free of _Ptr.
    /// </summary>
    internal static unsafe void DeallocateBlock(std.PointAllocator* a, OdGePoint2d* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The iterator's owner word is zeroed first. The checks require a non-null container and begin
    /// &lt;= _Ptr &lt;= end, so one-past-the-end is accepted.
    /// </summary>
    internal static unsafe std.PointConstIterator* MakeConstIteratorAt(std.PointConstIterator* a, OdGePoint2d* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)a = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (nuint)_Ptr
                             || !((nuint)_Ptr <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)a = *(int*)_Pvector;
        *(int*)((byte*)a + 4) = (int)_Ptr;
        return a;
    }

    internal static unsafe std.PointIterator* MakeIteratorAt(std.PointIterator* a, OdGePoint2d* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(int*)a = 0;
        if (_Pvector == null || (uint)(*(int*)((byte*)_Pvector + 12)) > (nuint)_Ptr
                             || !((nuint)_Ptr <= (uint)(*(int*)((byte*)_Pvector + 16))))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)a = *(int*)_Pvector;
        *(int*)((byte*)a + 4) = (int)_Ptr;
        return a;
    }

    internal static unsafe std.EmptyIterator* InitEmptyIterator(std.EmptyIterator* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe std.EmptyRange* InitEmptyRange(std.EmptyRange* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Same pattern as AllocateAuxContainer: a 4-byte cell holding a back-pointer to the holder,
    /// whose first word receives the cell or null.
    /// </summary>
    internal static unsafe std.IteratorAuxHolder* AllocateIteratorAux(std.IteratorAuxHolder* a, std.PointAllocator* _Al)
    {
        void* memory = @new(4u);
        std._Aux_cont* result;
        bool flag = false;
        try
        {
            if (memory != null)
            {
                *(int*)memory = (int)a;
                result = (std._Aux_cont*)memory;
            }
            else
            {
                result = null;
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

        *(int*)a = (int)result;
        return a;
    }

    internal static unsafe uint GetMaxAllocatorSize(std.PointAllocator* a)
    {
        return 268435455u;
    }

    /// <summary>
    /// Both iterators must carry the same non-zero owner word. The result is the byte difference of
    /// the element pointers divided by 16. Example: pointers 48 bytes apart give 3, and the sign
    /// follows a minus _Right.
    /// </summary>
    internal static unsafe int GetIteratorDistance(std.PointIterator* a, std.PointIterator* _Right)
    {
        uint parent_value = (uint)(*(int*)a);
        if (parent_value == 0 || (int)parent_value != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return (*(int*)((byte*)a + 4) - *(int*)((byte*)_Right + 4)) >> 4;
    }

    /// <summary>
    /// After the same owner check, inequality compares only the element pointers at +4.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorNotEqual(std.PointIterator* a, std.PointIterator* _Right)
    {
        uint parent_value = (uint)(*(int*)a);
        if (parent_value == 0 || (int)parent_value != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((byte*)a + 4) != *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// A const iterator has the same two-word layout as a mutable one, so it is reinterpreted and
    /// moved by MoveIterator.
    /// </summary>
    internal static unsafe std.PointConstIterator* AdvanceConstIterator(std.PointConstIterator* a, int _Off)
    {
        MoveIterator((std.PointIterator*)a, _Off);
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorEqual(std.PointIterator* a, std.PointIterator* _Right)
    {
        uint parent_value = (uint)(*(int*)a);
        if (parent_value == 0 || (int)parent_value != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return *(int*)((byte*)a + 4) == *(int*)((byte*)_Right + 4);
    }

    /// <summary>
    /// The forward_iterator_tag value only selects the InsertRangeCore overload; it carries no
    /// data.
    /// </summary>
    internal static unsafe void InsertRange(std.ExtentsSet* a, std.PointIterator _Where,
                                            std.PointIterator _First, std.PointIterator _Last)
    {
        std.forward_iterator_tag tag = default(std.forward_iterator_tag);
        InsertRangeCore(a, _Where, _First, _Last, tag);
    }

    internal static unsafe void DestroyRange(OdGePoint2d* _First, OdGePoint2d* _Last,
                                             std.PointAllocator* _Al)
    {
    }

    internal static unsafe std.AllocatorBase* ToAllocatorBase(std.AllocatorBase* a, std.PointAllocator* b)
    {
        return a;
    }

    internal static unsafe std.random_access_iterator_tag* ToRandomAccessTag(
        std.random_access_iterator_tag* a, std.PointIterator* b)
    {
        return a;
    }

    internal static unsafe OdGePoint2d* DerefPointer(OdGePoint2d** _It)
    {
        return (OdGePoint2d*)(*(int*)_It);
    }

    internal static unsafe std.random_access_iterator_tag* ToRandomAccessTagRange(
        std.random_access_iterator_tag* a, OdGePoint2d** b, OdGePoint2d** c)
    {
        return a;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetNonscalarTag(
        OdGePoint2d** a, OdGePoint2d** b)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe void DestroyRangeNonscalar(OdGePoint2d* _First, OdGePoint2d* _Last,
                                                      std.PointAllocator* _Al,
                                                      std._Nonscalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe std._Undefined_move_tag GetUndefinedMoveTag(OdGePoint2d** a)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// A null target is skipped. Otherwise x and y are copied from _Val. The flag and finally block
    /// release the slot through delete only if the copy did not complete.
    /// </summary>
    internal static unsafe void ConstructPoint2d(
        std.PointAllocator* a, OdGePoint2d* _Ptr, OdGePoint2d* _Val)
    {
        OdGePoint2d* array;

        void* place = _Ptr;
        array = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(double*)_Ptr = *(double*)_Val;
                *(double*)((byte*)_Ptr + 8) = *(double*)((byte*)_Val + 8);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(array, place);
            }
        }
    }

    internal static unsafe void DestroyAllocatedPoint(std.PointAllocator* a, OdGePoint2d* _Ptr)
    {
    }

    /// <summary>
    /// The tag argument selects this overload only; the result is the raw pointer stored in the
    /// first word of _It.
    /// </summary>
    internal static unsafe OdGePoint2d* DerefCheckedPointer(OdGePoint2d** _It,
                                                            std._Unchanged_checked_iterator_base_type_tag tag)
    {
        return (OdGePoint2d*)(*(int*)_It);
    }

    internal static unsafe OdGePoint2d* GetConstIteratorBase(std.PointConstIterator* _It)
    {
        return (OdGePoint2d*)*(int*)((byte*)_It + 4);
    }

    /// <summary>
    /// Same null-skipping two-double copy as ConstructPoint2d, without an allocator argument.
    /// </summary>
    internal static unsafe void CopyPoint2dInto(OdGePoint2d* _Ptr, OdGePoint2d* _Val)
    {
        OdGePoint2d* array;

        void* place = _Ptr;
        array = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(double*)_Ptr = *(double*)_Val;
                *(double*)((byte*)_Ptr + 8) = *(double*)((byte*)_Val + 8);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(array, place);
            }
        }
    }

    internal static unsafe void DestroyPoint2d(OdGePoint2d* _Ptr)
    {
    }

    internal static unsafe OdGePoint2d* GetDifferentCheckedBase(std.PointConstIterator* _It,
                                                                std._Different_checked_iterator_base_type_tag tag)
    {
        return (OdGePoint2d*)*(int*)((byte*)_It + 4);
    }

    internal static unsafe OdGePoint2d* GetIteratorBase(std.PointConstIterator* a)
    {
        return (OdGePoint2d*)*(int*)((byte*)a + 4);
    }

    internal static unsafe OdGePoint2d* GetIteratorPointer(std.PointIterator* _It)
    {
        return (OdGePoint2d*)*(int*)((byte*)_It + 4);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetIteratorTag(
        std.PointIterator* a, OdGePoint2d** _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag val = default(std._Nonscalar_ptr_iterator_tag);

        return val;
    }

    internal static unsafe OdGePoint2d* GetCheckedBasePointer(std.PointIterator* _It,
                                                              std._Different_checked_iterator_base_type_tag tag)
    {
        return (OdGePoint2d*)*(int*)((byte*)_It + 4);
    }

    internal static unsafe OdGePoint2d* GetIteratorBasePtr(std.PointIterator* a)
    {
        return (OdGePoint2d*)*(int*)((byte*)a + 4);
    }

    /// <summary>
    /// Limits how far a positive scale factor may move the larger side of the bounds. Deviation =
    /// (scale - 1) * max(width, height) is clamped into [minDeviation, maxDeviation] and converted
    /// back to a scale. Example: width 10, height 4, scale 1.5 gives deviation 5; with maxDeviation
    /// 2 the result is 2/10 + 1 = 1.2. A zero or negative scale returns 0. The value behind
    /// scaleFactor is read but never written.
    /// </summary>
    internal static unsafe double ClampScaleFactor(CBounds2d* bounds, double* scaleFactor, double minDeviation,
                                                   double maxDeviation)
    {
        double d = *scaleFactor;
        if (*scaleFactor > 0)
        {
            // Reading the extents through GetBoundsExtents may compute them, which changes the
            // flags of bounds.
            OdGeExtents2d* ext = GetBoundsExtents(bounds);
            double width = *(double*)((byte*)ext + 16) - *(double*)ext;
            double height = *(double*)((byte*)ext + 24) - *(double*)((byte*)ext + 8);
            double c;
            if (width > height)
            {
                c = width;
            }
            else
            {
                c = height;
            }

            double deviation = (d - 1.0) * c;
            if (deviation < minDeviation)
            {
                d = minDeviation / c + 1.0;
            }
            else if (deviation > maxDeviation)
            {
                d = maxDeviation / c + 1.0;
            }
        }
        else
        {
            d = 0.0;
        }

        return d;
    }

    /// <summary>
    /// The sorter holds only the pivot: its x and y are copied into its first 16 bytes.
    /// </summary>
    internal static unsafe CConvexHull.PointSorterByPivotAngle* InitPivotAngleSorter(
        CConvexHull.PointSorterByPivotAngle* a, OdGePoint2d* pivot)
    {
        *(double*)a = *(double*)pivot;
        *(double*)((byte*)a + 8) = *(double*)((byte*)pivot + 8);
        return a;
    }

    /// <summary>
    /// Despite the sorter's name, the ordering is lexicographic: smaller x first, then smaller y on
    /// equal x. Equal points return false, so this is a strict ordering suitable for sorting.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareByDistanceToOrigin(
        CConvexHull.PointSorterByDistanceToOrigin* a, OdGePoint2d* p1, OdGePoint2d* p2)
    {
        bool flag;
        double d = *(double*)p1;
        double d2 = *(double*)p2;
        if (d < d2)
        {
            flag = true;
        }
        else if (d > d2)
        {
            flag = false;
        }
        else if ((*(double*)((byte*)p1 + 8)) < *(double*)((byte*)p2 + 8))
        {
            flag = true;
        }
        else
        {
            flag = false;
        }

        return flag;
    }

    /// <summary>
    /// Returns the z component of (p2 - p1) × (p3 - p1). Example: p1 (0,0), p2 (1,0), p3 (0,1)
    /// gives 1·1 - 0·0 = 1. Positive means p3 is counterclockwise from the direction p1→p2,
    /// negative means clockwise, and 0 means the three points are collinear.
    /// </summary>
    internal static unsafe double ComputeCrossProduct(
        OdGePoint2d* p1, OdGePoint2d* p2, OdGePoint2d* p3)
    {
        return (*(double*)((byte*)p3 + 8) - *(double*)((byte*)p1 + 8)) * (*(double*)p2 - *(double*)p1) -
                        (*(double*)((byte*)p2 + 8) - *(double*)((byte*)p1 + 8)) *
                        (*(double*)p3 - *(double*)p1);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CConvexHull.PointSorterByPivotAngle* AssignPivotAngleSorter(
        CConvexHull.PointSorterByPivotAngle* a, CConvexHull.PointSorterByPivotAngle* b)
    {
        *(double*)a = *(double*)b;
        *(double*)((byte*)a + 8) = *(double*)((byte*)b + 8);
        return a;
    }

    /// <summary>
    /// Moves backwards by negating the offset passed to MoveIterator.
    /// </summary>
    internal static unsafe std.PointConstIterator* RetreatConstIterator(std.PointConstIterator* a, int _Off)
    {
        MoveIterator((std.PointIterator*)a, -_Off);
        return a;
    }

    /// <summary>
    /// Same owner check and byte-difference-over-16 rule as GetIteratorDistance, comparing a const
    /// iterator with a mutable one.
    /// </summary>
    internal static unsafe int GetConstIteratorDistance(
        std.PointConstIterator* a, std.PointIterator* _Right)
    {
        uint parent_value = (uint)(*(int*)a);
        if (parent_value == 0 || (int)parent_value != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }

        return (*(int*)((byte*)a + 4) - *(int*)((byte*)_Right + 4)) >> 4;
    }

    /// <summary>
    /// The byte span, masked down to a multiple of 16, must exceed 16, so ranges of zero or one
    /// point are left alone. Example: two points span 32 bytes and are sorted.
    /// </summary>
    internal static unsafe void SortPointsIfLarge(OdGePoint2d* _First, OdGePoint2d* _Last,
                                                  CConvexHull.PointSorterByDistanceToOrigin _Pred)
    {
        if (16 < ((int)((byte*)_Last - (byte*)_First) & -16))
        {
            IntroSortPoints(_First, _Last, _Pred, 0, 0);
        }
    }

    internal static unsafe void SortPointsByDistance(OdGePoint2d* _First, OdGePoint2d* _Last,
                                                     CConvexHull.PointSorterByDistanceToOrigin _Pred)
    {
        SortPointsCore(_First, _Last, _Pred);
    }

    internal static unsafe void SortRangeWithDepth(OdGePoint2d* _First, OdGePoint2d* _Last,
                                                   CConvexHull.PointSorterByDistanceToOrigin _Pred)
    {
        SortPointsWithDepth(_First, _Last, _Pred, 0);
    }

    internal static unsafe std.PointPointerPair* MakeIteratorPair(
        std.PointPointerPair* a, OdGePoint2d** _Val1, OdGePoint2d** _Val2)
    {
        *(int*)a = *(int*)_Val1;
        *(int*)((byte*)a + 4) = *(int*)_Val2;
        return a;
    }

    /// <summary>
    /// Chooses a pivot for partitioning. Here _Last names the last element itself, not one past it.
    /// For more than 40 elements it takes a median of medians over nine samples spaced step =
    /// (count + 1) / 8 apart. Example: count 80 gives step 10, with samples at First, +10, +20;
    /// Mid-10, Mid, Mid+10; Last-20, Last-10, Last. Otherwise it takes one median of First, Mid and
    /// Last.
    /// </summary>
    internal static unsafe void SelectMedianPivots(OdGePoint2d* _First, OdGePoint2d* _Mid,
                                                   OdGePoint2d* _Last,
                                                   CConvexHull.PointSorterByDistanceToOrigin _Pred)
    {
        int count = (int)(((byte*)_Last - (byte*)_First) >> 4);
        if (40 < count)
        {
            uint step = (uint)((count + 1) / 8);
            int twoStepBytes = (int)step * 16 * 2;
            int stepBytes = (int)step * 16;
            MedianOfThree(_First, (OdGePoint2d*)(stepBytes + (nint)_First), (OdGePoint2d*)(twoStepBytes + (nint)_First), _Pred);
            MedianOfThree((OdGePoint2d*)((nint)_Mid - stepBytes), _Mid, (OdGePoint2d*)(stepBytes + (nint)_Mid), _Pred);
            OdGePoint2d* lastLessStep = (OdGePoint2d*)((nint)_Last - stepBytes);
            MedianOfThree((OdGePoint2d*)((nint)_Last - twoStepBytes), lastLessStep, _Last, _Pred);
            MedianOfThree((OdGePoint2d*)(stepBytes + (nint)_First), _Mid, lastLessStep, _Pred);
        }
        else
        {
            MedianOfThree(_First, _Mid, _Last, _Pred);
        }
    }

    internal static unsafe int* GetNullIntPtr(OdGePoint2d* a)
    {
        return null;
    }

    internal static unsafe OdGePoint2d* GetNullPointPtr(OdGePoint2d* a)
    {
        return null;
    }

    /// <summary>
    /// The store counts as assigned when its first word, the held pointer, is non-zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDissectionStoreAssigned(CDissectionStore* a)
    {
        return *(int*)a != 0;
    }

    internal static unsafe ATL.DissectionStoreRef* GetAtlTarget(ATL.DissectionStorePtr* a)
    {
        return (ATL.DissectionStoreRef*)*(int*)a;
    }

    /// <summary>
    /// Compares the stored pointer word with pT by value; IsAtlTargetEqual is the exact negation.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAtlTargetDifferent(ATL.DissectionStorePtr* a, IDissectionStore* pT)
    {
        return *(int*)a != (int)pT;
    }

    internal static unsafe ATL.StreamSlotRef* GetAtlSourceRef(ATL.StreamSlot* a)
    {
        return (ATL.StreamSlotRef*)*(int*)a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAtlTargetEqual(ATL.DissectionStorePtr* a, IDissectionStore* pT)
    {
        return *(int*)a == (int)pT;
    }

    /// <summary>
    /// Nulls the held pointer word only; nothing is released.
    /// </summary>
    internal static unsafe ATL.StreamHolder* ResetAtlSlot(ATL.StreamHolder* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe ATL.StreamSlot* ResetAtlSource(ATL.StreamSlot* a)
    {
        *(int*)a = 0;
        return a;
    }

    internal static unsafe OdDbObjectId* AssignObjectId(OdDbObjectId* a, OdDbObjectId* objectId)
    {
        *(int*)a = *(int*)objectId;
        return a;
    }

    /// <summary>
    /// A 3-D point stores x, y and z at offsets 0, 8 and 16.
    /// </summary>
    internal static unsafe OdGePoint3d* SetPoint3d(OdGePoint3d* a, double xx,
                                                   double yy, double zz)
    {
        *(double*)a = xx;
        *(double*)((byte*)a + 8) = yy;
        *(double*)((byte*)a + 16) = zz;
        return a;
    }

    /// <summary>
    /// The child list sits at offset 176 with begin at +12 and end at +16. The byte difference is
    /// masked to a multiple of 4, and the node counts as empty when that is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEntityNodeEmpty(CEntityNode* a)
    {
        return ((*(int*)((byte*)a + 176 + 16) - *(int*)((byte*)a + 176 + 12)) & -4) == 0;
    }

    /// <summary>
    /// The node's CBounds2d is embedded at offset 32, so the returned pointer aliases the node's
    /// own memory rather than a copy.
    /// </summary>
    internal static unsafe CBounds2d* GetEntityBounds(CEntityNode* a)
    {
        return (CBounds2d*)((byte*)a + 32);
    }

    /// <summary>
    /// The first word of a node holds the parent pointer; the node list starts at +4 and the child
    /// vector at +176.
    /// </summary>
    internal static unsafe CEntityNode* GetEntityParent(CEntityNode* a)
    {
        return (CEntityNode*)*(int*)a;
    }

    internal static unsafe NodeList* GetEntityNodeList(CEntityNode* a)
    {
        return (NodeList*)((byte*)a + 4);
    }

    internal static unsafe std.EntityChildList* GetEntityChildren(CEntityNode* a)
    {
        return (std.EntityChildList*)((byte*)a + 176);
    }

    /// <summary>
    /// The helper keeps the services pointer at offset 8 and its document array at offset 16.
    /// </summary>
    internal static unsafe DWGServices* GetXmlServices(CXmlHelper* a)
    {
        return (DWGServices*)*(int*)((byte*)a + 8);
    }

    internal static unsafe ATL.XmlDocumentArray* GetXmlDocumentSlot(CXmlHelper* a)
    {
        return (ATL.XmlDocumentArray*)((byte*)a + 16);
    }
}
