internal partial class NativeModule
{
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeFrame* MoveEdgeIterator(std.NativeFrame* self, std.NativeFrame* other)
    {
        return self;
    }

    /// <summary>
    /// Frees the block whose address is the 32-bit word at offset 4 of the handle. No field of the
    /// handle itself is written.
    /// </summary>
    internal static unsafe void FreeHandleStorage(std.BufferHandle* self)
    {
        delete((void*)(*(int*)((int)self + 4)));
    }

    internal static unsafe std.NativeTag* InitNativeTag(std.NativeTag* self)
    {
        return self;
    }

    /// <summary>
    /// Packs two 4-byte values into an 8-byte pair. The first word read from _Val1 goes to offset 0
    /// and the first word read from _Val2 goes to offset 4. The filled pair is returned so calls
    /// can chain.
    /// </summary>
    internal static unsafe std.PairHandle* PairFromIds(std.PairHandle* self, ForeignObjectImport.ForeignObjectID_e* _Val1, ReferenceObjectCustomMaterial_e* _Val2)
    {
        *(int*)self = *(int*)_Val1;
        *(int*)((int)self + 4) = *(int*)_Val2;
        return self;
    }

    internal static unsafe std.NativeSlot* InitNativeSlot(std.NativeSlot* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeSlot* CopyNativeSlot(std.NativeSlot* self, std.NativeSlot* other)
    {
        return self;
    }

    internal static unsafe stdext.HashRange* MoveHashRange(stdext.HashRange* self)
    {
        return self;
    }

    /// <summary>
    /// Empties a three-word vector header. Offset 0 holds the start of the storage block, offset 4
    /// the end of the used elements, and offset 8 the end of the allocated capacity. Storage is
    /// freed only when the start word is nonzero. All three words are zeroed in every case, so a
    /// second call finds 0 at offset 0 and frees nothing.
    /// </summary>
    internal static unsafe void ResetIntBuffer(std.IntBuffer* self)
    {
        if (*(int*)self != 0)
        {
            // DestroyContainerBase0 runs on the header before its storage block is freed. No
            // per-element destruction is done here, unlike ResetDwVector and
            // ResetNarrowStringVector.
            DestroyContainerBase0((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe std.NativeKey* InitNativeKey(std.NativeKey* self)
    {
        return self;
    }

    internal static unsafe stdext.HashAllocator* MoveHashAllocator(stdext.HashAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Uses the same reset sequence as ResetIntBuffer, applied to an IntVectorBuffer header. It
    /// frees the block at offset 0 if there is one, then zeroes offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe void ResetIntVector(std.IntVectorBuffer* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase0((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    /// <summary>
    /// True when _Ptr lies in the half-open range from the start word (offset 0) up to but not
    /// including the end word (offset 4). Addresses are compared as unsigned 32-bit values. For
    /// example, with start 0x1000 and end 0x1040, both 0x1000 and 0x103F are inside, but 0x1040 is
    /// not. An empty vector, where start equals end (including both 0), contains nothing.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool DwStringVectorContains(std.DwStringVector* self, std.DwString* _Ptr)
    {
        return unchecked((byte)(((uint)_Ptr < (uint)(*(int*)((int)self + 4))) && ((uint)(*(int*)self) <= (uint)_Ptr) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Works like ResetIntBuffer, but each element in [start, end) is first destroyed through
    /// DestroyValueRange. The block holding the elements is freed only after that.
    /// </summary>
    internal static unsafe void ResetDwVector(std.DwStringVector* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase0((std._Container_base0*)self);
            std._Nonscalar_ptr_iterator_tag tag;
            tag = default(std._Nonscalar_ptr_iterator_tag);
            // The allocator object passed to DestroyValueRange sits inside the header at offset
            // 12, just after the three pointer words. The default tag value carries only its type.
            DestroyValueRange((std.DwString*)(*(int*)self), (std.DwString*)(*(int*)((int)self + 4)), (std.NativeHandle*)((int)self + 12), tag);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe void NoOpDwRange(std.DwStringVector* self, std.DwString* first, std.DwString* last)
    {
    }

    /// <summary>
    /// Sets the start, end and capacity-end words to zero, giving an empty vector with no storage.
    /// ResetDwVector relies on this zero start word to skip freeing.
    /// </summary>
    internal static unsafe std.DwVectorBase* InitDwVector(std.DwVectorBase* self, std.NativeHandle* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe void NoOpDwVectorBase(std.DwVectorBase* self)
    {
    }

    internal static unsafe std.NativeHandle* InitNativeHandle(std.NativeHandle* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeHandle* CopyNativeHandle(std.NativeHandle* self, std.NativeHandle* other)
    {
        return self;
    }

    /// <summary>
    /// Uses the same half-open [start, end) unsigned pointer test as DwStringVectorContains, here
    /// for 4-byte ForeignObjectID_e elements.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ForeignIdVectorContains(std.ForeignIdVector* self, ForeignObjectImport.ForeignObjectID_e* _Ptr)
    {
        return unchecked((byte)(((uint)_Ptr < (uint)(*(int*)((int)self + 4))) && ((uint)(*(int*)self) <= (uint)_Ptr) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Frees the ID storage if the start word is nonzero, then zeroes the header. No per-element
    /// step is taken before the block is freed.
    /// </summary>
    internal static unsafe void ResetForeignIdVector(std.ForeignIdVector* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase0((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe void NoOpForeignIdRange(std.ForeignIdVector* self, ForeignObjectImport.ForeignObjectID_e* first, ForeignObjectImport.ForeignObjectID_e* last)
    {
    }

    /// <summary>
    /// Zeroes the three header words so the vector starts empty. ForeignIdSize and
    /// ForeignIdCapacity then both report 0, and ResetForeignIdVector frees nothing.
    /// </summary>
    internal static unsafe std.ForeignIdVectorBase* InitForeignIdVector(std.ForeignIdVectorBase* self, std.NativeSlot* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe void NoOpForeignIdBase(std.ForeignIdVectorBase* self)
    {
    }

    /// <summary>
    /// Advances the iterator by one 4-byte ForeignObjectID_e: the pointer word at offset 0 grows by
    /// 4, so 0x2000 becomes 0x2004. It does not compare against the vector end; callers detect the
    /// end with ForeignIdIteratorEquals.
    /// </summary>
    internal static unsafe std.EnIterator* IncrementForeignIdIterator(std.EnIterator* self)
    {
        *(int*)self += 4;
        return self;
    }

    /// <summary>
    /// Two iterators are equal exactly when their pointer words at offset 0 match. No container
    /// identity is compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ForeignIdIteratorEquals(std.EnIterator* self, std.EnIterator* _Right)
    {
        return unchecked((byte)(((uint)(*(int*)self) == (uint)(*(int*)_Right)) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Stores the element address as the iterator's only word. The _Pvector argument is not
    /// recorded.
    /// </summary>
    internal static unsafe std.ElIterator* InitIntIterator(std.ElIterator* self, ForeignObjectImport.ForeignObjectID_e* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Half-open [start, end) membership test for int elements, using the same unsigned comparisons
    /// as DwStringVectorContains.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IntVectorContains(std.IntVector* self, int* _Ptr)
    {
        return unchecked((byte)(((uint)_Ptr < (uint)(*(int*)((int)self + 4))) && ((uint)(*(int*)self) <= (uint)_Ptr) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Same reset as ResetIntBuffer, applied to an IntVector header.
    /// </summary>
    internal static unsafe void ResetIntVectorStorage(std.IntVector* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase0((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe void NoOpIntRange(std.IntVector* self, int* first, int* last)
    {
    }

    /// <summary>
    /// Zeroes start, end and capacity-end. This produces the state that ResetIntVectorStorage
    /// treats as having no storage and that IntVectorCapacity reports as 0.
    /// </summary>
    internal static unsafe std.IntVectorBase* InitIntVectorBase(std.IntVectorBase* self, std.NativeToken* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe void NoOpIntVectorBase(std.IntVectorBase* self)
    {
    }

    internal static unsafe std.NativeToken* InitNativeToken(std.NativeToken* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeToken* CopyNativeToken(std.NativeToken* self, std.NativeToken* other)
    {
        return self;
    }

    /// <summary>
    /// Half-open [start, end) address test for NarrowString elements, which are 28 bytes each
    /// elsewhere in this class. Only the address range is checked, not whether _Ptr falls on an
    /// element boundary.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NarrowStringVectorContains(std.NarrowStringVector* self, std.NarrowString* _Ptr)
    {
        return unchecked((byte)(((uint)_Ptr < (uint)(*(int*)((int)self + 4))) && ((uint)(*(int*)self) <= (uint)_Ptr) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Destroys every 28-byte string element between the start and end words, frees the block, then
    /// zeroes the header.
    /// </summary>
    internal static unsafe void ResetNarrowStringVector(std.NarrowStringVector* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase0((std._Container_base0*)self);
            std.NarrowString* current;
            std.NarrowString* end = (std.NarrowString*)(*(int*)((int)self + 4));
            // Steps through the elements 28 bytes at a time. The loop stops only on exact equality
            // with the end word, so end must lie a whole number of elements past start.
            for (current = (std.NarrowString*)(*(int*)self); current != end; current = (std.NarrowString*)((int)current + 28))
            {
                // Offset 20 of each string holds its capacity and offset 16 its length. A capacity
                // of 16 or more means the characters live in a separate heap block whose address
                // is at offset 0, so only then is that block freed. After this, each string is set
                // to the inline empty state: capacity 15, length 0 and a zero first byte.
                if (16U <= (uint)(*(int*)((int)current + 20)))
                {
                    delete((void*)(*(int*)current));
                }
                *(int*)((int)current + 20) = 15;
                *(int*)((int)current + 16) = 0;
                *(sbyte*)current = unchecked((sbyte)0);
            }
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe void NoOpNarrowStringRange(std.NarrowStringVector* self, std.NarrowString* first, std.NarrowString* last)
    {
    }

    /// <summary>
    /// Zeroes the header so the NarrowString vector starts empty with no storage.
    /// </summary>
    internal static unsafe std.NarrowStringVectorBase* InitNarrowStringVector(std.NarrowStringVectorBase* self, std.NativeMarker* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe void NoOpNarrowStringVectorBase(std.NarrowStringVectorBase* self)
    {
    }

    internal static unsafe std.NativeMarker* InitNativeMarker(std.NativeMarker* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeMarker* CopyNativeMarker(std.NativeMarker* self, std.NativeMarker* other)
    {
        return self;
    }

    /// <summary>
    /// Destroys the Corner_s elements in [start, end) with DestroyCorners, using the allocator at
    /// offset 12. It then frees the block and zeroes the three header words, as the other reset
    /// methods do.
    /// </summary>
    internal static unsafe void ResetCornerVector(std.CornerVector* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase0((std._Container_base0*)self);
            std._Nonscalar_ptr_iterator_tag tag;
            tag = default(std._Nonscalar_ptr_iterator_tag);
            DestroyCorners((Corner_s*)(*(int*)self), (Corner_s*)(*(int*)((int)self + 4)), (std.NativeStamp*)((int)self + 12), tag);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    /// <summary>
    /// Zeroes start, end and capacity-end, so ResetCornerVector later skips both element
    /// destruction and freeing.
    /// </summary>
    internal static unsafe std.CornerVectorBase* InitCornerVector(std.CornerVectorBase* self, std.NativeStamp* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe void NoOpCornerVectorBase(std.CornerVectorBase* self)
    {
    }

    internal static unsafe std.NativeStamp* InitNativeStamp(std.NativeStamp* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeStamp* CopyNativeStamp(std.NativeStamp* self, std.NativeStamp* other)
    {
        return self;
    }

    /// <summary>
    /// Wraps a Corner_s address as an iterator. Only the address is kept.
    /// </summary>
    internal static unsafe std.CornerIterator* InitCornerIterator(std.CornerIterator* self, Corner_s* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Returns the iterator's stored Corner_s pointer unchanged.
    /// </summary>
    internal static unsafe Corner_s* CornerIteratorBase(std.CornerIterator* self)
    {
        return *(Corner_s**)self;
    }

    /// <summary>
    /// Steps forward by one Corner_s element of 40 bytes, so an iterator at 0x3000 moves to 0x3028.
    /// </summary>
    internal static unsafe std.CornerIterator* AdvanceCornerIterator(std.CornerIterator* self)
    {
        *(int*)self += 40;
        return self;
    }

    /// <summary>
    /// Equal exactly when both stored Corner_s addresses match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CornerIteratorEquals(std.CornerIterator* self, std.CornerIterator* _Right)
    {
        return unchecked((byte)(((uint)(*(int*)self) == (uint)(*(int*)_Right)) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Wraps an Edge_s address as an iterator. _Pvector is not stored.
    /// </summary>
    internal static unsafe std.EdgeIterator* InitEdgeIterator(std.EdgeIterator* self, Edge_s* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe Edge_s* EdgeIteratorBase(std.EdgeIterator* self)
    {
        return *(Edge_s**)self;
    }

    /// <summary>
    /// Steps forward by one Edge_s element of 56 bytes, for example from 0x4000 to 0x4038.
    /// </summary>
    internal static unsafe std.EdgeIterator* AdvanceEdgeIterator(std.EdgeIterator* self)
    {
        *(int*)self += 56;
        return self;
    }

    /// <summary>
    /// Equal exactly when both stored Edge_s addresses match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EdgeIteratorEquals(std.EdgeIterator* self, std.EdgeIterator* _Right)
    {
        return unchecked((byte)(((uint)(*(int*)self) == (uint)(*(int*)_Right)) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Wraps a dz_vector_t address as an iterator. Only that address is stored.
    /// </summary>
    internal static unsafe std.VectorIterator* InitVectorIterator(std.VectorIterator* self, dz_vector_t* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VectorIteratorEquals(std.VectorIterator* self, std.VectorIterator* _Right)
    {
        return unchecked((byte)(((uint)(*(int*)self) == (uint)(*(int*)_Right)) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Reads the word at offset 4 of the container and returns it as a node pointer-to-pointer.
    /// NodeIteratorFromList copies this same word into an iterator.
    /// </summary>
    internal static unsafe std.NodeTree._Node** NodeIteratorBaseHead(std.EqContainer* self)
    {
        return *(std.NodeTree._Node***)((int)self + 4);
    }

    /// <summary>
    /// Frees the block addressed by the word at offset 4 of the list. The list's own words are not
    /// cleared.
    /// </summary>
    internal static unsafe void FreeNodeList(std.NodeList* self)
    {
        delete((void*)(*(int*)((int)self + 4)));
    }

    internal static unsafe std.NativeSpan* InitNativeSpan(std.NativeSpan* self)
    {
        return self;
    }

    /// <summary>
    /// Stores the node address as the iterator's only word. _Plist is not kept.
    /// </summary>
    internal static unsafe std.DiIterator* InitNodeIterator(std.DiIterator* self, std.NodeTree._Node* _Pnode, std.NodeList* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Reinterprets the iterator as an ErContainer and passes it to aif, then returns self so calls
    /// can chain.
    /// </summary>
    internal static unsafe std.DiIterator* AdvanceNodeIterator(std.DiIterator* self)
    {
        aif((std.ErContainer*)self);
        return self;
    }

    /// <summary>
    /// Equal exactly when both iterators hold the same node address.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NodeIteratorEquals(std.DiIterator* self, std.DiIterator* _Right)
    {
        return unchecked((byte)(((uint)(*(int*)self) == (uint)(*(int*)_Right)) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Reads the node address held at offset 0 of the handle and returns the address 12 bytes into
    /// that node. This is the same value NodeValuePointer gives for that node.
    /// </summary>
    internal static unsafe std.EsIterator* NodeHandleValue(std.ErContainer* self)
    {
        return (std.EsIterator*)(*(int*)self + 12);
    }

    /// <summary>
    /// Half-open [start, end) address test for dz_plane_t elements, which PlaneCapacity and
    /// PlaneSize count as 32 bytes each.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PlaneVectorContains(std.EdVector* self, dz_plane_t* _Ptr)
    {
        return unchecked((byte)(((uint)_Ptr < (uint)(*(int*)((int)self + 4))) && ((uint)(*(int*)self) <= (uint)_Ptr) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Frees the plane storage if the start word is nonzero, then zeroes all three header words. No
    /// per-element step is taken.
    /// </summary>
    internal static unsafe void ResetPlaneVector(std.EdVector* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase0((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe void NoOpPlaneRange(std.EdVector* self, dz_plane_t* first, dz_plane_t* last)
    {
    }

    /// <summary>
    /// Zeroes the three header words so the plane vector starts with capacity and size 0.
    /// </summary>
    internal static unsafe std.PlaneVectorBase* InitPlaneVectorBase(std.PlaneVectorBase* self, std.NativeChunk* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal static unsafe void NoOpPlaneVectorBase(std.PlaneVectorBase* self)
    {
    }

    internal static unsafe std.NativeChunk* InitNativeChunk(std.NativeChunk* self)
    {
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeChunk* CopyNativeChunk(std.NativeChunk* self, std.NativeChunk* other)
    {
        return self;
    }

    /// <summary>
    /// Releases the character block at _Ptr through delete, regardless of count.
    /// </summary>
    internal static unsafe void FreeCharStorage(std.NativeBlock* self, sbyte* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Sets the length at offset 16 to _Newsize and writes a 16-bit zero just past the last
    /// character. The character data is at the address stored at offset 0 when the capacity at
    /// offset 20 is 8 or more, and inline at offset 0 otherwise. For example, _Newsize 5 with
    /// inline data puts the zero at bytes 10 and 11 of the string.
    /// </summary>
    internal static unsafe void ResizeCharBuffer(std.WideString* self, uint _Newsize)
    {
        *(int*)((int)self + 16) = (int)_Newsize;
        char* _Target;
        if (8U <= (uint)(*(int*)((int)self + 20)))
        {
            _Target = *(char**)self;
        }
        else
        {
            _Target = (char*)self;
        }
        *(short*)((int)(_Newsize * 2U) + (int)_Target) = unchecked((short)0);
    }

    /// <summary>
    /// Releases the wide-character block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeCharBuffer(std.NativeCell* self, char* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void NoOpEdgeRange(std.VectorHeader* self, Edge_s* _First, Edge_s* _Last)
    {
    }

    /// <summary>
    /// Releases the Edge_s block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeEdgeBuffer(std.NativeFrame* self, Edge_s* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the word at offset 4 of self into result and returns result. This is the head pointer
    /// that TreeRootHead also reads.
    /// </summary>
    internal static unsafe std.TreeIteratorRef* CopyTreeIterator(std.ReleaseTarget* self, std.TreeIteratorRef* result)
    {
        *(int*)result = *(int*)((int)self + 4);
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeTag* CopyNativeTag(std.NativeTag* self, std.NativeTag* other)
    {
        return self;
    }

    /// <summary>
    /// Releases a TreeNodeBase node block regardless of count.
    /// </summary>
    internal static unsafe void FreeTreeNode(std.TreeAllocator* self, std.TreeNodeBase._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void FreeObjectBuffer(std.NativeSlot* self, ForeignObjectImport.ForeignObjectID_e* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Frees the block whose address is the word at offset 0 of the handle.
    /// </summary>
    internal static unsafe void FreeByteHandle(std.ByteHandle* self)
    {
        delete((void*)(*(int*)self));
    }

    /// <summary>
    /// Zeroes the three header words so ResetIntBuffer and ResetIntBufferStorage later free
    /// nothing.
    /// </summary>
    internal static unsafe std.IntBuffer* InitIntBuffer(std.IntBuffer* self, std.NativeNode* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Same sequence as ResetIntBuffer: free the block at offset 0 if present, then zero offsets 0,
    /// 4 and 8.
    /// </summary>
    internal static unsafe void ResetIntBufferStorage(std.IntBuffer* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase0((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe void NoOpObjectRange(std.ObjectRangeBase* self)
    {
    }

    /// <summary>
    /// Frees the block whose address is the word at offset 0 of the owner.
    /// </summary>
    internal static unsafe void FreeHandleOwner(std.HandleOwner* self)
    {
        delete((void*)(*(int*)self));
    }

    /// <summary>
    /// Zeroes the three header words, giving an empty IntVectorBuffer with no storage.
    /// </summary>
    internal static unsafe std.IntVectorBuffer* InitIntVectorBufferAlloc(std.IntVectorBuffer* self, std.NativeTicket* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Same reset as ResetIntVector, applied to the same header type.
    /// </summary>
    internal static unsafe void ResetIntVectorBuffer(std.IntVectorBuffer* self)
    {
        if (*(int*)self != 0)
        {
            DestroyContainerBase0((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    internal static unsafe void NoOpIntListBase(std.IntListBase* self)
    {
    }

    /// <summary>
    /// Capacity in 32-byte elements is (capacity-end minus start) shifted right by 5, so a 320-byte
    /// span gives 10. An all-zero header gives 0.
    /// </summary>
    internal static unsafe uint DwStringVectorCapacity(std.DwStringVector* self)
    {
        return unchecked(((uint)((int)((int)(uint)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self))) >> 5)));
    }

    /// <summary>
    /// The returned limit times the 32-byte element size is 4294967264, which stays below 2^32.
    /// </summary>
    internal static unsafe uint DwStringVectorMaxSize(std.DwStringVector* self)
    {
        return 134217727U;
    }

    /// <summary>
    /// Destroys the elements in [_First, _Last) through DestroyValueRange, with the allocator at
    /// offset 12. No storage is freed and the header words do not move.
    /// </summary>
    internal static unsafe void AssignDwRange(std.DwStringVector* self, std.DwString* _First, std.DwString* _Last)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        tag = default(std._Nonscalar_ptr_iterator_tag);
        DestroyValueRange(_First, _Last, (std.NativeHandle*)((int)self + 12), tag);
    }

    /// <summary>
    /// Picks a new capacity that holds at least _Count elements. It starts from the current
    /// capacity (capacity-end minus start, in 32-byte elements) and proposes 1.5 times that. For
    /// example, capacity 10 gives 10 + 5 = 15: _Count 12 returns 15, while _Count 20 returns 20.
    /// </summary>
    internal static unsafe uint GrowDwCapacity(std.DwStringVector* self, uint _Count)
    {
        uint _Size = ((uint)((int)((int)(uint)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self))) >> 5));
        uint _Mid = _Size >> 1;
        uint _Max;
        // If adding half again would pass 134217727, the proposal becomes 0 and the result falls
        // back to _Count. For example, capacity 100000000 has half 50000000, and 134217727 minus
        // 50000000 is less than 100000000.
        if ((uint)(134217727 - _Mid) < _Size)
        {
            _Max = 0U;
        }
        else
        {
            _Max = _Mid + _Size;
        }
        uint _Newsize = _Max;
        if (_Newsize < _Count)
        {
            _Newsize = _Count;
        }
        return _Newsize;
    }

    /// <summary>
    /// Releases the DwString block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeDwBlock(std.NativeHandle* self, std.DwString* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Capacity in 4-byte IDs is (capacity-end minus start) shifted right by 2, so 40 bytes gives
    /// 10.
    /// </summary>
    internal static unsafe uint ForeignIdCapacity(std.ForeignIdVector* self)
    {
        return unchecked(((uint)((int)((int)(uint)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self))) >> 2)));
    }

    /// <summary>
    /// Count of stored IDs is (end minus start) shifted right by 2, so 12 used bytes gives 3. An
    /// empty vector gives 0.
    /// </summary>
    internal static unsafe uint ForeignIdSize(std.ForeignIdVector* self)
    {
        return unchecked(((uint)((int)((int)(uint)((int)(*(int*)((int)self + 4)) - (int)(*(int*)self))) >> 2)));
    }

    /// <summary>
    /// The limit times the 4-byte element size is 4294967292, which stays below 2^32.
    /// </summary>
    internal static unsafe uint ForeignIdMaxSize(std.ForeignIdVector* self)
    {
        return 1073741823U;
    }

    internal static unsafe void NoOpForeignIdRangeAssign(std.ForeignIdVector* self, ForeignObjectImport.ForeignObjectID_e* _First, ForeignObjectImport.ForeignObjectID_e* _Last)
    {
    }

    /// <summary>
    /// Same 1.5-times growth rule as GrowDwCapacity, in 4-byte units and capped at 1073741823.
    /// Capacity 8 proposes 12. If 1073741823 minus the half is less than the capacity, the proposal
    /// is 0 and _Count is returned.
    /// </summary>
    internal static unsafe uint GrowForeignIdCapacity(std.ForeignIdVector* self, uint _Count)
    {
        uint _Size = ((uint)((int)((int)(uint)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self))) >> 2));
        uint _Mid = _Size >> 1;
        uint _Max;
        if ((uint)(1073741823 - _Mid) < _Size)
        {
            _Max = 0U;
        }
        else
        {
            _Max = _Mid + _Size;
        }
        uint _Newsize = _Max;
        if (_Newsize < _Count)
        {
            _Newsize = _Count;
        }
        return _Newsize;
    }

    /// <summary>
    /// Stores the ID address as the iterator's only word. _Pvector is not kept.
    /// </summary>
    internal static unsafe std.EnIterator* InitForeignIdIterator(std.EnIterator* self, ForeignObjectImport.ForeignObjectID_e* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe void NoOpForeignIdIteratorAssign(std.EnIterator* self, std.EnIterator* other)
    {
    }

    /// <summary>
    /// Capacity in 4-byte ints is (capacity-end minus start) shifted right by 2.
    /// </summary>
    internal static unsafe uint IntVectorCapacity(std.IntVector* self)
    {
        return unchecked(((uint)((int)((int)(uint)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self))) >> 2)));
    }

    /// <summary>
    /// Same 4-byte limit as ForeignIdMaxSize.
    /// </summary>
    internal static unsafe uint IntVectorMaxCount(std.IntVector* self)
    {
        return 1073741823U;
    }

    internal static unsafe void NoOpIntVectorRange(std.IntVector* self, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// Same growth rule for int storage. Capacity 0 proposes 0 + 0, so the first growth returns
    /// exactly _Count.
    /// </summary>
    internal static unsafe uint GrowIntVectorCapacity(std.IntVector* self, uint _Count)
    {
        uint _Size = ((uint)((int)((int)(uint)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self))) >> 2));
        uint _Mid = _Size >> 1;
        uint _Max;
        if ((uint)(1073741823 - _Mid) < _Size)
        {
            _Max = 0U;
        }
        else
        {
            _Max = _Mid + _Size;
        }
        uint _Newsize = _Max;
        if (_Newsize < _Count)
        {
            _Newsize = _Count;
        }
        return _Newsize;
    }

    /// <summary>
    /// Releases the int block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeIntBlock(std.NativeToken* self, int* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Capacity in 28-byte strings uses signed division rather than a shift, because 28 is not a
    /// power of two. For example, 280 bytes gives 10.
    /// </summary>
    internal static unsafe uint NarrowStringVectorCapacity(std.NarrowStringVector* self)
    {
        return unchecked(((uint)((int)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self)) / 28)));
    }

    /// <summary>
    /// Count of strings is (end minus start) divided by 28, so 84 used bytes gives 3.
    /// </summary>
    internal static unsafe uint NarrowStringVectorSize(std.NarrowStringVector* self)
    {
        return unchecked(((uint)((int)((int)(*(int*)((int)self + 4)) - (int)(*(int*)self)) / 28)));
    }

    /// <summary>
    /// 153391689 × 28 is 4294967292, which stays below 2^32. One more element would need 4294967320
    /// bytes.
    /// </summary>
    internal static unsafe uint NarrowStringVectorMaxSize(std.NarrowStringVector* self)
    {
        return 153391689U;
    }

    /// <summary>
    /// Resets each string in [_First, _Last) to the empty inline state without freeing the vector
    /// block or moving its words. An empty range (_First == _Last) does nothing. The loop tests
    /// only equality, so _Last must be reachable from _First in 28-byte steps.
    /// </summary>
    internal static unsafe void DestroyNarrowStringRange(std.NarrowStringVector* self, std.NarrowString* _First, std.NarrowString* _Last)
    {
        std.NarrowString* _Next = _First;
        if (_Next != _Last)
        {
            do
            {
                {
                    // Same heap threshold and reset as in ResetNarrowStringVector; offset 20 - 4 is the
                    // length word.
                    if (16U <= (uint)(*(int*)((int)_Next + 20)))
                    {
                        delete((void*)(*(int*)_Next));
                    }
                    *(int*)((int)_Next + 20) = 15;
                    *(int*)((int)_Next + 20 - 4) = 0;
                    *(sbyte*)_Next = unchecked((sbyte)0);
                    _Next = (std.NarrowString*)((int)_Next + 28);
                }
            }
            while (_Next != _Last);
        }
    }

    /// <summary>
    /// Same 1.5-times growth rule in 28-byte units, capped at 153391689. Capacity 4 proposes 6, and
    /// capacity 0 returns _Count itself.
    /// </summary>
    internal static unsafe uint GrowNarrowStringVectorCapacity(std.NarrowStringVector* self, uint _Count)
    {
        uint _Size = ((uint)((int)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self)) / 28));
        uint _Mid = _Size >> 1;
        uint _Max;
        if ((uint)(153391689 - _Mid) < _Size)
        {
            _Max = 0U;
        }
        else
        {
            _Max = _Mid + _Size;
        }
        uint _Newsize = _Max;
        if (_Newsize < _Count)
        {
            _Newsize = _Count;
        }
        return _Newsize;
    }

    /// <summary>
    /// Releases the NarrowString block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeNarrowStringBlock(std.NativeMarker* self, std.NarrowString* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Destroys the Corner_s elements in [_First, _Last) via DestroyCorners, using the allocator at
    /// offset 12. No storage is freed.
    /// </summary>
    internal static unsafe void AssignCornerRange(std.CornerVector* self, Corner_s* _First, Corner_s* _Last)
    {
        std._Nonscalar_ptr_iterator_tag tag;
        tag = default(std._Nonscalar_ptr_iterator_tag);
        DestroyCorners(_First, _Last, (std.NativeStamp*)((int)self + 12), tag);
    }

    /// <summary>
    /// Releases the Corner_s block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeCornerBlock(std.NativeStamp* self, Corner_s* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void NoOpCornerIteratorAssign(std.CornerIterator* self, std.CornerIterator* other)
    {
    }

    internal static unsafe void NoOpEdgeIteratorAssign(std.EdgeIterator* self, std.EdgeIterator* other)
    {
    }

    internal static unsafe void NoOpVectorIteratorAssign(std.VectorIterator* self, std.VectorIterator* other)
    {
    }

    /// <summary>
    /// Copies the word at offset 4 of the container into the iterator and returns the iterator.
    /// This is the same word NodeIteratorBaseHead returns.
    /// </summary>
    internal static unsafe std.NodeIteratorRef* NodeIteratorFromList(std.EqContainer* self, std.NodeIteratorRef* result)
    {
        *(int*)result = *(int*)((int)self + 4);
        return result;
    }

    /// <summary>
    /// Returns the node's own address, viewed as the link slot at offset 0.
    /// </summary>
    internal static unsafe std.NodeTree._Node** NodeHeadPointer(std.NodeTree._Node* _Pnode)
    {
        return (std.NodeTree._Node**)_Pnode;
    }

    /// <summary>
    /// The value part of a NodeTree node starts 12 bytes into it, matching NodeHandleValue.
    /// </summary>
    internal static unsafe std.EsIterator* NodeValuePointer(std.NodeTree._Node* _Pnode)
    {
        return (std.EsIterator*)((int)_Pnode + 12);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeSpan* CopyNativeSpan(std.NativeSpan* self, std.NativeSpan* other)
    {
        return self;
    }

    /// <summary>
    /// Releases a NodeTree node block regardless of count.
    /// </summary>
    internal static unsafe void FreeNodeBlock(std.NodeAllocatorBase* self, std.NodeTree._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Stores the node address as the handle's only word. NodeHandleValue later reads this word
    /// back.
    /// </summary>
    internal static unsafe std.ErContainer* InitNodeHandle(std.ErContainer* self, std.NodeTree._Node* _Pnode, std.NodeList* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Plane capacity is (capacity-end minus start) shifted right by 5, counting 32-byte elements.
    /// </summary>
    internal static unsafe uint PlaneCapacity(std.EdVector* self)
    {
        return unchecked(((uint)((int)((int)(uint)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self))) >> 5)));
    }

    /// <summary>
    /// Plane count is (end minus start) shifted right by 5, so 96 used bytes gives 3.
    /// </summary>
    internal static unsafe uint PlaneSize(std.EdVector* self)
    {
        return unchecked(((uint)((int)((int)(uint)((int)(*(int*)((int)self + 4)) - (int)(*(int*)self))) >> 5)));
    }

    /// <summary>
    /// Same limit as DwStringVectorMaxSize, since plane elements are also counted in 32-byte units.
    /// </summary>
    internal static unsafe uint PlaneMaxSize(std.EdVector* self)
    {
        return 134217727U;
    }

    internal static unsafe void NoOpPlaneRangeAssign(std.EdVector* self, dz_plane_t* _First, dz_plane_t* _Last)
    {
    }

    /// <summary>
    /// Same 1.5-times growth rule for planes, capped at 134217727. Capacity 2 proposes 3, and
    /// _Count wins whenever it is larger.
    /// </summary>
    internal static unsafe uint GrowPlaneCapacity(std.EdVector* self, uint _Count)
    {
        uint _Size = ((uint)((int)((int)(uint)((int)(*(int*)((int)self + 8)) - (int)(*(int*)self))) >> 5));
        uint _Mid = _Size >> 1;
        uint _Max;
        if ((uint)(134217727 - _Mid) < _Size)
        {
            _Max = 0U;
        }
        else
        {
            _Max = _Mid + _Size;
        }
        uint _Newsize = _Max;
        if (_Newsize < _Count)
        {
            _Newsize = _Count;
        }
        return _Newsize;
    }

    /// <summary>
    /// Releases the plane block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreePlaneBlock(std.NativeChunk* self, dz_plane_t* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// True only for a non-null _Ptr with start ≤ _Ptr &lt; start + length. Start is the heap
    /// pointer at offset 0 when the capacity at offset 20 is 16 or more, and the inline buffer at
    /// offset 0 otherwise. Length is the byte count at offset 16. For an inline string of length 3,
    /// bytes 0 to 2 inside self match and byte 3 does not.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CharBufferContains(std.NarrowString* self, sbyte* _Ptr)
    {
        if (_Ptr != default(sbyte*))
        {
            sbyte* _Target;
            if (16U <= (uint)(*(int*)((int)self + 20)))
            {
                _Target = *(sbyte**)self;
            }
            else
            {
                _Target = (sbyte*)self;
            }
            if ((uint)_Ptr >= (uint)_Target)
            {
                if (16U <= (uint)(*(int*)((int)self + 20)))
                {
                    _Target = *(sbyte**)self;
                }
                else
                {
                    _Target = (sbyte*)self;
                }
                // The start address is worked out again before the upper-bound check, and it gives
                // the same address as the first time.
                if ((uint)((*(int*)((int)self + 16) + _Target)) > (uint)_Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Wide-character version of CharBufferContains. Heap storage starts at capacity 8, and the
    /// length at offset 16 counts 2-byte characters, so the upper bound is start + length × 2. A
    /// length of 4 covers bytes 0 through 7.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CharBufferContainsPtr(std.WideString* self, char* _Ptr)
    {
        if (_Ptr != default(char*))
        {
            char* _Target;
            if (8U <= (uint)(*(int*)((int)self + 20)))
            {
                _Target = *(char**)self;
            }
            else
            {
                _Target = (char*)self;
            }
            if ((uint)_Ptr >= (uint)_Target)
            {
                if (8U <= (uint)(*(int*)((int)self + 20)))
                {
                    _Target = *(char**)self;
                }
                else
                {
                    _Target = (char*)self;
                }
                if ((uint)((*(int*)((int)self + 16) * 2) + (int)_Target) > (uint)_Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the head node address stored at offset 4 of self.
    /// </summary>
    internal static unsafe std.TreeNodeBase._Node** TreeRootHead(std.ReleaseTarget* self)
    {
        return *(std.TreeNodeBase._Node***)((int)self + 4);
    }

    /// <summary>
    /// The color byte sits at offset 20 of a TreeNodeBase node, and the nil flag at offset 21.
    /// FreeTreeSubtree stops at nodes whose offset-21 byte is nonzero.
    /// </summary>
    internal static unsafe sbyte* NodeColorPointer(std.TreeNodeBase._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 20);
    }

    internal static unsafe sbyte* NodeIsNilPointer(std.TreeNodeBase._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 21);
    }

    /// <summary>
    /// These accessors address the links at offsets 0, 4 and 8 of a TreeNodeBase node.
    /// FreeTreeSubtree recurses through offset 8 and walks through offset 0.
    /// </summary>
    internal static unsafe std.TreeNodeBase._Node** NodeLeftPointer(std.TreeNodeBase._Node* _Pnode)
    {
        return (std.TreeNodeBase._Node**)_Pnode;
    }

    internal static unsafe std.TreeNodeBase._Node** NodeRightPointer(std.TreeNodeBase._Node* _Pnode)
    {
        return (std.TreeNodeBase._Node**)((int)_Pnode + 4);
    }

    internal static unsafe std.TreeNodeBase._Node** NodeParentPointer(std.TreeNodeBase._Node* _Pnode)
    {
        return (std.TreeNodeBase._Node**)((int)_Pnode + 8);
    }

    /// <summary>
    /// Copies *_Parg into a local and returns self. No field of self is written.
    /// </summary>
    internal static unsafe std.TreeNodeBase* InitTreeBase(std.TreeNodeBase* self, std.RangeArg* _Parg, std.NativeTag* _Al)
    {
        std.RangeArg _Left = *_Parg;
        return self;
    }

    /// <summary>
    /// Requests _Count nodes from apr. The second argument is always a null pointer of the
    /// node-pointer type.
    /// </summary>
    internal static unsafe std.TreeNodeBase._Node* AllocateTreeNodes(std.TreeAllocator* self, uint _Count)
    {
        return apr(_Count, default(std.TreeNodeBase._Node**));
    }

    /// <summary>
    /// Stores the node address as the iterator's only word. _Plist is not kept.
    /// </summary>
    internal static unsafe std.TreeIteratorRef* InitTreeIteratorRef(std.TreeIteratorRef* self, std.TreeNodeBase._Node* _Pnode, std.BufferHandle* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Equal exactly when the first words of both operands match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.IteratorCompare* self, std.IteratorCompare* _Right)
    {
        return unchecked((byte)(((uint)(*(int*)self) == (uint)(*(int*)_Right)) ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Returns the negation of IteratorEquals for the same first words.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(std.IteratorCompare* self, std.IteratorCompare* _Right)
    {
        return unchecked((byte)(((byte)(((uint)(*(int*)self) == (uint)(*(int*)_Right)) ? 1 : 0)) == 0 ? 1 : 0)) != 0;
    }

    /// <summary>
    /// Requests _Count IDs from aps, passing a null pointer of the ID-pointer type.
    /// </summary>
    internal static unsafe ForeignObjectImport.ForeignObjectID_e* AllocateObjectRange(std.NativeSlot* self, uint _Count)
    {
        return aps(_Count, default(ForeignObjectImport.ForeignObjectID_e**));
    }

    /// <summary>
    /// Same 4-byte limit as ForeignIdMaxSize.
    /// </summary>
    internal static unsafe uint ObjectMaxSize(std.NativeSlot* self)
    {
        return 1073741823U;
    }

    /// <summary>
    /// Releases the node block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeHfNode(std.HfAllocator* self, std.HgNode._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes the buffer, count and value straight to alp.
    /// </summary>
    internal static unsafe void FillIntBuffer(std.IntBuffer* self, uint _Count, std.DqAllocator* _Val)
    {
        alp(self, _Count, _Val);
    }

    internal static unsafe void NoOpIntBufferRange(std.IntBuffer* self, std.DqAllocator* _First, std.DqAllocator* _Last)
    {
    }

    /// <summary>
    /// Zeroes the three header words so the range starts empty.
    /// </summary>
    internal static unsafe std.ObjectRangeBase* InitObjectRangeBase(std.ObjectRangeBase* self, std.NativeNode* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeNode* MoveObjectAllocatorAssign(std.NativeNode* self, std.NativeNode* other)
    {
        return self;
    }

    /// <summary>
    /// Releases the block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeObjectAllocatorBlock(std.NativeNode* self, std.DqAllocator* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeKey* CopyNativeKey(std.NativeKey* self, std.NativeKey* other)
    {
        return self;
    }

    /// <summary>
    /// Releases the node block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeHhNode(std.HhAllocator* self, std.HiNode._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes the buffer, count and value straight to alv.
    /// </summary>
    internal static unsafe void FillIntVectorBuffer(std.IntVectorBuffer* self, uint _Count, std.DrAllocator* _Val)
    {
        alv(self, _Count, _Val);
    }

    internal static unsafe void NoOpIntVectorBufferRange(std.IntVectorBuffer* self, std.DrAllocator* _First, std.DrAllocator* _Last)
    {
    }

    /// <summary>
    /// Zeroes the three header words so the list base starts empty.
    /// </summary>
    internal static unsafe std.IntListBase* InitIntListBaseAlloc(std.IntListBase* self, std.NativeTicket* _Al)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeTicket* MoveListAllocator(std.NativeTicket* self, std.NativeTicket* other)
    {
        return self;
    }

    /// <summary>
    /// Releases the block at _Ptr regardless of count.
    /// </summary>
    internal static unsafe void FreeListBlock(std.NativeTicket* self, std.DrAllocator* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Requests _Count DwString elements from apx, passing a null pointer of the element-pointer
    /// type.
    /// </summary>
    internal static unsafe std.DwString* AllocateDwBlock(std.NativeHandle* self, uint _Count)
    {
        return apx(_Count, default(std.DwString**));
    }

    /// <summary>
    /// Matches DwStringVectorMaxSize, so the allocator and the vector agree on the limit.
    /// </summary>
    internal static unsafe uint DwAllocatorMaxSize(std.NativeHandle* self)
    {
        return 134217727U;
    }

    /// <summary>
    /// Requests _Count ints from apy, passing a null pointer of the int-pointer type.
    /// </summary>
    internal static unsafe int* AllocateIntBlock(std.NativeToken* self, uint _Count)
    {
        return apy(_Count, default(int**));
    }

    /// <summary>
    /// Matches IntVectorMaxCount.
    /// </summary>
    internal static unsafe uint IntAllocatorMaxSize(std.NativeToken* self)
    {
        return 1073741823U;
    }

    /// <summary>
    /// Requests _Count NarrowString elements from apz, passing a null pointer of the
    /// element-pointer type.
    /// </summary>
    internal static unsafe std.NarrowString* AllocateAxBlock(std.NativeMarker* self, uint _Count)
    {
        return apz(_Count, default(std.NarrowString**));
    }

    /// <summary>
    /// Matches NarrowStringVectorMaxSize, the 28-byte element limit.
    /// </summary>
    internal static unsafe uint AxAllocatorMaxSize(std.NativeMarker* self)
    {
        return 153391689U;
    }

    /// <summary>
    /// NodeTree nodes use a different layout from TreeNodeBase nodes. The color byte is at 64, the
    /// nil flag at 65, and the links at 4 and 8. NodeHeadPointer addresses offset 0 and values
    /// start at 12.
    /// </summary>
    internal static unsafe sbyte* NodeColorPointer64(std.NodeTree._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 64);
    }

    internal static unsafe sbyte* NodeIsNilPointer64(std.NodeTree._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 65);
    }

    internal static unsafe std.NodeTree._Node** NodeLeftPointer64(std.NodeTree._Node* _Pnode)
    {
        return (std.NodeTree._Node**)((int)_Pnode + 4);
    }

    internal static unsafe std.NodeTree._Node** NodeRightPointer64(std.NodeTree._Node* _Pnode)
    {
        return (std.NodeTree._Node**)((int)_Pnode + 8);
    }

    /// <summary>
    /// Copies *_Parg into a local and returns self unchanged.
    /// </summary>
    internal static unsafe std.NodeTree* InitNodeTree(std.NodeTree* self, std.DlAllocator* _Parg, std.NativeSpan* _Al)
    {
        std.DlAllocator _Left = *_Parg;
        return self;
    }

    /// <summary>
    /// Requests _Count NodeTree nodes from aqd, passing a null pointer of the node-pointer type.
    /// </summary>
    internal static unsafe std.NodeTree._Node* AllocateNodeBlock(std.NodeAllocatorBase* self, uint _Count)
    {
        return aqd(_Count, default(std.NodeTree._Node**));
    }

    /// <summary>
    /// Requests _Count planes from aqe, passing a null pointer of the plane-pointer type.
    /// </summary>
    internal static unsafe dz_plane_t* AllocatePlaneBlock(std.NativeChunk* self, uint _Count)
    {
        return aqe(_Count, default(dz_plane_t**));
    }

    /// <summary>
    /// Matches PlaneMaxSize.
    /// </summary>
    internal static unsafe uint PlaneAllocatorMaxSize(std.NativeChunk* self)
    {
        return 134217727U;
    }

    /// <summary>
    /// Stores the node address as the iterator's only word. _Plist is not kept.
    /// </summary>
    internal static unsafe std.NodeIteratorRef* InitNodeIteratorRef(std.NodeIteratorRef* self, std.NodeTree._Node* _Pnode, std.NodeList* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Returns a fixed limit that does not depend on the string's contents.
    /// </summary>
    internal static unsafe uint AxAllocatorLimit(std.NarrowString* self)
    {
        return 4294967294U;
    }

    /// <summary>
    /// Returns a fixed limit for the wide string, independent of its contents.
    /// </summary>
    internal static unsafe uint CharAllocatorLimit(std.WideString* self)
    {
        return 2147483646U;
    }

    /// <summary>
    /// Frees every node reachable from _Rootnode until it meets a node whose byte at offset 21 is
    /// nonzero. If _Rootnode itself has that byte set, nothing happens. Each pass first frees the
    /// subtree hanging from offset 8 by recursion, then reads the offset-0 link, frees the current
    /// node, and moves along that link. Recursion depth therefore follows only offset-8 chains,
    /// while offset-0 chains are walked in the loop.
    /// </summary>
    internal static unsafe void FreeTreeSubtree(std.ReleaseTarget* self, std.TreeNodeBase._Node* _Rootnode)
    {
        std.TreeNodeBase._Node* _Node_ptr = _Rootnode;
        if (0 == (*(sbyte*)((int)_Rootnode + 21)))
        {
            do
            {
                {
                    FreeTreeSubtree(self, *(std.TreeNodeBase._Node**)((int)_Node_ptr + 8));
                    // The offset-0 link is read before the current node is deleted, because the
                    // node's memory cannot be read after delete.
                    _Node_ptr = *(std.TreeNodeBase._Node**)_Node_ptr;
                    delete((void*)_Rootnode);
                    _Rootnode = _Node_ptr;
                }
            }
            while (0 == (*(sbyte*)((int)_Node_ptr + 21)));
        }
    }

    /// <summary>
    /// Reads the head node address at offset 4 of self and returns the slot 8 bytes into that node.
    /// TreeHeadLeftPointer returns the slot 4 bytes in.
    /// </summary>
    internal static unsafe std.TreeNodeBase._Node** TreeHeadRightPointer(std.ReleaseTarget* self)
    {
        return (std.TreeNodeBase._Node**)((int)(*(std.TreeNodeBase._Node***)((int)self + 4)) + 8);
    }

    internal static unsafe std.TreeNodeBase._Node** TreeHeadLeftPointer(std.ReleaseTarget* self)
    {
        return (std.TreeNodeBase._Node**)((int)(*(std.TreeNodeBase._Node***)((int)self + 4)) + 4);
    }

    /// <summary>
    /// The value part of a TreeNodeBase node begins 12 bytes in, after the three link words.
    /// </summary>
    internal static unsafe std.HjNode* TreeNodeValuePointer(std.TreeNodeBase._Node* _Pnode)
    {
        return (std.HjNode*)((int)_Pnode + 12);
    }

    /// <summary>
    /// Returns self unchanged. The RangeArg is taken by value and not stored.
    /// </summary>
    internal static unsafe std.HkAllocator* InitHkAllocator(std.HkAllocator* self, std.RangeArg _Parg)
    {
        return self;
    }
}
