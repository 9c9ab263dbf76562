internal partial class NativeModule {
    /// <summary>
    /// Maps a drawing-attribute class code to a reference object type by fixed table. Codes 0 to 4
    /// keep their value, 5 becomes 6, and 6 to 41 shift up by seven (6 gives 13, 41 gives 48).
    /// Codes 42 to 44 become 10 to 12, and 45, 46, 47 and 48 become 7, 5, 8 and 9.
    /// </summary>
    internal static Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg ConvertToReferenceObjectType(ForeignObjectAttribute.AttributeClassDWG_e nativeObjectClass) {
        // Starts at 0 so that any code outside 0 to 48 leaves the switch unmatched and returns 0,
        // the same as code 0.
        Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)0;
        switch (nativeObjectClass) {
        case (ForeignObjectAttribute.AttributeClassDWG_e)0:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)0;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)1:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)1;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)2:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)2;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)3:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)3;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)4:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)4;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)5:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)6;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)6:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)13;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)7:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)14;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)8:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)15;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)9:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)16;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)10:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)17;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)11:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)18;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)12:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)19;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)13:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)20;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)14:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)21;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)15:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)22;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)16:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)23;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)17:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)24;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)18:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)25;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)19:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)26;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)20:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)27;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)21:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)28;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)22:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)29;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)23:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)30;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)24:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)31;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)25:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)32;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)26:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)33;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)27:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)34;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)28:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)35;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)29:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)36;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)30:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)37;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)31:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)38;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)32:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)39;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)33:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)40;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)34:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)41;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)35:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)42;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)36:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)43;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)37:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)44;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)38:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)45;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)39:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)46;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)40:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)47;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)41:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)48;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)42:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)10;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)43:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)11;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)44:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)12;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)45:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)7;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)46:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)5;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)47:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)8;
            break;
        case (ForeignObjectAttribute.AttributeClassDWG_e)48:
            result = (Tekla.ModelSharingFoundation.Data.ReferenceObjectTypeDwg)9;
            break;
        }
        return result;
    }
    /// <summary>
    /// Compares _N 16-bit units as unsigned values and stops at the first difference, so 'A' (65)
    /// against 'a' (97) gives -1. No terminator is checked, and _N of zero returns 0 at once.
    /// </summary>
    internal static unsafe int wmemcmp(char* _S1, char* _S2, uint _N) {
        for (; 0u < _N; _N--) {
            if (*(ushort*)_S1 != *(ushort*)_S2) {
                return *(ushort*)_S1 < *(ushort*)_S2 ? -1 : 1;
            }
            _S1++;
            _S2++;
        }
        return 0;
    }
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N) {
        // _N counts characters, so it is shifted left by one to give bytes: 5 characters move 10
        // bytes. Because memmove is used, the ranges may overlap.
        return (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
    }
    /// <summary>
    /// Gives the same result as wmemcmp but walks copies of the pointers. Both buffers must hold at
    /// least _Count units, because a zero unit does not stop the loop.
    /// </summary>
    internal static unsafe int CompareWideBuffers(char* _First1, char* _First2, uint _Count) {
        char* left = _First1;
        char* right = _First2;
        for (uint remaining = _Count; 0u < remaining; remaining--) {
            if (*(ushort*)left != *(ushort*)right) {
                return *(ushort*)left < *(ushort*)right ? -1 : 1;
            }
            left++;
            right++;
        }
        return 0;
    }
    /// <summary>
    /// Counts 16-bit units up to the first zero unit, which is not counted, so "ab" followed by a
    /// zero gives 2. The input must be zero-terminated or the scan runs past the buffer.
    /// </summary>
    internal static unsafe uint GetWideStringLength(char* _First) {
        char* end = _First;
        while (*(short*)end != 0) {
            end++;
        }
        return (uint)(end - _First);
    }
    internal static unsafe char* CopyWideChars(char* _First1, char* _First2, uint _Count) {
        // The count is doubled to bytes as in wmemmove, and overlapping ranges are allowed.
        return (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
    }
    internal static unsafe void AssignWideChar(char* _Left, char* _Right) {
        *(ushort*)_Left = *(ushort*)_Right;
    }
    /// <summary>
    /// Counts bytes up to the first zero byte, which is not counted, so an empty string gives 0.
    /// </summary>
    internal static unsafe uint GetStringLength(sbyte* _First) {
        sbyte* end = _First;
        while (*end != 0) {
            end++;
        }
        return (uint)(end - _First);
    }
    internal static unsafe sbyte* CopyBytes(sbyte* _First1, sbyte* _First2, uint _Count) {
        // Here the count is already in bytes, so it is passed to memmove unchanged.
        return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
    }
    internal static unsafe void AssignByte(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }
    /// <summary>
    /// Always resets the picker first, then frees its memory only when bit 0 of flags is set. The
    /// pointer is returned in both cases, but the caller must not use it once bit 0 was set.
    /// </summary>
    internal static unsafe void* DestroyPicker(ZKitPicker* picker, uint flags) {
        ResetPicker(picker);
        if ((flags & 1u) != 0u) {
            @delete((void*)picker);
        }
        return (void*)picker;
    }
    /// <summary>
    /// Follows the same flag rule as DestroyPicker: the model is reset, and it is freed only when
    /// bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyModel(ZKitModel* model, uint flags) {
        ResetModel(model);
        if ((flags & 1u) != 0u) {
            @delete((void*)model);
        }
        return (void*)model;
    }
    /// <summary>
    /// Each of these release helpers only reinterprets the container pointer and hands it to the
    /// matching tidy routine, which does the real cleanup.
    /// </summary>
    internal static unsafe void ReleaseDtContainer(std.DtContainer* container) {
        TidyReleaseTarget((std.ReleaseTarget*)container);
    }
    internal static unsafe void ReleaseDuContainer(stdext.DuContainer* container) {
        TidySetReleaseTarget((std.SetReleaseTarget*)container);
    }
    internal static unsafe void ReleaseDvContainer(stdext.DvContainer* container) {
        TidyMapReleaseTarget((std.MapReleaseTarget*)container);
    }
    /// <summary>
    /// The int at offset 20 is read as the capacity. At 8 or above, the first 4 bytes hold a heap
    /// pointer that is freed. Below 8 the text sits inline and nothing is freed.
    /// </summary>
    internal static unsafe void ResetDwString(std.DwString* text) {
        int* capacity = (int*)((nint)text + 20);
        if (8u <= (uint)(*capacity)) {
            // After the free, capacity 7, size 0 (offset 16) and a zero first unit put the string
            // back into the inline, empty state. Because 7 is below the free threshold, a second
            // reset frees nothing.
            @delete((void*)*(int*)text);
        }
        *capacity = 7;
        *(int*)((nint)text + 16) = 0;
        *(short*)text = 0;
    }
    /// <summary>
    /// Follows the same layout and steps as ResetDwString: free at capacity 8 or above, then store
    /// capacity 7, size 0 and a zero first unit.
    /// </summary>
    internal static unsafe void ResetDxString(std.DxString* text) {
        int* capacity = (int*)((nint)text + 20);
        if (8u <= (uint)(*capacity)) {
            @delete((void*)*(int*)text);
        }
        *capacity = 7;
        *(int*)((nint)text + 16) = 0;
        *(short*)text = 0;
    }
    internal static unsafe void ReleaseEbContainer(std.EbContainer* container) {
        TidyEqContainer((std.EqContainer*)container);
    }
    /// <summary>
    /// The empty inline state is written before the assignment so that the assign routine meets a
    /// valid empty string rather than raw memory. For narrow strings that state is capacity 15 and
    /// size 0.
    /// </summary>
    internal static unsafe std.NarrowString* CreateNarrowStringFromPointer(std.NarrowString* text, sbyte* _Ptr) {
        *(int*)((nint)text + 20) = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
        // The length comes from the zero terminator, so _Ptr must be zero-terminated.
        AssignNarrowStringFromPointer(text, _Ptr, GetStringLength(_Ptr));
        return text;
    }
    internal static unsafe void DestroyNarrowString(std.NarrowString* text) {
        // Narrow strings free their heap buffer from capacity 16 upward, against 8 for wide
        // strings. After the free the string returns to capacity 15, size 0 and a zero first byte.
        if (16u <= (uint)(*(int*)((nint)text + 20))) {
            @delete((void*)*(int*)text);
        }
        *(int*)((nint)text + 20) = 15;
        *(int*)((nint)text + 16) = 0;
        *(sbyte*)text = 0;
    }
    internal static unsafe uint GetNarrowStringSize(std.NarrowString* text) {
        // The size is the int at offset 16, counted in characters without the terminator.
        return (uint)(*(int*)((nint)text + 16));
    }
    /// <summary>
    /// Sets up a wide string from a zero-terminated pointer. It first stores the empty inline state
    /// (capacity 7, size 0), then assigns the measured length.
    /// </summary>
    internal static unsafe std.WideString* CreateWideStringFromPointer(std.WideString* text, char* _Ptr) {
        *(int*)((nint)text + 20) = 7;
        *(int*)((nint)text + 16) = 0;
        *(short*)text = 0;
        AssignWideString(text, _Ptr, GetWideStringLength(_Ptr));
        return text;
    }
    internal static unsafe void DestroyWideString(std.WideString* text) {
        // Frees from capacity 8 upward, then resets to the empty state, matching ResetDwString.
        if (8u <= (uint)(*(int*)((nint)text + 20))) {
            @delete((void*)*(int*)text);
        }
        *(int*)((nint)text + 20) = 7;
        *(int*)((nint)text + 16) = 0;
        *(short*)text = 0;
    }
    internal static unsafe uint GetWideStringSize(std.WideString* text) {
        return (uint)(*(int*)((nint)text + 16));
    }
    internal static unsafe int AssignWideStringFromPointer(std.WideString* text, char* _Ptr) {
        // Passes position 0 and the current size from offset 16 to the five-argument overload,
        // together with the measured source length, so the span covers the whole present contents.
        uint length = GetWideStringLength(_Ptr);
        return AssignWideStringFromPointer(text, 0u, (uint)(*(int*)((nint)text + 16)), _Ptr, length);
    }
    /// <summary>
    /// Every vector helper in this group uses three pointer-sized ints: offset 0 is the first
    /// element, 4 is one past the last element, and 8 is the end of storage. Zero in all three
    /// means empty with no buffer.
    /// </summary>
    internal static unsafe std.VectorHeader* InitializeVectorHeader(std.VectorHeader* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    internal static unsafe void ClearVectorHeader(std.VectorHeader* vector) {
        // The buffer is freed only when the first pointer is non-null, and the elements are not
        // destroyed one by one. All three fields are zeroed in either case, so clearing twice is
        // harmless.
        if (*(int*)vector != 0) {
            DestroyContainerBase0((std._Container_base0*)vector);
            @delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }
    internal static unsafe std.EdgeIterator* GetVectorBegin(std.VectorHeader* vector, std.EdgeIterator* result) {
        *(int*)result = *(int*)vector;
        return result;
    }
    internal static unsafe std.EdgeIterator* GetVectorEnd(std.VectorHeader* vector, std.EdgeIterator* result) {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }
    internal static unsafe std.VectorIterator* GetVectorBeginIterator(std.VectorIteratorSource* vector, std.VectorIterator* result) {
        *(int*)result = *(int*)vector;
        return result;
    }
    internal static unsafe std.VectorIterator* GetVectorEndIterator(std.VectorIteratorSource* vector, std.VectorIterator* result) {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }
    /// <summary>
    /// Stores the id in the first 4 bytes and the material value in the next 4.
    /// </summary>
    internal static unsafe std.IdMaterialPair* MakeIdMaterialPair(std.IdMaterialPair* pair, ForeignObjectImport.ForeignObjectID_e* _Val1, ReferenceObjectCustomMaterial_e* _Val2) {
        *(int*)pair = *(int*)_Val1;
        *(int*)((nint)pair + 4) = *(int*)_Val2;
        return pair;
    }
    /// <summary>
    /// Zeroing the first, last and end-of-storage pointers gives an empty vector with no buffer.
    /// </summary>
    internal static unsafe std.DwStringVector* InitializeDwStringVector(std.DwStringVector* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    internal static unsafe void ClearDwStringVector(std.DwStringVector* vector) {
        // Unlike ClearVectorHeader, every string in [first, last) is destroyed through the
        // allocator at offset 12 before the buffer is freed. This lets strings that hold heap
        // memory release it.
        if (*(int*)vector != 0) {
            DestroyContainerBase0((std._Container_base0*)vector);
            std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
            DestroyValueRange((std.DwString*)*(int*)vector, (std.DwString*)*(int*)((nint)vector + 4), (std.NativeHandle*)((nint)vector + 12), tag);
            @delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }
    internal static unsafe uint GetDwStringVectorSize(std.DwStringVector* vector) {
        // Elements are 32 bytes, so the byte span is shifted right by five: a span of 96 bytes
        // gives 3.
        return (uint)(*(int*)((nint)vector + 4) - *(int*)vector >> 5);
    }
    /// <summary>
    /// There is no bounds check, so _Pos must be below GetDwStringVectorSize.
    /// </summary>
    internal static unsafe std.DwString* GetDwStringAt(std.DwStringVector* vector, uint _Pos) {
        // _Pos 2 gives first plus 64 bytes.
        return (std.DwString*)((int)(_Pos * 32u) + *(int*)vector);
    }
    internal static unsafe void AddDwString(std.DwStringVector* vector, std.DwString* _Val) {
        // The code first checks whether _Val points into the vector's own elements. If it does, a
        // reserve could move the buffer and leave _Val dangling.
        std.DwString* last = (std.DwString*)*(int*)((nint)vector + 4);
        bool isInside = _Val < last && (std.DwString*)*(int*)vector <= _Val;
        if (isInside) {
            // The index is taken before any reserve and used again afterwards against the new
            // first pointer. For example, _Val at first plus 64 is index 2, and the source becomes
            // new first plus 64.
            uint index = (uint)(int)((nint)_Val - *(int*)vector >> 5);
            // Storage is grown only when last has reached the end of storage, and then by at least
            // one element.
            if ((int)last == *(int*)((nint)vector + 8)) {
                ReserveDwStringVector(vector, 1u);
            }
            // The new string is copy-built in place at last, with the allocator at offset 12, from
            // the element at the saved index. After that, last moves on by one 32-byte element.
            ConstructDwString((std.NativeHandle*)((nint)vector + 12), (std.DwString*)*(int*)((nint)vector + 4), (std.DwString*)((int)(index * 32u) + *(int*)vector));
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 32;
        } else {
            if ((int)last == *(int*)((nint)vector + 8)) {
                ReserveDwStringVector(vector, 1u);
            }
            // When _Val lies outside the buffer, a reserve cannot move it, so it is copied
            // directly into the slot at last.
            CopyDwString((std.DwString*)*(int*)((nint)vector + 4), _Val);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 32;
        }
    }
    internal static unsafe std.ForeignIdVector* InitializeForeignIdVector(std.ForeignIdVector* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    /// <summary>
    /// Same append rule as AddDwString, for 4-byte elements. The index is saved before the reserve in
    /// case _Val lies inside the buffer. The copy is skipped when the slot pointer is null, yet
    /// last still moves on by 4.
    /// </summary>
    internal static unsafe void AddForeignId(std.ForeignIdVector* vector, ForeignObjectImport.ForeignObjectID_e* _Val) {
        ForeignObjectImport.ForeignObjectID_e* last = (ForeignObjectImport.ForeignObjectID_e*)*(int*)((nint)vector + 4);
        bool isInside = _Val < last && (ForeignObjectImport.ForeignObjectID_e*)*(int*)vector <= _Val;
        if (isInside) {
            // The byte offset is turned into an element index by shifting right by two: _Val at
            // first plus 8 gives index 2.
            nint index = (nint)_Val - *(int*)vector >> 2;
            if ((int)last == *(int*)((nint)vector + 8)) {
                ReserveForeignIdVector(vector, 1u);
            }
            // Source and target are read again after the possible reserve so that both point into
            // the current buffer.
            ForeignObjectImport.ForeignObjectID_e* source = (ForeignObjectImport.ForeignObjectID_e*)(index * 4 + *(int*)vector);
            ForeignObjectImport.ForeignObjectID_e* target = (ForeignObjectImport.ForeignObjectID_e*)*(int*)((nint)vector + 4);
            if (target != null) {
                *(int*)target = *(int*)source;
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        } else {
            if ((int)last == *(int*)((nint)vector + 8)) {
                ReserveForeignIdVector(vector, 1u);
            }
            ForeignObjectImport.ForeignObjectID_e* target = (ForeignObjectImport.ForeignObjectID_e*)*(int*)((nint)vector + 4);
            if (target != null) {
                *(int*)target = *(int*)_Val;
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }
    /// <summary>
    /// Foreign ids need no per-element cleanup, so only the buffer is freed before the three fields
    /// are zeroed.
    /// </summary>
    internal static unsafe void ClearForeignIdVector(std.ForeignIdVector* vector) {
        if (*(int*)vector != 0) {
            DestroyContainerBase0((std._Container_base0*)vector);
            @delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }
    internal static unsafe std.ElIterator* GetForeignIdBegin(std.ForeignIdVector* vector, std.ElIterator* result) {
        *(int*)result = *(int*)vector;
        return result;
    }
    internal static unsafe std.ElIterator* GetForeignIdEnd(std.ForeignIdVector* vector, std.ElIterator* result) {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }
    /// <summary>
    /// The iterator is a bare element pointer, so reading its value gives the element address.
    /// </summary>
    internal static unsafe ForeignObjectImport.ForeignObjectID_e* GetForeignIdValue(std.EnIterator* iterator) {
        return (ForeignObjectImport.ForeignObjectID_e*)*(int*)iterator;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ForeignIdIteratorsDiffer(std.EnIterator* iterator, std.EnIterator* _Right) {
        // Returns true when the two iterators hold different addresses, which makes it usable as a
        // loop-continue test.
        return *(int*)iterator != *(int*)_Right;
    }
    internal static unsafe std.IntVector* InitializeIntVector(std.IntVector* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    /// <summary>
    /// Same append rule as AddForeignId, for plain 4-byte ints.
    /// </summary>
    internal static unsafe void AddIntItem(std.IntVector* vector, int* _Val) {
        // Uses the same inside-the-buffer check as AddDwString, with 4-byte elements.
        int* last = (int*)*(int*)((nint)vector + 4);
        bool isInside = _Val < last && (int*)*(int*)vector <= _Val;
        if (isInside) {
            nint index = (nint)_Val - *(int*)vector >> 2;
            if ((int)last == *(int*)((nint)vector + 8)) {
                ReserveIntVector(vector, 1u);
            }
            // The source is computed from the saved index and the first pointer as it stands after
            // the reserve.
            int* source = (int*)(index * 4 + *(int*)vector);
            int* target = (int*)*(int*)((nint)vector + 4);
            if (target != null) {
                *target = *source;
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        } else {
            if ((int)last == *(int*)((nint)vector + 8)) {
                ReserveIntVector(vector, 1u);
            }
            int* target = (int*)*(int*)((nint)vector + 4);
            if (target != null) {
                *target = *_Val;
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }
    internal static unsafe void ClearIntVector(std.IntVector* vector) {
        if (*(int*)vector != 0) {
            DestroyContainerBase0((std._Container_base0*)vector);
            @delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }
    internal static unsafe uint GetIntVectorSize(std.IntVector* vector) {
        // A byte span of 12 between first and last gives 3 ints.
        return (uint)(*(int*)((nint)vector + 4) - *(int*)vector >> 2);
    }
    /// <summary>
    /// There is no bounds check, so _Pos must be below GetIntVectorSize. _Pos * 4 is computed in 32 bits.
    /// </summary>
    internal static unsafe int* GetIntItemPointer(std.IntVector* vector, uint _Pos) {
        return (int*)((int)(_Pos * 4u) + *(int*)vector);
    }
    internal static unsafe int* GetIntItemPointerAlt(std.IntVector* vector, uint _Pos) {
        // Does the same as GetIntItemPointer, with the same lack of bounds check.
        return (int*)((int)(_Pos * 4u) + *(int*)vector);
    }
    internal static unsafe std.NarrowStringVector* InitializeNarrowStringVector(std.NarrowStringVector* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    /// <summary>
    /// Appends a 28-byte narrow string, guarding against _Val pointing into the vector's own buffer
    /// in the same way as AddDwString.
    /// </summary>
    internal static unsafe void AddNarrowString(std.NarrowStringVector* vector, std.NarrowString* _Val) {
        std.NarrowString* last = (std.NarrowString*)*(int*)((nint)vector + 4);
        bool isInside = _Val < last && (std.NarrowString*)*(int*)vector <= _Val;
        if (isInside) {
            // Because 28 is not a power of two, the index uses division instead of a shift: _Val
            // at first plus 56 gives index 2.
            nint index = ((nint)_Val - *(int*)vector) / 28;
            if ((int)last == *(int*)((nint)vector + 8)) {
                ReserveNarrowStringVector(vector, 1u);
            }
            std.NarrowString* source = (std.NarrowString*)(index * 28 + *(int*)vector);
            std.NarrowString* target = (std.NarrowString*)*(int*)((nint)vector + 4);
            // The slot at last is set to the empty inline state (capacity 15, size 0) before
            // AssignString, so the assign sees a valid empty string rather than leftover bytes.
            if (target != null) {
                *(int*)((nint)target + 20) = 15;
                *(int*)((nint)target + 16) = 0;
                *(sbyte*)target = 0;
                AssignString(target, source);
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 28;
        } else {
            // Outside the buffer, _Val stays valid across the reserve and is assigned directly.
            if ((int)last == *(int*)((nint)vector + 8)) {
                ReserveNarrowStringVector(vector, 1u);
            }
            std.NarrowString* target = (std.NarrowString*)*(int*)((nint)vector + 4);
            if (target != null) {
                *(int*)((nint)target + 20) = 15;
                *(int*)((nint)target + 16) = 0;
                *(sbyte*)target = 0;
                AssignString(target, _Val);
            }
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 28;
        }
    }
    internal static unsafe void ClearNarrowStringVector(std.NarrowStringVector* vector) {
        // All cleanup is handed to the tidy routine.
        TidyNarrowStringVector(vector);
    }
    internal static unsafe std.CornerVector* InitializeCornerVector(std.CornerVector* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    /// <summary>
    /// Corners in [first, last) are destroyed before the buffer is freed, as in ClearDwStringVector.
    /// </summary>
    internal static unsafe void ClearCornerVector(std.CornerVector* vector) {
        if (*(int*)vector != 0) {
            DestroyContainerBase0((std._Container_base0*)vector);
            std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
            DestroyCorners((Corner_s*)*(int*)vector, (Corner_s*)*(int*)((nint)vector + 4), (std.NativeStamp*)((nint)vector + 12), tag);
            @delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }
    /// <summary>
    /// Corner iterators, like the other iterators here, hold one element pointer copied from the
    /// first or last field.
    /// </summary>
    internal static unsafe std.CornerIterator* GetCornerBegin(std.CornerVector* vector, std.CornerIterator* result) {
        *(int*)result = *(int*)vector;
        return result;
    }
    internal static unsafe std.CornerIterator* GetCornerEnd(std.CornerVector* vector, std.CornerIterator* result) {
        *(int*)result = *(int*)((nint)vector + 4);
        return result;
    }
    internal static unsafe Corner_s* GetCornerValue(std.CornerIterator* iterator) {
        return (Corner_s*)*(int*)iterator;
    }
    /// <summary>
    /// Returns true when the iterators differ, the same rule as ForeignIdIteratorsDiffer.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CornerIteratorsDiffer(std.CornerIterator* iterator, std.CornerIterator* _Right) {
        return *(int*)iterator != *(int*)_Right;
    }
    internal static unsafe Edge_s* GetEdgeValue(std.EdgeIterator* iterator) {
        return (Edge_s*)*(int*)iterator;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EdgeIteratorsDiffer(std.EdgeIterator* iterator, std.EdgeIterator* _Right) {
        return *(int*)iterator != *(int*)_Right;
    }
    /// <summary>
    /// The value is the stored element pointer itself.
    /// </summary>
    internal static unsafe dz_vector_t* GetVectorIteratorValue(std.VectorIterator* iterator) {
        return (dz_vector_t*)*(int*)iterator;
    }
    internal static unsafe std.VectorIterator* AdvanceVectorIterator(std.VectorIterator* iterator) {
        *(int*)iterator = *(int*)iterator + 24;
        return iterator;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool VectorIteratorsDiffer(std.VectorIterator* iterator, std.VectorIterator* _Right) {
        // Returns true when the iterators differ.
        return *(int*)iterator != *(int*)_Right;
    }
    internal static unsafe std.DiIterator* GetEqIterator(std.EqContainer* container, std.DiIterator* result) {
        *(int*)result = *(int*)((nint)container + 4);
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDiEqual(std.DiIterator* iterator, std.DiIterator* _Right) {
        return *(int*)iterator != *(int*)_Right;
    }
    internal static unsafe std.EsIterator* GetErEsPointer(std.ErContainer* container) {
        // Takes the pointer stored at offset 0 of the container and returns the address 12 bytes
        // past it, which lies inside the pointed-to block.
        return (std.EsIterator*)(*(int*)container + 12);
    }
    internal static unsafe std.EdVector* InitializeEdVector(std.EdVector* vector) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    internal static unsafe void ClearEdVector(std.EdVector* vector) {
        // As in ClearVectorHeader, only the buffer is freed, and the three fields are zeroed in
        // any case.
        if (*(int*)vector != 0) {
            DestroyContainerBase0((std._Container_base0*)vector);
            @delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }
    internal static unsafe std.NarrowString* AssignNarrowStringFromPointer(std.NarrowString* text, sbyte* _Ptr) {
        // The length is measured up to the first zero byte and passed on, so _Ptr must be
        // zero-terminated.
        uint length = GetStringLength(_Ptr);
        return AssignNarrowStringFromPointer(text, _Ptr, length);
    }
    internal static unsafe std.FnAllocator* ReturnFnAllocator(std.FnAllocator* allocator, std.NativeBlock* _Al) {
        // The allocator argument is ignored and the same pointer is returned. The matching release
        // below does nothing.
        return allocator;
    }
    internal static unsafe void ReleaseFnAllocator(std.FnAllocator* allocator) {
    }
    internal static unsafe std.NativeBlock* GetEtAllocator(std.NativeBlock* allocator) {
        return allocator;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeBlock* GetEtAllocator(std.NativeBlock* allocator, std.NativeBlock* other) {
        return allocator;
    }
    internal static unsafe std.WideString* AssignWideString(std.WideString* text, char* _Ptr) {
        // The length is counted up to the first zero 16-bit unit, so _Ptr must be zero-terminated.
        uint length = GetWideStringLength(_Ptr);
        return AssignWideString(text, _Ptr, length);
    }
    internal static unsafe std.FoAllocator* ReturnFoAllocator(std.FoAllocator* allocator, std.NativeCell* _Al) {
        // Follows the same pattern as ReturnFnAllocator: _Al is ignored, and the release below is
        // empty.
        return allocator;
    }
    internal static unsafe void ReleaseFoAllocator(std.FoAllocator* allocator) {
    }
    internal static unsafe std.NativeCell* GetEvAllocator(std.NativeCell* allocator) {
        return allocator;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.NativeCell* GetEvAllocator(std.NativeCell* allocator, std.NativeCell* other) {
        return allocator;
    }
    internal static unsafe void ClearDzVector(std.VectorHeader* vector) {
        // Frees the buffer without per-element cleanup and then zeroes first, last and end of
        // storage, the same steps as ClearVectorHeader.
        if (*(int*)vector != 0) {
            DestroyContainerBase0((std._Container_base0*)vector);
            @delete((void*)*(int*)vector);
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }
    /// <summary>
    /// Only the three pointer fields are zeroed. _Al is not read, so nothing from it is stored.
    /// </summary>
    internal static unsafe std.FpAllocator* InitializeFpVector(std.FpAllocator* vector, std.NativeFrame* _Al) {
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        return vector;
    }
    internal static unsafe void ReleaseFpAllocator(std.FpAllocator* allocator) {
    }
    internal static unsafe std.NativeFrame* GetExAllocator(std.NativeFrame* allocator) {
        // Returns its argument unchanged.
        return allocator;
    }
}
