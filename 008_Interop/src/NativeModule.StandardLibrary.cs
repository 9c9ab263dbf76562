/*
 * Supplies the native-container plumbing a mixed native/managed module needs: range copy and
 * destroy helpers for flat pointer arrays, in-place resets of string and vector objects laid out
 * as raw words, hash and comparison hooks, and two-way enum mapping for redline styles and line
 * widths. Scalar element ranges are copied with memmove, and nonscalar ranges go to helpers chosen
 * by the type of tag the iterator tag functions return. Many destroy and release hooks have empty
 * bodies. The string, record and corner resets free any heap buffer and then rewrite the header to
 * the empty state, so a repeat call frees nothing. Each Free* method clears its object first and,
 * when bit 0 of flags is set, also deletes its storage. The file ends with bit-level pixel writes
 * into a packed 1-bit bitmap and GCHandle management that lets native memory hold a managed
 * viewport.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class NativeModule
{
	/// <summary>
	/// Copies a range of 4-byte IDs with memmove, so source and destination may overlap, and
	/// returns the address just past the last ID written. The allocator argument is not read.
	/// </summary>
	internal unsafe static ForeignObjectImport.ForeignObjectID_e* CopyObjectIds(ForeignObjectImport.ForeignObjectID_e* _First, ForeignObjectImport.ForeignObjectID_e* _Last, ForeignObjectImport.ForeignObjectID_e* _Dest, std.NativeSlot* _Al)
	{
		// The byte distance is turned into an element count by shifting right 2, then back into
		// bytes by multiplying by 4. A 12-byte range is 3 elements, so 12 bytes are moved.
		uint byteCount = (uint)((int)(((byte*)_Last - (byte*)_First) >> 2) * 4);
		// memmove returns _Dest, so adding byteCount gives the new end. An empty range moves
		// nothing and returns _Dest unchanged.
		return (ForeignObjectImport.ForeignObjectID_e*)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	/// <summary>
	/// Returns an empty scalar tag. Only its type matters: it tells callers that IDs can be copied
	/// byte for byte.
	/// </summary>
	internal unsafe static std._Scalar_ptr_iterator_tag GetObjectIdIteratorTag(ForeignObjectImport.ForeignObjectID_e* first, ForeignObjectImport.ForeignObjectID_e* last)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// The body is empty, so destroying a range of IDs leaves that memory as it was.
	/// </summary>
	internal unsafe static void DestroyObjectIds(ForeignObjectImport.ForeignObjectID_e* _First, ForeignObjectImport.ForeignObjectID_e* _Last, std.NativeSlot* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Uses the same scheme as CopyObjectIds for int elements: an overlap-tolerant memmove,
	/// returning a pointer one past the last copied int. Copying 5 ints advances the result by 20
	/// bytes.
	/// </summary>
	internal unsafe static int* CopyInts(int* _First, int* _Last, int* _Dest, std.NativeToken* _Al)
	{
		uint byteCount = (uint)((int)(((byte*)_Last - (byte*)_First) >> 2) * 4);
		return (int*)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	internal unsafe static std._Scalar_ptr_iterator_tag GetIntIteratorTag(int* first, int* last)
	{
		std._Scalar_ptr_iterator_tag result = default(std._Scalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void DestroyInts(int* _First, int* _Last, std.NativeToken* _Al, std._Scalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Records are not copied bytewise. The work goes to axm with a null hint and a nonscalar tag.
	/// </summary>
	internal unsafe static std.NarrowString* CopyRecords(std.NarrowString* _First, std.NarrowString* _Last, std.NarrowString* _Dest, std.NativeMarker* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _ULast = default(std._Nonscalar_ptr_iterator_tag);
		return axm(_First, _Last, _Dest, _Al, null, _ULast);
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag GetRecordIteratorTag(std.NarrowString* first, std.NarrowString* last)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Walks the range in 28-byte steps and puts each record back into the empty inline-text state.
	/// </summary>
	internal unsafe static void DestroyRecords(std.NarrowString* _First, std.NarrowString* _Last, std.NativeMarker* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		// Equal pointers mean an empty range. The do-while would otherwise run its body once
		// before testing.
		if (_First != _Last)
		{
			do
			{
				// Word 5 holds the capacity. A value of 16 or more means the text lives in a heap
				// buffer whose address is word 0, so that buffer is deleted before the header is
				// overwritten.
				if (((int*)_First)[5] >= 16)
				{
					delete(((int*)_First)[0]);
				}
				((int*)_First)[5] = 15;
				((int*)_First)[4] = 0;
				((byte*)_First)[0] = 0;
				// After the reset, capacity is 15, length is 0 and the first byte is a zero
				// terminator, so a second reset frees nothing. The 28-byte stride is the record
				// size, so two records span 56 bytes.
				_First = (std.NarrowString*)((byte*)_First + 28);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag GetCornerIteratorTag(Corner_s* first, Corner_s* last)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	/// <summary>
	/// Clears the embedded vector of every corner in the range, stepping 40 bytes at a time.
	/// </summary>
	internal unsafe static void DestroyCorners(Corner_s* _First, Corner_s* _Last, std.NativeStamp* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		if (_First != _Last)
		{
			do
			{
				// The vector header starts 24 bytes into each corner. It holds three words, and
				// the first is the buffer address.
				std.VectorHeader* ptr = (std.VectorHeader*)((byte*)_First + 24);
				// A zero buffer address means nothing was allocated, so teardown and delete are
				// both skipped.
				if (*(int*)ptr != 0)
				{
					DestroyContainerBase0((std._Container_base0*)ptr);
					delete(*(int*)ptr);
				}
				*(int*)ptr = 0;
				*(int*)((byte*)ptr + 4) = 0;
				*(int*)((byte*)ptr + 8) = 0;
				// All three header words are zeroed before moving on, so running over the same
				// corners again deletes nothing.
				_First = (Corner_s*)((byte*)_First + 40);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Planes take the nonscalar route through axq, as records do through axm.
	/// </summary>
	internal unsafe static dz_plane_t* CopyPlanes(dz_plane_t* _First, dz_plane_t* _Last, dz_plane_t* _Dest, std.NativeChunk* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _ULast = default(std._Nonscalar_ptr_iterator_tag);
		return axq(_First, _Last, _Dest, _Al, null, _ULast);
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag GetPlaneIteratorTag(dz_plane_t* first, dz_plane_t* last)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void DestroyPlanes(dz_plane_t* _First, dz_plane_t* _Last, std.NativeChunk* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag GetDqIteratorTag(std.dq* first, std.dq* last)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void DestroyDqRange(std.dq* _First, std.dq* _Last, std.NativeNode* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag GetDrIteratorTag(std.dr* first, std.dr* last)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void DestroyDrRange(std.dr* _First, std.dr* _Last, std.NativeTicket* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}

	/// <summary>
	/// Hands the dq range to axw with a null hint. CopyDrRange below does the same for dr ranges
	/// through axx.
	/// </summary>
	internal unsafe static std.dq* CopyDqRange(std.dq* _First, std.dq* _Last, std.dq* _Dest, std.NativeNode* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _ULast = default(std._Nonscalar_ptr_iterator_tag);
		return axw(_First, _Last, _Dest, _Al, null, _ULast);
	}

	/// <summary>
	/// Returns its argument unchanged. The Get*Address, Get*Reference, Get*Value and pointer
	/// copy/alias helpers in this file follow the same pattern for their own types.
	/// </summary>
	internal unsafe static std.dq* GetDqAddress(std.dq* _Src)
	{
		return _Src;
	}

	internal unsafe static std.dr* CopyDrRange(std.dr* _First, std.dr* _Last, std.dr* _Dest, std.NativeTicket* _Al)
	{
		std._Nonscalar_ptr_iterator_tag _ULast = default(std._Nonscalar_ptr_iterator_tag);
		return axx(_First, _Last, _Dest, _Al, null, _ULast);
	}

	internal unsafe static std.dr* GetDrAddress(std.dr* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Ignores its argument and returns a typed null pointer, as every Null*Pointer helper here
	/// does.
	/// </summary>
	internal unsafe static std.dq* NullDqPointer(std.dq* value)
	{
		std.dq* result = null;
		return result;
	}

	internal unsafe static std.dr* NullDrPointer(std.dr* value)
	{
		std.dr* result = null;
		return result;
	}

	/// <summary>
	/// Reinterprets the node value pointer as an ID pointer without moving it, so the ID is read
	/// from the value's first bytes.
	/// </summary>
	internal unsafe static ForeignObjectImport.ForeignObjectID_e* AsObjectId(std.hj* _Val)
	{
		return (ForeignObjectImport.ForeignObjectID_e*)_Val;
	}

	internal unsafe static void DestroyNodeValue(std.hj* _Ptr)
	{
	}

	internal unsafe static void DestroyLinkNode(std.hg._Node* _Ptr)
	{
	}

	internal unsafe static void DestroyTreeNode(std.hi._Node* _Ptr)
	{
	}

	/// <summary>
	/// Passes the GeometryInfo_s that sits 4 bytes into the iterator object to aws. The iterator's
	/// own storage is not freed.
	/// </summary>
	internal unsafe static void ReleaseGeometryInfo(std.EsIterator* _Ptr)
	{
		aws((GeometryInfo_s*)((byte*)_Ptr + 4));
	}

	internal unsafe static std.NativeBlock* GetEtAddress(std.NativeBlock* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.gq* GetGqAddress(std.gq* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The U1 attribute marshals the result as one byte. Returning false for every pair makes all
	/// blocks equivalent under this ordering, which agrees with EqualEt returning true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LessEt(std.NativeBlock* _Left, std.NativeBlock* _Right)
	{
		return false;
	}

	/// <summary>
	/// Hashes the ID's first 4 bytes by XOR with a fixed constant. XOR with a constant is
	/// reversible, so distinct IDs never share a hash and equal IDs always match.
	/// </summary>
	internal unsafe static uint HashObjectId(ForeignObjectImport.ForeignObjectID_e* _Keyval)
	{
		return (uint)(*(int*)_Keyval ^ -559038737);
	}

	/// <summary>
	/// Applies the same XOR to plain uint keys, so a uint and an ID with the same bits hash alike.
	/// </summary>
	internal unsafe static uint HashUInt(uint* _Keyval)
	{
		return (uint)(*(int*)_Keyval ^ -559038737);
	}

	/// <summary>
	/// Clears the geometry info held 4 bytes in, then deletes the iterator itself if bit 0 of flags
	/// is set. The pointer is returned either way, but it must not be dereferenced after a deleting
	/// call.
	/// </summary>
	internal unsafe static void* FreeGeometryInfo(std.EsIterator* self, uint flags)
	{
		aws((GeometryInfo_s*)((byte*)self + 4));
		// Only bit 0 is tested: flags 3 deletes the object, while flags 2 only clears it.
		bool flag = (flags & 1U) != 0;
		if (flag)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	internal unsafe static void ClearGeometryInfo(std.EsIterator* self)
	{
		aws((GeometryInfo_s*)((byte*)self + 4));
	}

	internal unsafe static void ClearHyInfo(std.hy* self)
	{
		aws((GeometryInfo_s*)((byte*)self + 4));
	}

	/// <summary>
	/// Resets self to an empty inline wide string (capacity 7, length 0, zero first char) without
	/// freeing anything. It then passes self and _Right to aci with 0 and uint.MaxValue and returns
	/// self.
	/// </summary>
	[SpecialName]
	internal unsafe static std.WideString* MoveAssign(std.WideString* self, std.WideString* _Right)
	{
		((int*)self)[5] = 7;
		((int*)self)[4] = 0;
		((short*)self)[0] = 0;
		aci(self, _Right, 0U, uint.MaxValue);
		return self;
	}

	/// <summary>
	/// Frees the vector buffer whose address is the first word, then zeroes all three header words.
	/// ClearVectorStorage below does exactly the same.
	/// </summary>
	internal unsafe static void ResetVector(std.VectorIteratorSource* self)
	{
		// Because a zero address is skipped, calling this on an empty or already reset vector is
		// harmless.
		bool flag = *(int*)self != 0;
		if (flag)
		{
			DestroyContainerBase0((std._Container_base0*)self);
			delete(*(int*)self);
		}
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void ClearVectorStorage(std.VectorIteratorSource* self)
	{
		bool flag = *(int*)self != 0;
		if (flag)
		{
			DestroyContainerBase0((std._Container_base0*)self);
			delete(*(int*)self);
		}
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}

	internal unsafe static void DestroyHzBuffer(std.hz* self)
	{
	}

	internal unsafe static void DestroyVectorSpan(std.VectorIteratorSource* self, dz_vector_t* _First, dz_vector_t* _Last)
	{
	}

	/// <summary>
	/// Deletes the buffer. The count argument is not used.
	/// </summary>
	internal unsafe static void DeallocateVectorBuffer(std.DzVectorAllocator* self, dz_vector_t* _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the 8-byte id/material pair into _Pdest when _Pdest is non-null. A null destination
	/// copies nothing but still counts as a successful exit.
	/// </summary>
	internal unsafe static void ConstructNodeCopy(std.NativeTag* _Alval, std.hj* _Pdest, std.IdMaterialPair* _Src)
	{
		std.hj* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)_Pdest = *(int*)_Src;
				*(int*)((byte*)_Pdest + 4) = *(int*)((byte*)_Src + 4);
			}
			// flag is set only after the copy finishes, which lets the finally block tell a normal
			// exit from an exception.
			flag = true;
		}
		finally
		{
			bool flag3 = flag;
			// On an exception, the two-argument delete is called with the destination pointer, and
			// the exception keeps propagating.
			if (!flag3)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal unsafe static void DestroyEdge(std.NativeFrame* _Alval, Edge_s* _Pdest)
	{
	}

	internal unsafe static std.DwString* NullDwPointer(std.DwString* value)
	{
		std.DwString* result = null;
		return result;
	}

	/// <summary>
	/// Empties a wide-string slot: capacity is at offset 20, length at offset 16, and characters
	/// start at offset 0.
	/// </summary>
	internal unsafe static void ResetDwSlot(std.NativeHandle* _Alval, std.DwString* _Pdest)
	{
		std.DwString* ptr = (std.DwString*)((byte*)_Pdest + 20);
		// A capacity of 8 or more marks a heap buffer whose address is the first word. 7 is the
		// inline maximum, so the reset writes 7 back.
		bool flag = *(int*)ptr >= 8;
		if (flag)
		{
			delete(*(int*)_Pdest);
		}
		*(int*)ptr = 7;
		*(int*)((byte*)_Pdest + 16) = 0;
		*(short*)_Pdest = 0;
	}

	internal unsafe static ForeignObjectImport.ForeignObjectID_e* NullObjectIdPointer(ForeignObjectImport.ForeignObjectID_e* value)
	{
		ForeignObjectImport.ForeignObjectID_e* result = null;
		return result;
	}

	/// <summary>
	/// The hint and tag are not read. The copy is the same memmove as in CopyObjectIds.
	/// </summary>
	internal unsafe static ForeignObjectImport.ForeignObjectID_e* CopyObjectIdsWithHint(ForeignObjectImport.ForeignObjectID_e* _First, ForeignObjectImport.ForeignObjectID_e* _Last, ForeignObjectImport.ForeignObjectID_e* _Dest, std.NativeSlot* allocator, ForeignObjectImport.ForeignObjectID_e* hint, std._Scalar_ptr_iterator_tag _UScalarTag)
	{
		uint byteCount = (uint)((int)(((byte*)_Last - (byte*)_First) >> 2) * 4);
		return (ForeignObjectImport.ForeignObjectID_e*)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	internal unsafe static int* NullIntPointer(int* value)
	{
		int* result = null;
		return result;
	}

	/// <summary>
	/// Same as CopyInts. The hint and tag arguments are ignored.
	/// </summary>
	internal unsafe static int* CopyIntsWithHint(int* _First, int* _Last, int* _Dest, std.NativeToken* allocator, int* hint, std._Scalar_ptr_iterator_tag _UScalarTag)
	{
		uint byteCount = (uint)((int)(((byte*)_Last - (byte*)_First) >> 2) * 4);
		return (int*)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
	}

	internal unsafe static std.NarrowString* NullRecordPointer(std.NarrowString* value)
	{
		std.NarrowString* result = null;
		return result;
	}

	/// <summary>
	/// Applies the reset from one step of DestroyRecords to a single record.
	/// </summary>
	internal unsafe static void ResetRecord(std.NativeMarker* _Alval, std.NarrowString* _Pdest)
	{
		bool flag = ((int*)_Pdest)[5] >= 16;
		if (flag)
		{
			delete(((int*)_Pdest)[0]);
		}
		((int*)_Pdest)[5] = 15;
		((int*)_Pdest)[4] = 0;
		((byte*)_Pdest)[0] = 0;
	}

	/// <summary>
	/// Applies the vector clear from one step of DestroyCorners to a single corner.
	/// </summary>
	internal unsafe static void ResetCorner(std.NativeStamp* _Alval, Corner_s* _Pdest)
	{
		std.VectorHeader* ptr = (std.VectorHeader*)((byte*)_Pdest + 24);
		bool flag = *(int*)ptr != 0;
		if (flag)
		{
			DestroyContainerBase0((std._Container_base0*)ptr);
			delete(*(int*)ptr);
		}
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
	}

	internal unsafe static dz_plane_t* NullPlanePointer(dz_plane_t* value)
	{
		dz_plane_t* result = null;
		return result;
	}

	internal unsafe static void ReleasePlane(std.NativeChunk* _Alval, dz_plane_t* _Pdest)
	{
	}

	internal unsafe static void ReleaseDq(std.NativeNode* _Alval, std.dq* _Pdest)
	{
	}

	internal unsafe static void ReleaseDr(std.NativeTicket* _Alval, std.dr* _Pdest)
	{
	}

	internal unsafe static std.dq* GetDqReference(std.dq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dr* GetDrReference(std.dr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.gq* GetGqReference(std.gq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dq* GetDqPointerCopy(std.dq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dr* GetDrPointerCopy(std.dr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reports every pair of blocks as equal, consistent with LessEt never ordering one block
	/// before another.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualEt(std.NativeBlock* left, std.NativeBlock* right)
	{
		return true;
	}

	internal unsafe static void DestroyVectorElements(dz_vector_t* _First, dz_vector_t* _Last, std.DzVectorAllocator* _Al)
	{
	}

	internal unsafe static void ReleaseEdge(std.NativeFrame* self, Edge_s* _Ptr)
	{
	}

	internal unsafe static void ReleaseDqSlot(std.NativeNode* self, std.dq* _Ptr)
	{
	}

	internal unsafe static void ReleaseDrSlot(std.NativeTicket* self, std.dr* _Ptr)
	{
	}

	/// <summary>
	/// Performs the same wide-string reset as ResetDwSlot, reached through the allocator-style
	/// signature.
	/// </summary>
	internal unsafe static void ResetDwPayload(std.NativeHandle* self, std.DwString* _Ptr)
	{
		std.DwString* ptr = (std.DwString*)((byte*)_Ptr + 20);
		bool flag = *(int*)ptr >= 8;
		if (flag)
		{
			delete(*(int*)_Ptr);
		}
		*(int*)ptr = 7;
		*(int*)((byte*)_Ptr + 16) = 0;
		*(short*)_Ptr = 0;
	}

	/// <summary>
	/// Performs the same single-record reset as ResetRecord.
	/// </summary>
	internal unsafe static void ResetRecordSlot(std.NativeMarker* self, std.NarrowString* _Ptr)
	{
		bool flag = ((int*)_Ptr)[5] >= 16;
		if (flag)
		{
			delete(((int*)_Ptr)[0]);
		}
		((int*)_Ptr)[5] = 15;
		((int*)_Ptr)[4] = 0;
		((byte*)_Ptr)[0] = 0;
	}

	/// <summary>
	/// Performs the same single-corner vector clear as ResetCorner.
	/// </summary>
	internal unsafe static void ResetCornerSlot(std.NativeStamp* self, Corner_s* _Ptr)
	{
		std.VectorHeader* ptr = (std.VectorHeader*)((byte*)_Ptr + 24);
		bool flag = *(int*)ptr != 0;
		if (flag)
		{
			DestroyContainerBase0((std._Container_base0*)ptr);
			delete(*(int*)ptr);
		}
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
	}

	internal unsafe static void ReleasePlaneSlot(std.NativeChunk* self, dz_plane_t* _Ptr)
	{
	}

	/// <summary>
	/// Same guarded 8-byte copy as ConstructNodeCopy, including the finally path that runs on an
	/// exception.
	/// </summary>
	internal unsafe static void CopyNodeValue(std.NativeTag* self, std.hj* _Ptr, std.IdMaterialPair* _Val)
	{
		std.hj* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				*(int*)_Ptr = *(int*)_Val;
				*(int*)((byte*)_Ptr + 4) = *(int*)((byte*)_Val + 4);
			}
			flag = true;
		}
		finally
		{
			bool flag3 = flag;
			if (!flag3)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static std.dq* GetDqPointerAlias(std.dq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dr* GetDrPointerAlias(std.dr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Nonscalar_ptr_iterator_tag GetVectorIteratorTag(dz_vector_t* first, dz_vector_t* last)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal unsafe static void DestroyVectorRangeTagged(dz_vector_t* _First, dz_vector_t* _Last, std.DzVectorAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static void DisposeEdge(Edge_s* _Ptr)
	{
	}

	internal unsafe static void DisposeDq(std.dq* _Ptr)
	{
	}

	internal unsafe static void DisposeDr(std.dr* _Ptr)
	{
	}

	/// <summary>
	/// Standalone form of the wide-string reset. A heap buffer is freed only when capacity is 8 or
	/// more.
	/// </summary>
	internal unsafe static void DisposeDw(std.DwString* _Ptr)
	{
		std.DwString* ptr = (std.DwString*)((byte*)_Ptr + 20);
		bool flag = *(int*)ptr >= 8;
		if (flag)
		{
			delete(*(int*)_Ptr);
		}
		*(int*)ptr = 7;
		*(int*)((byte*)_Ptr + 16) = 0;
		*(short*)_Ptr = 0;
	}

	/// <summary>
	/// Standalone form of the record reset. A heap buffer is freed only when capacity is 16 or
	/// more.
	/// </summary>
	internal unsafe static void DisposeRecord(std.NarrowString* _Ptr)
	{
		bool flag = ((int*)_Ptr)[5] >= 16;
		if (flag)
		{
			delete(((int*)_Ptr)[0]);
		}
		((int*)_Ptr)[5] = 15;
		((int*)_Ptr)[4] = 0;
		((byte*)_Ptr)[0] = 0;
	}

	/// <summary>
	/// Standalone form of the corner reset. The vector at offset 24 is torn down only when its
	/// buffer address is non-zero.
	/// </summary>
	internal unsafe static void DisposeCorner(Corner_s* _Ptr)
	{
		std.VectorHeader* ptr = (std.VectorHeader*)((byte*)_Ptr + 24);
		bool flag = *(int*)ptr != 0;
		if (flag)
		{
			DestroyContainerBase0((std._Container_base0*)ptr);
			delete(*(int*)ptr);
		}
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
	}

	internal unsafe static void DisposePlane(dz_plane_t* _Ptr)
	{
	}

	/// <summary>
	/// Clears the wide string, then deletes the object itself when bit 0 of flags is set. Returns
	/// self either way.
	/// </summary>
	internal unsafe static void* FreeDw(std.DwString* self, uint flags)
	{
		std.DwString* ptr = (std.DwString*)((byte*)self + 20);
		bool flag = *(int*)ptr >= 8;
		if (flag)
		{
			delete(*(int*)self);
		}
		*(int*)ptr = 7;
		*(int*)((byte*)self + 16) = 0;
		*(short*)self = 0;
		bool flag2 = (flags & 1U) != 0;
		if (flag2)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Record form of the same pattern: free any heap text, reset to the empty state, then delete
	/// the record if bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* FreeRecord(std.NarrowString* self, uint flags)
	{
		bool flag = ((int*)self)[5] >= 16;
		if (flag)
		{
			delete(((int*)self)[0]);
		}
		((int*)self)[5] = 15;
		((int*)self)[4] = 0;
		((byte*)self)[0] = 0;
		bool flag2 = (flags & 1U) != 0;
		if (flag2)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Corner form of the same pattern: clear the embedded vector, then delete the corner if bit 0
	/// of flags is set.
	/// </summary>
	internal unsafe static void* FreeCorner(Corner_s* self, uint flags)
	{
		std.VectorHeader* ptr = (std.VectorHeader*)((byte*)self + 24);
		bool flag = *(int*)ptr != 0;
		if (flag)
		{
			DestroyContainerBase0((std._Container_base0*)ptr);
			delete(*(int*)ptr);
		}
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
		bool flag2 = (flags & 1U) != 0;
		if (flag2)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Performs the same vector clear as ResetCorner, without an allocator argument.
	/// </summary>
	internal unsafe static void ClearCorner(Corner_s* self)
	{
		std.VectorHeader* ptr = (std.VectorHeader*)((byte*)self + 24);
		bool flag = *(int*)ptr != 0;
		if (flag)
		{
			DestroyContainerBase0((std._Container_base0*)ptr);
			delete(*(int*)ptr);
		}
		*(int*)ptr = 0;
		*(int*)((byte*)ptr + 4) = 0;
		*(int*)((byte*)ptr + 8) = 0;
	}

	/// <summary>
	/// Copies both 4-byte words of the pair into self and returns self, so assignments can be
	/// chained.
	/// </summary>
	internal unsafe static std.hj* AssignObjectId(std.hj* self, std.IdMaterialPair* _Right)
	{
		*(int*)self = *(int*)_Right;
		*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
		return self;
	}

	internal unsafe static uint* GetUIntAddress(uint* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Guarded copy of a single uint, using the same flag-and-finally pattern as ConstructNodeCopy.
	/// </summary>
	internal unsafe static void ConstructUIntCopy(std.NativeKey* _Alval, uint* _Pdest, uint* _Src)
	{
		uint* ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest != null)
			{
				*(int*)_Pdest = *(int*)_Src;
			}
			flag = true;
		}
		finally
		{
			bool flag3 = flag;
			if (!flag3)
			{
				delete((void*)ptr, (void*)_Pdest);
			}
		}
	}

	internal unsafe static std.DwString* GetDwAddress(std.DwString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static dz_plane_t* GetPlaneAddress(dz_plane_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dq* GetDqValue(std.dq* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.dr* GetDrValue(std.dr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ReleaseVectorSlot(std.DzVectorAllocator* _Alval, dz_vector_t* _Pdest)
	{
	}

	internal unsafe static void DisposeVector(std.DzVectorAllocator* self, dz_vector_t* _Ptr)
	{
	}

	/// <summary>
	/// The fields are set to the empty inline state first. Without this, MoveAssignString, which
	/// frees self's buffer when capacity is 8 or more, would act on uninitialised memory.
	/// </summary>
	internal unsafe static std.WideString* MoveConstruct(std.WideString* self, std.WideString* _Right)
	{
		((int*)self)[5] = 7;
		((int*)self)[4] = 0;
		((short*)self)[0] = 0;
		MoveAssignString(self, _Right);
		return self;
	}

	/// <summary>
	/// Moves _Right into self and leaves _Right empty. Moving a string onto itself changes nothing.
	/// </summary>
	internal unsafe static std.WideString* MoveAssignString(std.WideString* self, std.WideString* _Right)
	{
		bool flag = self != _Right;
		if (flag)
		{
			// Self's own heap buffer is released before self is overwritten.
			bool flag2 = ((int*)self)[5] >= 8;
			if (flag2)
			{
				delete(((int*)self)[0]);
			}
			((int*)self)[5] = 7;
			((int*)self)[4] = 0;
			((short*)self)[0] = 0;
			// A capacity below 8 means the text is inline and must be copied. Otherwise self takes
			// over the heap buffer address, and _Right's address word is zeroed so only self owns
			// the buffer.
			bool flag3 = ((int*)_Right)[5] < 8;
			if (flag3)
			{
				// Copies length × 2 bytes plus 2 for the terminator. For example, a length of 3
				// moves 8 bytes.
				memmove((void*)self, (void*)_Right, (uint)(((int*)_Right)[4] * 2 + 2));
			}
			else
			{
				*(int*)self = *(int*)_Right;
				*(int*)_Right = 0;
			}
			((int*)self)[4] = ((int*)_Right)[4];
			((int*)self)[5] = ((int*)_Right)[5];
			((int*)_Right)[5] = 7;
			((int*)_Right)[4] = 0;
			((short*)_Right)[0] = 0;
		}
		// At this point _Right holds capacity 7 and length 0, so a later reset or free of _Right
		// releases nothing.
		return self;
	}

	/// <summary>
	/// Forwards to aci with 0 and uint.MaxValue and returns its result. MoveAssignPlain below is
	/// identical.
	/// </summary>
	internal unsafe static std.WideString* MoveAssignChecked(std.WideString* self, std.WideString* _Right)
	{
		return aci(self, _Right, 0U, uint.MaxValue);
	}

	/// <summary>
	/// Returns cell. self is not read.
	/// </summary>
	internal unsafe static std.NativeCell* ConvertEv(std.WideString* self, std.NativeCell* cell)
	{
		return cell;
	}

	internal unsafe static std.WideString* MoveAssignPlain(std.WideString* self, std.WideString* _Right)
	{
		return aci(self, _Right, 0U, uint.MaxValue);
	}

	/// <summary>
	/// Stores the ID word first and then the material word, which is the two-word layout that
	/// AssignObjectId copies.
	/// </summary>
	internal unsafe static std.ie* SetIdPair(std.ie* self, ForeignObjectImport.ForeignObjectID_e* _Val1, ReferenceObjectCustomMaterial_e* _Val2)
	{
		*(int*)self = *(int*)_Val1;
		*(int*)((byte*)self + 4) = *(int*)_Val2;
		return self;
	}

	internal unsafe static void ConstructUIntValue(std.NativeKey* self, uint* _Ptr, uint* _Val)
	{
		uint* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr != null)
			{
				*(int*)_Ptr = *(int*)_Val;
			}
			flag = true;
		}
		finally
		{
			bool flag3 = flag;
			if (!flag3)
			{
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal unsafe static std.WideString* GetStringAddress(std.WideString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DisposeVectorItem(dz_vector_t* _Ptr)
	{
	}

	internal unsafe static std.WideString* GetStringValue(std.WideString* _Arg)
	{
		return _Arg;
	}

	internal unsafe static uint* GetUIntValue(uint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NativeCell* GetEvValue(std.NativeCell* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Like LessEt, never orders one cell before another, so all cells are equivalent.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LessEv(std.NativeCell* _Left, std.NativeCell* _Right)
	{
		return false;
	}

	internal unsafe static ReferenceObjectCustomMaterial_e* GetMaterialPointer(ReferenceObjectCustomMaterial_e* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reports every pair of cells as equal, consistent with LessEv.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualEv(std.NativeCell* left, std.NativeCell* right)
	{
		return true;
	}

	/// <summary>
	/// Resets the cursor through ResetHierarchyCursor, then deletes it if bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* FreeHierarchyCursor(ForeignObjectImport.HierarchyCursor* self, uint flags)
	{
		ResetHierarchyCursor(self);
		bool flag = (flags & 1U) != 0;
		if (flag)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Converts a zero-terminated UTF-16 buffer into a managed string. A leading zero gives
	/// string.Empty; otherwise the string constructor reads up to the first zero char.
	/// </summary>
	internal unsafe static string ReadNullTerminatedString(char* pString)
	{
		bool flag = *(short*)pString == 0;
		string result;
		if (flag)
		{
			result = string.Empty;
		}
		else
		{
			result = new string(pString);
		}
		return result;
	}

	/// <summary>
	/// Destroys the redline through DestroyRedline, then deletes it if bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* FreeRedline(CRedline* self, uint flags)
	{
		DestroyRedline(self);
		bool flag = (flags & 1U) != 0;
		if (flag)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Maps a redline width by its numeric value. 1, 2, 4 and 8 select the matching line width; any
	/// other value, such as 3, falls back to DZ_LINEWIDTH_1.
	/// </summary>
	internal static dz_materiallinewidth_t ToLineWidth(Tekla.ModelSharingFoundation.Data.Interop.RedlineWidth width)
	{
		dz_materiallinewidth_t result = dz_materiallinewidth_t.DZ_LINEWIDTH_1;
		switch ((int)width)
		{
		case 1:
			result = dz_materiallinewidth_t.DZ_LINEWIDTH_1;
			break;
		case 2:
			result = dz_materiallinewidth_t.DZ_LINEWIDTH_2;
			break;
		case 4:
			result = dz_materiallinewidth_t.DZ_LINEWIDTH_4;
			break;
		case 8:
			result = dz_materiallinewidth_t.DZ_LINEWIDTH_8;
			break;
		}
		return result;
	}

	/// <summary>
	/// Maps each of the four redline states to the visual style of the same name, and any other
	/// value to Hidden. ToVisualStyleFromState below performs the same mapping.
	/// </summary>
	internal static RedliningZkit.VisualStyle_e ToVisualStyle(Tekla.ModelSharingFoundation.Data.Interop.RedlineState redlineState)
	{
		RedliningZkit.VisualStyle_e result = RedliningZkit.VisualStyle_e.Hidden;
		switch (redlineState)
		{
		case Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Hidden:
			result = RedliningZkit.VisualStyle_e.Hidden;
			break;
		case Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Normal:
			result = RedliningZkit.VisualStyle_e.Normal;
			break;
		case Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Highlighted:
			result = RedliningZkit.VisualStyle_e.Highlighted;
			break;
		case Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Selected:
			result = RedliningZkit.VisualStyle_e.Selected;
			break;
		}
		return result;
	}

	/// <summary>
	/// Destroys the object through DestroyRedliningZkit, then deletes it if bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* FreeRedliningZkit(RedliningZkit* self, uint flags)
	{
		DestroyRedliningZkit(self);
		bool flag = (flags & 1U) != 0;
		if (flag)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	internal static RedliningZkit.VisualStyle_e ToVisualStyleFromState(Tekla.ModelSharingFoundation.Data.Interop.RedlineState redlineState)
	{
		RedliningZkit.VisualStyle_e result = RedliningZkit.VisualStyle_e.Hidden;
		switch (redlineState)
		{
		case Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Hidden:
			result = RedliningZkit.VisualStyle_e.Hidden;
			break;
		case Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Normal:
			result = RedliningZkit.VisualStyle_e.Normal;
			break;
		case Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Highlighted:
			result = RedliningZkit.VisualStyle_e.Highlighted;
			break;
		case Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Selected:
			result = RedliningZkit.VisualStyle_e.Selected;
			break;
		}
		return result;
	}

	/// <summary>
	/// Inverse of ToVisualStyle: each style maps to the state of the same name, and any other value
	/// to Hidden. The four named values therefore round-trip unchanged.
	/// </summary>
	internal static Tekla.ModelSharingFoundation.Data.Interop.RedlineState ToRedlineState(RedliningZkit.VisualStyle_e visualStyle)
	{
		Tekla.ModelSharingFoundation.Data.Interop.RedlineState result = Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Hidden;
		switch (visualStyle)
		{
		case RedliningZkit.VisualStyle_e.Hidden:
			result = Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Hidden;
			break;
		case RedliningZkit.VisualStyle_e.Normal:
			result = Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Normal;
			break;
		case RedliningZkit.VisualStyle_e.Highlighted:
			result = Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Highlighted;
			break;
		case RedliningZkit.VisualStyle_e.Selected:
			result = Tekla.ModelSharingFoundation.Data.Interop.RedlineState.Selected;
			break;
		}
		return result;
	}

	/// <summary>
	/// Same mapping as ToLineWidth, with the same fallback to DZ_LINEWIDTH_1.
	/// </summary>
	internal static dz_materiallinewidth_t ToLineWidthMapping(Tekla.ModelSharingFoundation.Data.Interop.RedlineWidth width)
	{
		dz_materiallinewidth_t result = dz_materiallinewidth_t.DZ_LINEWIDTH_1;
		switch ((int)width)
		{
		case 1:
			result = dz_materiallinewidth_t.DZ_LINEWIDTH_1;
			break;
		case 2:
			result = dz_materiallinewidth_t.DZ_LINEWIDTH_2;
			break;
		case 4:
			result = dz_materiallinewidth_t.DZ_LINEWIDTH_4;
			break;
		case 8:
			result = dz_materiallinewidth_t.DZ_LINEWIDTH_8;
			break;
		}
		return result;
	}

	/// <summary>
	/// Clears the library through ClearSymbolLibrary, then deletes it if bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* FreeSymbolLibrary(ZKitSymbolLibrary2D* self, uint flags)
	{
		ClearSymbolLibrary(self);
		bool flag = (flags & 1U) != 0;
		if (flag)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Passes the window to bbo, then deletes it if bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* FreeWindow(ZKitWindowWin32* self, uint flags)
	{
		bbo(self);
		bool flag = (flags & 1U) != 0;
		if (flag)
		{
			delete((void*)self);
		}
		return (void*)self;
	}

	/// <summary>
	/// Sets one pixel in a packed 1-bit bitmap whose rows are cursorX / 8 bytes wide. The leftmost
	/// pixel of each byte is its high bit.
	/// </summary>
	internal unsafe static void SetPixelBit(int cursorX, int x, int y, byte* dst)
	{
		// The byte offset is y × (cursorX / 8) + x / 8. With cursorX 32, x 10 and y 2, that is 2 ×
		// 4 + 1 = byte 9. Any remainder of cursorX / 8 is dropped from the row width.
		byte* ptr = (byte*)((long)x / 8L + (long)dst + unchecked((long)((long)y * (long)(cursorX / 8))));
		byte b = *ptr;
		// Each case ORs in one bit, equal to 128 >> (x & 7), leaving the byte's other pixels
		// unchanged. For x 10, x & 7 is 2, so the mask is 32.
		switch (x & 7)
		{
		case 0:
			*ptr = (byte)(b | 128);
			break;
		case 1:
			*ptr = (byte)(b | 64);
			break;
		case 2:
			*ptr = (byte)(b | 32);
			break;
		case 3:
			*ptr = (byte)(b | 16);
			break;
		case 4:
			*ptr = (byte)(b | 8);
			break;
		case 5:
			*ptr = (byte)(b | 4);
			break;
		case 6:
			*ptr = (byte)(b | 2);
			break;
		case 7:
			*ptr = (byte)(b | 1);
			break;
		}
	}

	/// <summary>
	/// Clears the pixel that SetPixelBit would set by ANDing with the complement of the same bit.
	/// For x 10 the mask is 223, applied to the same byte 9 as in the example above.
	/// </summary>
	internal unsafe static void ClearPixelBit(int cursorX, int x, int y, byte* dst)
	{
		byte* ptr = (byte*)((long)x / 8L + (long)dst + unchecked((long)((long)y * (long)(cursorX / 8))));
		byte b = *ptr;
		switch (x & 7)
		{
		case 0:
			*ptr = (byte)(b & 127);
			break;
		case 1:
			*ptr = (byte)(b & 191);
			break;
		case 2:
			*ptr = (byte)(b & 223);
			break;
		case 3:
			*ptr = (byte)(b & 239);
			break;
		case 4:
			*ptr = (byte)(b & 247);
			break;
		case 5:
			*ptr = (byte)(b & 251);
			break;
		case 6:
			*ptr = (byte)(b & 253);
			break;
		case 7:
			*ptr = (byte)(b & 254);
			break;
		}
	}

	/// <summary>
	/// Wraps the new width and height in a Vector2 and passes it to OnSize on the viewport reached
	/// through the handle stored 4 bytes into the proxy.
	/// </summary>
	internal unsafe static void RaiseSizeChanged(EventProxy* self, double viewWidth, double viewHeight)
	{
		Tekla.Common.Geometry.Vector2 vector = new Tekla.Common.Geometry.Vector2(viewWidth, viewHeight);
		ResolveViewport((NativeHandle*)((byte*)self + 4)).OnSize(vector);
	}

	/// <summary>
	/// Allocates a normal GCHandle so native memory can keep the viewport reachable, and stores the
	/// handle in the first 4 bytes of self as a 32-bit value.
	/// </summary>
	internal unsafe static NativeHandle* AllocateViewportHandle(NativeHandle* self, Tekla.ModelSharingFoundation.Data.Interop.ZKitViewport3D t)
	{
		// Every handle made here must later be released with FreeViewportHandle; until then the
		// viewport cannot be collected.
		IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(t));
		*(int*)self = (int)value.ToPointer();
		return self;
	}

	[SpecialName]
	internal unsafe static NativeHandle* DuplicateViewportHandle(NativeHandle* self, NativeHandle* r)
	{
		// Allocates a fresh handle to the same target instead of copying the word, so the copy and
		// the original can each be freed exactly once on their own.
		GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)r));
		*(int*)self = (int)GCHandle.ToIntPtr(GCHandle.Alloc(handle.Target)).ToPointer();
		return self;
	}

	/// <summary>
	/// Releases the handle stored in self and zeroes the slot. The attributes mark the method as
	/// security critical and make the debugger step over it.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeViewportHandle(NativeHandle* self)
	{
		// Rebuilds the GCHandle from the stored word; Free then releases it so the target can be
		// collected once nothing else refers to it.
		IntPtr value = new IntPtr(*(int*)self);
		GCHandle gchandle = GCHandle.FromIntPtr(value);
		gchandle.Free();
		*(int*)self = 0;
	}
}
