// Stand-in for the C and C++ runtime functions and the Win32 calls the mixed-mode interop assembly
// linked to: allocation, memory moves, the container and string template instances it calls by
// their short linker names, and a window system that keeps window handles and sizes without
// drawing. Containers keep the 32-bit layouts the interop code reads (three pointer words, strings
// with size at offset 16 and capacity at 20).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class NativeModule
{
    #region Allocation

    /// <summary>
    /// Zeroed block of at least one byte; a failed allocation throws as operator new does.
    /// </summary>
    internal static unsafe void* @new(uint size)
    {
        IntPtr block = Marshal.AllocHGlobal((IntPtr)Math.Max(size, 1u));
        for (uint index = 0; index < Math.Max(size, 1u); index++)
        {
            ((byte*)block)[index] = 0;
        }
        return (void*)block;
    }

    /// <summary>
    /// Frees a block from new and drops the engine object constructed in it, if any.
    /// </summary>
    internal static unsafe void delete(void* block)
    {
        if (block != null)
        {
            NativeObjects.TryRemove((IntPtr)block, out _);
            Marshal.FreeHGlobal((IntPtr)block);
        }
    }

    internal static unsafe void delete(int block)
    {
        delete((void*)block);
    }

    /// <summary>
    /// Placement delete: the memory belongs to the caller, so nothing is freed.
    /// </summary>
    internal static unsafe void delete(void* block, void* place)
    {
    }

    internal static unsafe void* malloc(uint size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)Math.Max(size, 1u));
    }

    internal static unsafe void free(void* block)
    {
        if (block != null)
        {
            Marshal.FreeHGlobal((IntPtr)block);
        }
    }

    internal static unsafe void* realloc(void* block, uint size)
    {
        return block == null ? malloc(size) : (void*)Marshal.ReAllocHGlobal((IntPtr)block, (IntPtr)Math.Max(size, 1u));
    }

    internal static unsafe void* memmove(void* destination, void* source, uint count)
    {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    /// <summary>
    /// State of the engine objects built in blocks from new, keyed by the block's address.
    /// </summary>
    internal static readonly ConcurrentDictionary<IntPtr, object> NativeObjects = new ConcurrentDictionary<IntPtr, object>();

    internal static unsafe T NativeObject<T>(void* block) where T : class
    {
        object state;
        return block != null && NativeObjects.TryGetValue((IntPtr)block, out state) ? state as T : null;
    }

    private static unsafe T* Allocate<T>(uint count, uint elementSize) where T : unmanaged
    {
        if (count != 0 && uint.MaxValue / count < elementSize)
        {
            throw new OutOfMemoryException();
        }
        return (T*)@new(count * elementSize);
    }

    internal static unsafe std.TreeNodeBase._Node* apr(uint count, std.TreeNodeBase._Node** type) { return Allocate<std.TreeNodeBase._Node>(count, 24u); }
    internal static unsafe ForeignObjectImport.ForeignObjectID_e* aps(uint count, ForeignObjectImport.ForeignObjectID_e** type) { return Allocate<ForeignObjectImport.ForeignObjectID_e>(count, 4u); }
    internal static unsafe std.DwString* apx(uint count, std.DwString** type) { return Allocate<std.DwString>(count, 32u); }
    internal static unsafe int* apy(uint count, int** type) { return Allocate<int>(count, 4u); }
    internal static unsafe std.NarrowString* apz(uint count, std.NarrowString** type) { return Allocate<std.NarrowString>(count, 28u); }
    internal static unsafe std.NodeTree._Node* aqd(uint count, std.NodeTree._Node** type) { return Allocate<std.NodeTree._Node>(count, 68u); }
    internal static unsafe dz_plane_t* aqe(uint count, dz_plane_t** type) { return Allocate<dz_plane_t>(count, 32u); }

    #endregion

    #region Containers

    /// <summary>
    /// Iterator debugging is off, so the container base has nothing to release.
    /// </summary>
    internal static unsafe void DestroyContainerBase0(std._Container_base0* container)
    {
    }

    /// <summary>
    /// Makes room for count more elements, moving the elements into a block sized by the vector's
    /// own growth rule.
    /// </summary>
    private static unsafe void Reserve(void* vector, uint count, uint elementSize, uint maxSize, Func<uint, uint> growTo)
    {
        int* words = (int*)vector;
        uint size = (uint)(words[1] - words[0]) / elementSize;
        uint capacity = (uint)(words[2] - words[0]) / elementSize;
        if (maxSize - size < count)
        {
            throw new ArgumentOutOfRangeException("count", "vector<T> too long");
        }
        if (capacity < size + count)
        {
            uint newCapacity = growTo(size + count);
            byte* block = (byte*)@new(newCapacity * elementSize);
            if (words[0] != 0)
            {
                memmove(block, (void*)words[0], size * elementSize);
                delete(words[0]);
            }
            words[0] = (int)block;
            words[1] = (int)(block + size * elementSize);
            words[2] = (int)(block + newCapacity * elementSize);
        }
    }

    internal static unsafe void ReserveIntVector(std.IntVector* vector, uint count) { Reserve(vector, count, 4u, 1073741823u, c => GrowIntVectorCapacity(vector, c)); }
    internal static unsafe void ReserveDwStringVector(std.DwStringVector* vector, uint count) { Reserve(vector, count, 32u, 134217727u, c => GrowDwCapacity(vector, c)); }
    internal static unsafe void ReserveForeignIdVector(std.ForeignIdVector* vector, uint count) { Reserve(vector, count, 4u, 1073741823u, c => GrowForeignIdCapacity(vector, c)); }
    internal static unsafe void ReserveNarrowStringVector(std.NarrowStringVector* vector, uint count) { Reserve(vector, count, 28u, 153391689u, c => GrowNarrowStringVectorCapacity(vector, c)); }

    internal static unsafe void TidyNarrowStringVector(std.NarrowStringVector* vector)
    {
        ResetNarrowStringVector(vector);
    }

    /// <summary>
    /// Fills a vector of 4-byte list iterators with count copies of the value.
    /// </summary>
    private static unsafe void Fill(void* vector, uint count, int value)
    {
        int* words = (int*)vector;
        int* block = (int*)@new(count * 4u);
        for (uint index = 0; index < count; index++)
        {
            block[index] = value;
        }
        words[0] = (int)block;
        words[1] = (int)(block + count);
        words[2] = (int)(block + count);
    }

    internal static unsafe void alp(std.IntBuffer* vector, uint count, std.DqAllocator* value) { Fill(vector, count, *(int*)value); }
    internal static unsafe void alv(std.IntVectorBuffer* vector, uint count, std.DrAllocator* value) { Fill(vector, count, *(int*)value); }

    /// <summary>
    /// Frees every node of the circular list whose head is at offset 4, then the head.
    /// </summary>
    internal static unsafe void TidyEqContainer(std.EqContainer* list)
    {
        int head = ((int*)list)[1];
        if (head != 0)
        {
            int node = *(int*)head;
            while (node != head)
            {
                int next = *(int*)node;
                delete(node);
                node = next;
            }
            delete(head);
            ((int*)list)[1] = 0;
            ((int*)list)[2] = 0;
        }
    }

    /// <summary>
    /// Frees the tree below the head at offset 4 (its root is the head's parent word), then the head.
    /// </summary>
    internal static unsafe void TidyReleaseTarget(std.ReleaseTarget* tree)
    {
        int head = ((int*)tree)[1];
        if (head != 0)
        {
            FreeTreeSubtree(tree, *(std.TreeNodeBase._Node**)(head + 4));
            delete(head);
            ((int*)tree)[1] = 0;
            ((int*)tree)[2] = 0;
        }
    }

    /// <summary>
    /// Hash containers keep their elements in a list and the buckets in a vector after it.
    /// </summary>
    internal static unsafe void TidySetReleaseTarget(std.SetReleaseTarget* hash)
    {
        TidyEqContainer((std.EqContainer*)hash);
    }

    internal static unsafe void TidyMapReleaseTarget(std.MapReleaseTarget* hash)
    {
        TidyEqContainer((std.EqContainer*)hash);
    }

    /// <summary>
    /// Moves a tree iterator to the next node in order: left word at 0, parent at 4, right at 8,
    /// sentinel flag at 65.
    /// </summary>
    internal static unsafe void aif(std.ErContainer* iterator)
    {
        int node = *(int*)iterator;
        if (*(sbyte*)(node + 65) != 0)
        {
            return;
        }
        int right = *(int*)(node + 8);
        if (*(sbyte*)(right + 65) == 0)
        {
            node = right;
            while (*(sbyte*)(*(int*)node + 65) == 0)
            {
                node = *(int*)node;
            }
        }
        else
        {
            int parent;
            while (*(sbyte*)((parent = *(int*)(node + 4)) + 65) == 0 && node == *(int*)(parent + 8))
            {
                node = parent;
            }
            node = parent;
        }
        *(int*)iterator = node;
    }

    /// <summary>
    /// Geometry information holds the corner vector and then the edge vector.
    /// </summary>
    internal static unsafe void aws(GeometryInfo_s* geometryInfo)
    {
        ClearCornerVector((std.CornerVector*)geometryInfo);
        ClearVectorHeader((std.VectorHeader*)((byte*)geometryInfo + 16));
    }

    internal static unsafe std.NarrowString* axm(std.NarrowString* first, std.NarrowString* last, std.NarrowString* destination, std.NativeMarker* allocator, void* hint, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first = (std.NarrowString*)((byte*)first + 28), destination = (std.NarrowString*)((byte*)destination + 28))
        {
            ((int*)destination)[5] = 15;
            ((int*)destination)[4] = 0;
            *(sbyte*)destination = 0;
            AssignString(destination, first);
        }
        return destination;
    }

    internal static unsafe dz_plane_t* axq(dz_plane_t* first, dz_plane_t* last, dz_plane_t* destination, std.NativeChunk* allocator, void* hint, std._Nonscalar_ptr_iterator_tag tag)
    {
        uint count = (uint)((byte*)last - (byte*)first);
        memmove(destination, first, count);
        return (dz_plane_t*)((byte*)destination + count);
    }

    internal static unsafe std.dq* axw(std.dq* first, std.dq* last, std.dq* destination, std.NativeNode* allocator, void* hint, std._Nonscalar_ptr_iterator_tag tag)
    {
        uint count = (uint)((byte*)last - (byte*)first);
        memmove(destination, first, count);
        return (std.dq*)((byte*)destination + count);
    }

    internal static unsafe std.dr* axx(std.dr* first, std.dr* last, std.dr* destination, std.NativeTicket* allocator, void* hint, std._Nonscalar_ptr_iterator_tag tag)
    {
        uint count = (uint)((byte*)last - (byte*)first);
        memmove(destination, first, count);
        return (std.dr*)((byte*)destination + count);
    }

    #endregion

    #region Strings

    /// <summary>
    /// Replaces the content with count characters, inline below the inline limit and in a heap
    /// block above it.
    /// </summary>
    private static unsafe void AssignCharacters(void* text, void* characters, uint count, uint characterSize, int inlineCapacity)
    {
        int* words = (int*)text;
        byte* buffer = (uint)words[5] > (uint)inlineCapacity ? (byte*)words[0] : (byte*)text;
        if (count > (uint)Math.Max(words[5], inlineCapacity))
        {
            byte* block = (byte*)@new((count + 1) * characterSize);
            memmove(block, characters, count * characterSize);
            if ((uint)words[5] > (uint)inlineCapacity)
            {
                delete(words[0]);
            }
            words[0] = (int)block;
            words[5] = (int)count;
            buffer = block;
        }
        else
        {
            memmove(buffer, characters, count * characterSize);
        }
        words[4] = (int)count;
        for (uint index = 0; index < characterSize; index++)
        {
            buffer[count * characterSize + index] = 0;
        }
    }

    private static unsafe byte* Characters(void* text, int inlineCapacity)
    {
        return (uint)((int*)text)[5] > (uint)inlineCapacity ? (byte*)((int*)text)[0] : (byte*)text;
    }

    internal static unsafe std.NarrowString* AssignNarrowStringFromPointer(std.NarrowString* text, sbyte* characters, uint count)
    {
        AssignCharacters(text, characters, count, 1u, 15);
        return text;
    }

    internal static unsafe std.NarrowString* AssignString(std.NarrowString* text, std.NarrowString* source)
    {
        if (text != source)
        {
            AssignCharacters(text, Characters(source, 15), (uint)((int*)source)[4], 1u, 15);
        }
        return text;
    }

    internal static unsafe std.WideString* AssignWideString(std.WideString* text, char* characters, uint count)
    {
        AssignCharacters(text, characters, count, 2u, 7);
        return text;
    }

    /// <summary>
    /// Assigns count characters of source from position on; count past the end stops at the end.
    /// </summary>
    internal static unsafe std.WideString* aci(std.WideString* text, std.WideString* source, uint position, uint count)
    {
        uint size = (uint)((int*)source)[4];
        if (position > size)
        {
            throw new ArgumentOutOfRangeException("position", "invalid string position");
        }
        count = Math.Min(count, size - position);
        string copy = new string((char*)Characters(source, 7), (int)position, (int)count);
        fixed (char* characters = copy)
        {
            AssignCharacters(text, characters, count, 2u, 7);
        }
        return text;
    }

    /// <summary>
    /// Replaces count characters from position on with the given characters.
    /// </summary>
    internal static unsafe int AssignWideStringFromPointer(std.WideString* text, uint position, uint count, char* characters, uint length)
    {
        string current = new string((char*)Characters(text, 7), 0, ((int*)text)[4]);
        string replaced = current.Substring(0, (int)position) + new string(characters, 0, (int)length) + current.Substring((int)Math.Min(position + count, (uint)current.Length));
        fixed (char* result = replaced)
        {
            AssignCharacters(text, result, (uint)replaced.Length, 2u, 7);
        }
        return (int)text;
    }

    internal static unsafe void CopyDwString(std.DwString* destination, std.DwString* source)
    {
        ((int*)destination)[5] = 7;
        ((int*)destination)[4] = 0;
        *(short*)destination = 0;
        AssignCharacters(destination, Characters(source, 7), (uint)((int*)source)[4], 2u, 7);
    }

    internal static unsafe void ConstructDwString(std.NativeHandle* allocator, std.DwString* destination, std.DwString* source)
    {
        CopyDwString(destination, source);
    }

    internal static unsafe void DestroyValueRange(std.DwString* first, std.DwString* last, std.NativeHandle* allocator, std._Nonscalar_ptr_iterator_tag tag)
    {
        for (; first != last; first = (std.DwString*)((byte*)first + 32))
        {
            ResetDwString(first);
        }
    }

    #endregion

    #region Win32

    /// <summary>
    /// Windows of the stand-in window system: handle to client width and height.
    /// </summary>
    internal static readonly ConcurrentDictionary<IntPtr, int[]> Windows = new ConcurrentDictionary<IntPtr, int[]>();

    internal static unsafe HWND__* CreateWindow(int width, int height)
    {
        var hWnd = (HWND__*)@new(4u);
        Windows[(IntPtr)hWnd] = new[] { width, height };
        return hWnd;
    }

    internal static unsafe int DestroyWindow(HWND__* hWnd)
    {
        if (!Windows.TryRemove((IntPtr)hWnd, out _))
        {
            return 0;
        }
        delete(hWnd);
        return 1;
    }

    internal static unsafe int IsWindow(HWND__* hWnd)
    {
        return Windows.ContainsKey((IntPtr)hWnd) ? 1 : 0;
    }

    internal static unsafe int GetClientRect(HWND__* hWnd, tagRECT* rectangle)
    {
        int[] size;
        if (!Windows.TryGetValue((IntPtr)hWnd, out size))
        {
            return 0;
        }
        rectangle->left = 0;
        rectangle->top = 0;
        rectangle->right = size[0];
        rectangle->bottom = size[1];
        return 1;
    }

    internal static unsafe int GetWindowRect(HWND__* hWnd, tagRECT* rectangle)
    {
        return GetClientRect(hWnd, rectangle);
    }

    internal static unsafe HDC__* GetDC(HWND__* hWnd)
    {
        return (HDC__*)hWnd;
    }

    internal static unsafe int ReleaseDC(HWND__* hWnd, HDC__* hDC)
    {
        return 1;
    }

    internal static unsafe int InvalidateRect(HWND__* hWnd, tagRECT* rectangle, int erase)
    {
        return IsWindow(hWnd);
    }

    internal static unsafe int ValidateRect(HWND__* hWnd, tagRECT* rectangle)
    {
        return IsWindow(hWnd);
    }

    internal static unsafe int SetMenu(HWND__* hWnd, HMENU__* hMenu)
    {
        return IsWindow(hWnd);
    }

    internal static unsafe HICON__* CurrentCursor;

    internal static unsafe HICON__* SetCursor(HICON__* hCursor)
    {
        HICON__* previous = CurrentCursor;
        CurrentCursor = hCursor;
        return previous;
    }

    /// <summary>
    /// Cursors of the stand-in window system: handle to hot spot, size and pixels (none for the
    /// system and engine cursors, which are known by number).
    /// </summary>
    internal static readonly ConcurrentDictionary<IntPtr, Tuple<int, int, int, int, uint[]>> Cursors = new ConcurrentDictionary<IntPtr, Tuple<int, int, int, int, uint[]>>();

    private static unsafe HICON__* NewCursor(Tuple<int, int, int, int, uint[]> cursor)
    {
        var hCursor = (HICON__*)@new(4u);
        Cursors[(IntPtr)hCursor] = cursor;
        return hCursor;
    }

    /// <summary>
    /// One of the system or engine cursors by its number (0 to 18).
    /// </summary>
    internal static unsafe HICON__* LoadCursor(int cursor)
    {
        if (cursor < 0 || cursor > 18)
        {
            return (HICON__*)(-1);
        }
        return NewCursor(Tuple.Create(cursor, 0, 0, 0, (uint[])null));
    }

    /// <summary>
    /// A cursor file; an invalid handle (-1) when the file cannot be read.
    /// </summary>
    internal static unsafe HICON__* LoadCursorFromFile(string fileName)
    {
        if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
        {
            return (HICON__*)(-1);
        }
        return NewCursor(Tuple.Create(-1, 0, 0, 0, (uint[])null));
    }

    /// <summary>
    /// A cursor from its colours; pixels set in the mask are transparent.
    /// </summary>
    internal static unsafe HICON__* CreateIconIndirect(int hotSpotX, int hotSpotY, int width, int height, byte* andMask, uint* colors)
    {
        var pixels = new uint[width * height];
        for (int index = 0; index < pixels.Length; index++)
        {
            bool transparent = (andMask[index / 8] & (128 >> (index % 8))) != 0;
            pixels[index] = transparent ? 0u : colors[index];
        }
        return NewCursor(Tuple.Create(hotSpotX, hotSpotY, width, height, pixels));
    }

    internal static int ReleaseCapture()
    {
        return 1;
    }

    #endregion
}
