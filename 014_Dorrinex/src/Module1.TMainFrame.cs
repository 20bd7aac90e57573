/*
 * Collects helpers for the main frame window, together with low-level container code they rely on.
 * One group handles the keyboard hook: KeyboardProc reads modifier states and keeps the
 * g_handleAltGrUp flag across calls, and ReleaseHook later unhooks and clears the three shared
 * hook handles. Another group works on the frame through fixed offsets: four docking pane pointers
 * at 1308 to 1320 are passed to the pane manager at 952, the status bar at 664 is updated, and a
 * flag at 1592 pairs layout locks with unlocks. The rest works on raw container memory: vectors
 * keep first, last and end pointers at offsets 0, 4 and 8, and grow by half their capacity through
 * allocators that send blocks of 4096 bytes or more to AllocateLargeBlock. Strings choose between
 * inline and heap characters by their capacity, and tree searches walk nodes until they reach one
 * whose byte at offset 13 is set.
 */
using DORRINEX.BSTOOL;
using Dorrinex.CLI.Base;
using Dorrinex.DorrinexIntegration;
using ke;
using std;
using System;

internal partial class Module1
{
    /// <summary>
    /// Each hook handle that is set is unhooked and then set to null at once, so a second call
    /// skips it and never unhooks the same handle twice; the trace event is written even when no
    /// hook was set.
    /// </summary>
    internal unsafe static void ReleaseHook()
    {
        if (g_hKeyboardHook != null)
        {
            UnhookWindowsHookEx(g_hKeyboardHook);
            g_hKeyboardHook = null;
        }

        if (abk != null)
        {
            UnhookWindowsHookEx(abk);
            abk = null;
        }

        if (acr != null)
        {
            UnhookWindowsHookEx(acr);
            acr = null;
        }

        Static.Trace.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RelaseHook");
    }
    /// <summary>
    /// Copies eleven ints at offsets 0 to 40 and the byte at 44 directly, leaving bytes 45 to 47
    /// untouched, and then assigns the string map at offset 48. It returns self, so calls can be
    /// chained as in C++ assignment.
    /// </summary>
    internal unsafe static TsenitDocumentInfo* TsenitDocumentInfoAssign(TsenitDocumentInfo* self, TsenitDocumentInfo* source)
    {
        *(int*)self = *(int*)source;
        *(int*)((nint)self + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)source + 8);
        *(int*)((nint)self + 12) = *(int*)((nint)source + 12);
        *(int*)((nint)self + 16) = *(int*)((nint)source + 16);
        *(int*)((nint)self + 20) = *(int*)((nint)source + 20);
        *(int*)((nint)self + 24) = *(int*)((nint)source + 24);
        *(int*)((nint)self + 28) = *(int*)((nint)source + 28);
        *(int*)((nint)self + 32) = *(int*)((nint)source + 32);
        *(int*)((nint)self + 36) = *(int*)((nint)source + 36);
        *(int*)((nint)self + 40) = *(int*)((nint)source + 40);
        *(byte*)((nint)self + 44) = *(byte*)((nint)source + 44);
        // The map goes through StringMapAssign rather than a byte copy because that call clears
        // self's existing nodes and rebuilds them from source; a raw copy would leave both objects
        // pointing at the same nodes.
        StringMapAssign((std.dx*)((nint)self + 48), (std.dx*)((nint)source + 48));
        return self;
    }
    /// <summary>
    /// Works on the member at offset 120: cvs is called on it first and edv second, with the same
    /// address viewed as std.ef.
    /// </summary>
    internal unsafe static void cuy(std.jv* self)
    {
        std.jv* member = (std.jv*)((nint)self + 120);
        cvs(member);
        edv((std.ef*)member);
    }
    /// <summary>
    /// Converts the native message with StringConvert and raises RaiseProgress with a null sender,
    /// the converted text and the progress value as given. The converter is disposed on both paths:
    /// through guard in the finally block when the raise throws, and after the try block otherwise.
    /// </summary>
    internal unsafe static void ExternalProgressNotificationRaise(ExternalProgressNotification* self, PtString* message, int progress)
    {
        StringConvert converter = new StringConvert(message);
        bool completed = false;
        StringConvert guard = default(StringConvert);
        try
        {
            guard = converter;
            IntegrationEvents.RaiseProgress(null, new ProgressEventArgs(converter.op_Implicit(), progress));
            completed = true;
        }
        finally
        {
            // completed is still false only when RaiseProgress threw, so this branch disposes
            // before the exception leaves the method, and the disposal after the block is reached
            // only on success.
            if (!completed)
            {
                ((System.IDisposable)guard).Dispose();
            }
        }
        ((System.IDisposable)converter).Dispose();
    }
    internal unsafe static void TabItemVectorDestructor(std.jw* self)
    {
        TabItemVectorTidy(self);
    }
    /// <summary>
    /// The vector keeps first at offset 0, last at 4 and end of storage at 8. When last is below
    /// end, the item is copy-constructed in place at last and last moves forward by one 56-byte
    /// element. When last equals end, the reallocating path is taken. For example, with first 1000,
    /// last 1112 and end 1168, the item is built at 1112 and last becomes 1168, so the next push
    /// reallocates.
    /// </summary>
    internal unsafe static void TsenitDocumentInfoVectorPushBack(std.jr* self, TsenitDocumentInfo* item)
    {
        uint last = (uint)(*(int*)((nint)self + 4));
        int hasCapacity;
        if (*(int*)((nint)self + 8) == (int)last)
        {
            hasCapacity = 0;
        }
        else
        {
            hasCapacity = 1;
        }
        if ((byte)hasCapacity != 0)
        {
            // The element is built in the raw slot at last before last is advanced, so a failure
            // while copying leaves the element count unchanged.
            TsenitDocumentInfoCopyConstruct(last, item);
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 56;
        }
        else
        {
            // last is passed as the insertion position, so the reallocating path appends after
            // every existing element.
            TsenitDocumentInfoVectorEmplaceReallocate(self, last, item);
        }
    }
    internal unsafe static void TsenitDocumentInfoVectorDestructor(std.jr* self)
    {
        TsenitDocumentInfoVectorTidy(self);
    }
    /// <summary>
    /// Same append logic as TsenitDocumentInfoVectorPushBack, but for 52-byte SQLParameter elements.
    /// </summary>
    internal unsafe static void SQLParameterVectorPushBack(std.ju* self, SQLParameter* item)
    {
        uint last = (uint)(*(int*)((nint)self + 4));
        int hasCapacity;
        if (*(int*)((nint)self + 8) == (int)last)
        {
            hasCapacity = 0;
        }
        else
        {
            hasCapacity = 1;
        }
        if ((byte)hasCapacity != 0)
        {
            // The element is built in place before last moves forward by 52, so a failed copy does
            // not change the count.
            SQLParameterCopyConstruct(last, item);
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 52;
        }
        else
        {
            SQLParameterVectorEmplaceReallocate(self, last, item);
        }
    }
    internal unsafe static void SQLParameterVectorDestructor(std.ju* self)
    {
        SQLParameterVectorTidy(self);
    }
    /// <summary>
    /// Resolves each string's character pointer, then returns what CompareStringData gives for both
    /// pointers and both lengths; the tree searches below treat a negative result as "node key is
    /// less than the key sought".
    /// </summary>
    internal unsafe static int StringCompare(std.cv* self, std.cv* _Right)
    {
        sbyte* leftChars;
        sbyte* rightChars = (sbyte*)_Right;
        int rightOnHeap;
        // A capacity at offset 20 below 16 means the characters sit inline from the start of the
        // object; 16 or more means the first word holds a pointer to them. For example, capacity
        // 15 reads inline, while capacity 31 follows the pointer.
        if (16u > (uint)(*(int*)((nint)_Right + 20)))
        {
            rightOnHeap = 0;
        }
        else
        {
            rightOnHeap = 1;
        }
        if ((byte)rightOnHeap != 0)
        {
            rightChars = (sbyte*)(*(int*)_Right);
        }
        leftChars = (sbyte*)self;
        int leftOnHeap;
        if (16u > (uint)(*(int*)((nint)self + 20)))
        {
            leftOnHeap = 0;
        }
        else
        {
            leftOnHeap = 1;
        }
        if ((byte)leftOnHeap != 0)
        {
            leftChars = (sbyte*)(*(int*)self);
        }
        // Lengths come from offset 16, so embedded zero bytes are counted and the comparison does
        // not stop at a terminator.
        return CompareStringData(leftChars, (uint)(*(int*)((nint)self + 16)), rightChars, (uint)(*(int*)((nint)_Right + 16)));
    }
    /// <summary>
    /// Resolves the right-hand string's characters and length in the same way as StringCompare and
    /// passes them to the three-argument StringAssign overload, which performs the copy into self.
    /// </summary>
    internal unsafe static cv* StringAssign(cv* self, cv* _Right)
    {
        sbyte* chars = (sbyte*)_Right;
        int onHeap;
        if (16u > (uint)(*(int*)((nint)_Right + 20)))
        {
            onHeap = 0;
        }
        else
        {
            onHeap = 1;
        }
        if ((byte)onHeap != 0)
        {
            chars = (sbyte*)(*(int*)_Right);
        }
        return StringAssign(self, chars, (uint)(*(int*)((nint)_Right + 16)));
    }
    /// <summary>
    /// Skips all work when both pointers are the same object, so assigning a string to itself
    /// leaves it as it is; otherwise the characters and length go to cog.
    /// </summary>
    internal unsafe static cv* StringCopyAssign(cv* self, cv* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            sbyte* chars = (sbyte*)_Right;
            int onHeap;
            if (16u > (uint)(*(int*)((nint)_Right + 20)))
            {
                onHeap = 0;
            }
            else
            {
                onHeap = 1;
            }
            if ((byte)onHeap != 0)
            {
                chars = (sbyte*)(*(int*)_Right);
            }
            cog(self, chars, (uint)(*(int*)((nint)_Right + 16)));
        }
        return self;
    }
    /// <summary>
    /// Passes the pointer held in the first word of self to cyt, which frees a 48-byte block; the
    /// word itself is not cleared here.
    /// </summary>
    internal unsafe static void cvx(kn* self)
    {
        cyt((kx*)self, (kl*)(*(int*)self));
    }
    /// <summary>
    /// Passes the pointer held in the first word of self to cyu, which frees a 24-byte block; the
    /// word is not cleared.
    /// </summary>
    internal unsafe static void cwa(ks* self)
    {
        cyu((kz*)self, (kq*)(*(int*)self));
    }
    internal unsafe static void ProjectDataRangeDestroy(jp* self, ProjectData* _First, ProjectData* _Last)
    {
    }
    /// <summary>
    /// Passes the pointer held in the first word of self to cyw, which frees a 64-byte block; the
    /// word is not cleared.
    /// </summary>
    internal unsafe static void cwe(ep* self)
    {
        cyw((ey*)self, (ew*)(*(int*)self));
    }
    /// <summary>
    /// Self-assignment is checked first because StringMapClear would otherwise empty the source
    /// before it is copied. For different maps, self is cleared and then filled with copies of the
    /// right-hand map's entries.
    /// </summary>
    internal unsafe static dx* StringMapAssign(dx* self, dx* _Right)
    {
        if ((nint)self != (nint)_Right)
        {
            StringMapClear(self);
            dx._Copy_tag copyTag;
            StringMapCopy(self, _Right, copyTag);
        }
        return self;
    }
    /// <summary>
    /// Calls edm only when edr returns exactly the address self + 60. The int at offset 80 is
    /// passed as both the second and the third argument, and the int at offset 84 as the fourth.
    /// </summary>
    internal unsafe static void cwh(kh* self)
    {
        if ((nint)edr((ee*)self) == (nint)self + 60)
        {
            int position = *(int*)((nint)self + 80);
            edm((ee*)self, position, position, *(int*)((nint)self + 84));
        }
    }
    internal unsafe static void TabItemRangeDestroy(jw* self, CXTPTabManagerItem** _First, CXTPTabManagerItem** _Last)
    {
    }
    /// <summary>
    /// Both words are zeroed before cxj runs, so cxj sees self in an empty state. Its result then
    /// becomes the first word; _Parg is not read.
    /// </summary>
    internal unsafe static kn* cwo(kn* self, eq* _Parg)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = cxj(self);
        return self;
    }
    /// <summary>
    /// Runs TsenitDocumentInfoDestructor on each 56-byte element in [_First, _Last); an empty range does nothing.
    /// </summary>
    internal unsafe static void TsenitDocumentInfoRangeDestroy(jr* self, TsenitDocumentInfo* _First, TsenitDocumentInfo* _Last)
    {
        TsenitDocumentInfo* current = _First;
        // Checked before entering the do-while loop so an empty range runs no destructor.
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                TsenitDocumentInfoDestructor(current);
                current = (TsenitDocumentInfo*)((nint)current + 56);
            } while ((nint)current != (nint)_Last);
        }
    }
    /// <summary>
    /// Same order as cwo: both words are zeroed first, then the result of cxm is stored in the
    /// first word; _Parg is not read.
    /// </summary>
    internal unsafe static ks* cws(ks* self, kt* _Parg)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)self = cxm(self);
        return self;
    }
    /// <summary>
    /// Forwards the range to DestroySQLParameters with self reinterpreted as the kk argument.
    /// </summary>
    internal unsafe static void SQLParameterRangeDestroy(ju* self, SQLParameter* _First, SQLParameter* _Last)
    {
        DestroySQLParameters(_First, _Last, (kk*)self);
    }
    internal unsafe static void cwx(kv* self, kf* _First, kf* _Last)
    {
    }
    /// <summary>
    /// Stores only the node pointer in the first word; the list argument is not kept.
    /// </summary>
    internal unsafe static kw* cxa(kw* self, kl* _Pnode, km* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }
    internal unsafe static ky* cxc(ky* self, kq* _Pnode, kr* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }
    internal unsafe static ez* cxe(ez* self, ew* _Pnode, ev* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }
    /// <summary>
    /// Frees a whole subtree of 24-byte nodes. Right children are handled by recursion and left
    /// children by the loop, so the depth of recursion follows only right links. The loop ends at a
    /// node whose byte at offset 13 is set, which is never freed.
    /// </summary>
    internal unsafe static void cxn(kb* self, kq* _Rootnode)
    {
        kq* next = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                cxn(self, (kq*)(*(int*)((nint)next + 8)));
                // The left link is read into next before the current node is freed on the next
                // line, because it can no longer be read once the node's memory is released.
                next = (kq*)(*(int*)next);
                cyu((kz*)self, _Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((nint)next + 13) == 0);
        }
    }
    /// <summary>
    /// Allocates room for _Count 64-byte nodes. 67108863 is the largest count whose byte total
    /// still fits in 32 bits (67108863 × 64 = 4294967232); larger counts request uint.MaxValue
    /// bytes. A count of zero returns null without allocating.
    /// </summary>
    internal unsafe static ew* cxp(ey* self, uint _Count)
    {
        uint size = _Count * 64u;
        void* memory;
        if (67108863u < _Count)
        {
            size = uint.MaxValue;
            memory = AllocateLargeBlock(size);
        }
        else if (size >= 4096u)
        {
            // Blocks of 4096 bytes or more go through AllocateLargeBlock, and smaller ones through new. For
            // example, 64 nodes give exactly 4096 bytes, so they take the AllocateLargeBlock path.
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (ew*)memory;
    }
    /// <summary>
    /// Allocates room for _Count 48-byte nodes; 89478485 is the largest count whose byte total fits
    /// in 32 bits. For example, 85 nodes take 4080 bytes and go through new, while 86 nodes take
    /// 4128 bytes and go through AllocateLargeBlock. A count of zero returns null.
    /// </summary>
    internal unsafe static kl* cxu(kx* self, uint _Count)
    {
        uint size = _Count * 48u;
        void* memory;
        if (89478485u < _Count)
        {
            size = uint.MaxValue;
            memory = AllocateLargeBlock(size);
        }
        else if (size >= 4096u)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (kl*)memory;
    }
    /// <summary>
    /// Allocates room for _Count 24-byte nodes; 178956970 is the largest count whose byte total
    /// fits in 32 bits. For example, 170 nodes take 4080 bytes and go through new, while 171 nodes
    /// take 4104 bytes and go through AllocateLargeBlock. A count of zero returns null.
    /// </summary>
    internal unsafe static kq* cxz(kz* self, uint _Count)
    {
        uint size = _Count * 24u;
        void* memory;
        if (178956970u < _Count)
        {
            size = uint.MaxValue;
            memory = AllocateLargeBlock(size);
        }
        else if (size >= 4096u)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (kq*)memory;
    }
    /// <summary>
    /// Finds the first node whose string key at offset 16 is not less than _Keyval. The search
    /// starts at the root stored at offset 4 of the head node, goes right (offset 8) past smaller
    /// keys, and otherwise remembers the node and goes left (offset 0). For keys 3, 5 and 8 and the
    /// key sought 6, it returns the node holding 8. When every key is smaller, it returns the head
    /// itself.
    /// </summary>
    internal unsafe static kl* cyp(jz* self, cv* _Keyval)
    {
        kl* node;
        kl* result = (kl*)(*(int*)self);
        node = (kl*)(*(int*)((nint)result + 4));
        if (*(sbyte*)((nint)node + 13) == 0)
        {
            do
            {
                // Only a strictly negative comparison moves right, so a node with an equal key is
                // remembered and an exact match is found.
                if ((byte)(StringCompare((cv*)((nint)node + 16), _Keyval) < 0 ? 1 : 0) != 0)
                {
                    node = (kl*)(*(int*)((nint)node + 8));
                }
                else
                {
                    result = node;
                    node = (kl*)(*(int*)node);
                }
            }
            while (*(sbyte*)((nint)node + 13) == 0);
        }
        return result;
    }
    /// <summary>
    /// Same search as cyp over nodes with an int key at offset 16. For keys 10, 20 and 30, the key
    /// sought 20 returns the node holding 20, and 35 returns the head node.
    /// </summary>
    internal unsafe static kq* cyq(kb* self, int* _Keyval)
    {
        kq* node;
        kq* result = (kq*)(*(int*)self);
        node = (kq*)(*(int*)((nint)result + 4));
        if (*(sbyte*)((nint)node + 13) == 0)
        {
            // The key is read once before the loop; the pointer is not dereferenced again during
            // the descent.
            int key = *_Keyval;
            do
            {
                if ((byte)(*(int*)((nint)node + 16) < key ? 1 : 0) != 0)
                {
                    node = (kq*)(*(int*)((nint)node + 8));
                }
                else
                {
                    result = node;
                    node = (kq*)(*(int*)node);
                }
            }
            while (*(sbyte*)((nint)node + 13) == 0);
        }
        return result;
    }
    /// <summary>
    /// Same string-key search as cyp over ew nodes. The head node from the first word of self is
    /// returned when every key is less than _Keyval.
    /// </summary>
    internal unsafe static ew* cyr(dx* self, cv* _Keyval)
    {
        ew* node;
        ew* result = (ew*)(*(int*)self);
        node = (ew*)(*(int*)((nint)result + 4));
        if (*(sbyte*)((nint)node + 13) == 0)
        {
            do
            {
                if ((byte)(StringCompare((cv*)((nint)node + 16), _Keyval) < 0 ? 1 : 0) != 0)
                {
                    node = (ew*)(*(int*)((nint)node + 8));
                }
                else
                {
                    result = node;
                    node = (ew*)(*(int*)node);
                }
            }
            while (*(sbyte*)((nint)node + 13) == 0);
        }
        return result;
    }
    /// <summary>
    /// Frees with size 48, matching the node size used by cxu; a block from another allocator must
    /// not be passed here.
    /// </summary>
    internal unsafe static void cyt(kx* _Al, kl* _Ptr)
    {
        delete((void*)_Ptr, 48u);
    }
    /// <summary>
    /// Frees with size 24, matching the node size used by cxz and the nodes released by cxn.
    /// </summary>
    internal unsafe static void cyu(kz* _Al, kq* _Ptr)
    {
        delete((void*)_Ptr, 24u);
    }
    /// <summary>
    /// Frees with size 64, matching the node size used by cxp.
    /// </summary>
    internal unsafe static void cyw(ey* _Al, ew* _Ptr)
    {
        delete((void*)_Ptr, 64u);
    }
    /// <summary>
    /// Works on the member at offset 104: czt is called on it first and edv second, with the same
    /// address viewed as std.ef.
    /// </summary>
    internal unsafe static void cyx(le* self)
    {
        std.le* member = (std.le*)((nint)self + 104);
        czt(member);
        edv((std.ef*)member);
    }
    /// <summary>
    /// Capacity in elements is (end − first) / 4, since each slot is one 4-byte pointer. The
    /// proposed capacity is capacity plus half of it, raised to _Newsize when that is larger. For
    /// example, capacity 8 proposes 12, and a request for 13 gives 13. If adding half would pass
    /// 1073741823 elements, only _Newsize is returned.
    /// </summary>
    internal unsafe static uint TabItemVectorGrowTo(jw* self, uint _Newsize)
    {
        uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 2);
        uint grown;
        uint growth = capacity >> 1;
        if (capacity > 1073741823u - growth)
        {
            return _Newsize;
        }
        grown = growth + capacity;
        uint result;
        if (grown >= _Newsize)
        {
            result = grown;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }
    internal unsafe static void TabItemVectorMoveRange(jw* self, CXTPTabManagerItem** _First, CXTPTabManagerItem** _Last, CXTPTabManagerItem** _Dest)
    {
        // Delegates to TabItemMoveRange with self reinterpreted as the kj argument.
        TabItemMoveRange(_First, _Last, _Dest, (kj*)self);
    }
    /// <summary>
    /// Allocates _Count pointer slots of 4 bytes each; 1073741823 is the largest count whose byte
    /// total fits in 32 bits. 1024 slots make exactly 4096 bytes and so take the AllocateLargeBlock
    /// path, while 1023 slots go through new. A count of zero returns null.
    /// </summary>
    internal unsafe static CXTPTabManagerItem** AllocateTabItems(kj* self, uint _Count)
    {
        uint size = _Count << 2;
        void* memory;
        if (1073741823u < _Count)
        {
            size = uint.MaxValue;
            memory = AllocateLargeBlock(size);
        }
        else if (size >= 4096u)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (CXTPTabManagerItem**)memory;
    }
    /// <summary>
    /// Same growth rule as TabItemVectorGrowTo for 56-byte elements, where 76695844 is the largest
    /// element count that fits in 32 bits of bytes. For example, capacity 4 proposes 6; a request
    /// for 5 gives 6, and a request for 9 gives 9.
    /// </summary>
    internal unsafe static uint TsenitDocumentInfoVectorGrowTo(jr* self, uint _Newsize)
    {
        uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 56);
        uint grown;
        uint growth = capacity >> 1;
        if (capacity > 76695844u - growth)
        {
            return _Newsize;
        }
        grown = growth + capacity;
        uint result;
        if (grown >= _Newsize)
        {
            result = grown;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }
    /// <summary>
    /// Allocates _Count 56-byte elements. 73 elements take 4088 bytes and go through new, while 74
    /// elements take 4144 bytes and go through AllocateLargeBlock. A count above 76695844 requests
    /// uint.MaxValue bytes, and a count of zero returns null.
    /// </summary>
    internal unsafe static TsenitDocumentInfo* AllocateTsenitDocumentInfos(ko* self, uint _Count)
    {
        uint size = _Count * 56u;
        void* memory;
        if (76695844u < _Count)
        {
            size = uint.MaxValue;
            memory = AllocateLargeBlock(size);
        }
        else if (size >= 4096u)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (TsenitDocumentInfo*)memory;
    }
    /// <summary>
    /// Same growth rule for 8-byte ProjectData elements, where capacity is (end − first) / 8 and
    /// 536870911 is the largest count that fits. For example, capacity 10 proposes 15.
    /// </summary>
    internal unsafe static uint ProjectDataVectorGrowTo(jp* self, uint _Newsize)
    {
        uint capacity = (uint)(*(int*)((nint)self + 8) - *(int*)self >> 3);
        uint grown;
        uint growth = capacity >> 1;
        if (capacity > 536870911u - growth)
        {
            return _Newsize;
        }
        grown = growth + capacity;
        uint result;
        if (grown >= _Newsize)
        {
            result = grown;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }
    /// <summary>
    /// Allocates _Count 8-byte elements. 512 elements make exactly 4096 bytes and take the
    /// AllocateLargeBlock path, while 511 go through new. A count of zero returns null.
    /// </summary>
    internal unsafe static ProjectData* AllocateProjectData(ku* self, uint _Count)
    {
        uint size = _Count << 3;
        void* memory;
        if (536870911u < _Count)
        {
            size = uint.MaxValue;
            memory = AllocateLargeBlock(size);
        }
        else if (size >= 4096u)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (ProjectData*)memory;
    }
    /// <summary>
    /// Same growth rule for 52-byte elements, where 82595524 is the largest count that fits. For
    /// example, capacity 6 proposes 9, and a request for 12 gives 12.
    /// </summary>
    internal unsafe static uint SQLParameterVectorGrowTo(ju* self, uint _Newsize)
    {
        uint capacity = (uint)((*(int*)((nint)self + 8) - *(int*)self) / 52);
        uint grown;
        uint growth = capacity >> 1;
        if (capacity > 82595524u - growth)
        {
            return _Newsize;
        }
        grown = growth + capacity;
        uint result;
        if (grown >= _Newsize)
        {
            result = grown;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }
    /// <summary>
    /// Allocates _Count 52-byte elements. 78 elements take 4056 bytes and go through new, while 79
    /// elements take 4108 bytes and go through AllocateLargeBlock. A count of zero returns null.
    /// </summary>
    internal unsafe static SQLParameter* AllocateSQLParameters(kk* self, uint _Count)
    {
        uint size = _Count * 52u;
        void* memory;
        if (82595524u < _Count)
        {
            size = uint.MaxValue;
            memory = AllocateLargeBlock(size);
        }
        else if (size >= 4096u)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            memory = @new(size);
        }
        else
        {
            memory = null;
        }
        return (SQLParameter*)memory;
    }
    /// <summary>
    /// Maps mode bits to another flag set. The result starts at 4 when bit 1 is clear and at 0 when
    /// it is set. Then 2 is added when bit 2 is clear, 8 when bit 8 is set, and 16 when bit 4 is
    /// set. For example, mode 0 gives 6, mode 3 gives 0, and mode 13 gives 26.
    /// </summary>
    internal static int dac(int _Mode)
    {
        int flags = 0;
        int initial;
        if ((_Mode & 1) != 0)
        {
            initial = flags;
        }
        else
        {
            initial = 4;
        }
        flags = initial;
        if ((_Mode & 2) == 0)
        {
            flags |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            flags |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            flags |= 16;
        }
        return flags;
    }
    /// <summary>
    /// memmove is used so overlapping source and destination ranges are copied correctly. The
    /// return value is the destination advanced by the byte count, one past the last slot written;
    /// for example, three pointers move 12 bytes and return _Dest + 12.
    /// </summary>
    internal unsafe static CXTPTabManagerItem** TabItemMoveRange(CXTPTabManagerItem** _First, CXTPTabManagerItem** _Last, CXTPTabManagerItem** _Dest, kj* _Al)
    {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (CXTPTabManagerItem**)((int)byteCount + (nint)_Dest);
    }
    /// <summary>
    /// Forwards the range, destination and allocator to dap along with an iterator tag and an
    /// unused-parameter value; the result of dap is returned unchanged.
    /// </summary>
    internal unsafe static ProjectData* dal(ProjectData* _First, ProjectData* _Last, ProjectData* _Dest, ku* _Al)
    {
        std._Unused_parameter unused;
        std._General_ptr_iterator_tag iteratorTag;
        return dap(_First, _Last, _Dest, _Al, iteratorTag, unused);
    }
    /// <summary>
    /// The guard's three words at offsets 0, 4 and 8 are passed in the same order as
    /// SQLParameterRangeDestroy passes its first, last and allocator arguments.
    /// </summary>
    internal unsafe static void SQLParameterTidyGuardDestructor(ll* self)
    {
        DestroySQLParameters(*(int*)self, *(int*)((nint)self + 4), *(int*)((nint)self + 8));
    }
    internal unsafe static void dat(lk* self)
    {
    }
    /// <summary>
    /// Destroys every 56-byte element between the pointers at offsets 0 and 4 of the guard; when
    /// both are equal, no destructor runs.
    /// </summary>
    internal unsafe static void TsenitDocumentInfoTidyGuardDestructor(lj* self)
    {
        TsenitDocumentInfo* current;
        TsenitDocumentInfo* last = (TsenitDocumentInfo*)(*(int*)((nint)self + 4));
        current = (TsenitDocumentInfo*)(*(int*)self);
        if ((nint)current != (nint)last)
        {
            do
            {
                TsenitDocumentInfoDestructor(current);
                current = (TsenitDocumentInfo*)((nint)current + 56);
            }
            while ((nint)current != (nint)last);
        }
    }
    /// <summary>
    /// Same memmove copy as TabItemMoveRange, without the allocator argument; it returns the
    /// destination advanced by the number of bytes copied.
    /// </summary>
    internal unsafe static CXTPTabManagerItem** TabItemCopy(CXTPTabManagerItem** _First, CXTPTabManagerItem** _Last, CXTPTabManagerItem** _Dest)
    {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, (void*)_First, byteCount);
        return (CXTPTabManagerItem**)((int)byteCount + (nint)_Dest);
    }
    /// <summary>
    /// Frees one 48-byte node through cyt; the remaining node helpers below do the same with
    /// 24-byte (cyu) and 64-byte (cyw) nodes.
    /// </summary>
    internal unsafe static void dbf(kn* self, kl* _Pnode)
    {
        cyt((kx*)self, _Pnode);
    }
    internal unsafe static void dbi(ks* self, kq* _Pnode)
    {
        cyu((kz*)self, _Pnode);
    }
    internal unsafe static void dbk(kb* self, kq* _Newnode)
    {
        cyu((kz*)self, _Newnode);
    }
    internal unsafe static void dbl(ep* self, ew* _Pnode)
    {
        cyw((ey*)self, _Pnode);
    }
    /// <summary>
    /// Stores cx at offset 0 and cy at offset 4 and returns self.
    /// </summary>
    internal unsafe static CSize* CSizeConstruct(CSize* self, int initCX, int initCY)
    {
        *(int*)self = initCX;
        *(int*)((nint)self + 4) = initCY;
        return self;
    }
    internal unsafe static uint dbz(CFrameWnd* self)
    {
        return (uint)(*(int*)((nint)self + 212));
    }
    /// <summary>
    /// A null object gives a null handle instead of a read through null; otherwise the handle is
    /// the word at offset 32, the same word that other methods here pass to SendMessageA and
    /// PostMessageA.
    /// </summary>
    internal unsafe static HWND__* CWnd_GetSafeHwnd(CWnd* self)
    {
        int handle;
        if (self == null)
        {
            handle = 0;
        }
        else
        {
            handle = *(int*)((nint)self + 32);
        }
        return (HWND__*)handle;
    }
    internal unsafe static void dcj()
    {
        // RegisterWindowMessageA returns the same message id for the same name within a session,
        // or 0 on failure; that result is stored in ary.
        ary = RegisterWindowMessageA(aqf);
    }
    internal unsafe static void dcr(ResourceHandleHelper* self)
    {
        // The instance handle kept in the first word of self is written into the field at offset
        // 12 of the current module state.
        HINSTANCE__* instance = (HINSTANCE__*)(*(int*)self);
        *(int*)((nint)AfxGetModuleState() + 12) = (int)instance;
    }
    internal unsafe static void dcs(GlobaleOptionenParam* self)
    {
    }
    internal unsafe static AFX_MSGMAP* TMainFrame_GetMessageMap(TMainFrame* self)
    {
        return dcy();
    }
    internal unsafe static CRuntimeClass* dcz()
    {
        return erb();
    }
    /// <summary>
    /// A Win32 keyboard hook procedure. Any code other than 0 is passed straight to the next hook
    /// without inspection. For code 0, wParam is the virtual-key code and lParam holds the key
    /// flags, and the method tracks right Alt held together with Ctrl in g_handleAltGrUp, which
    /// lasts from one call to the next.
    /// </summary>
    internal unsafe static int KeyboardProc(int code, uint wParam, int lParam)
    {
        if (code != 0)
        {
            return CallNextHookEx(g_hKeyboardHook, code, wParam, lParam);
        }

        int rightAltDown;
        int leftAltDown;
        int ctrlDown = 0;
        leftAltDown = 0;
        rightAltDown = 0;
        int ctrlState;
        // GetKeyState returns a negative value while a key is down; 17 is the Ctrl key, 164 the
        // left Alt key and 165 the right Alt key. The Shift result read just after this is not
        // used.
        if (GetKeyState(17) >= 0)
        {
            ctrlState = ctrlDown;
        }
        else
        {
            ctrlState = 1;
        }
        ctrlDown = ctrlState;
        GetKeyState(16);
        int leftAltState;
        if (GetKeyState(164) >= 0)
        {
            leftAltState = leftAltDown;
        }
        else
        {
            leftAltState = 1;
        }
        leftAltDown = leftAltState;
        int rightAltState;
        if (GetKeyState(165) >= 0)
        {
            rightAltState = rightAltDown;
        }
        else
        {
            rightAltState = 1;
        }
        rightAltDown = rightAltState;
        // Shifting right by 16 and masking with 32768 isolates bit 31 of lParam, the transition
        // flag that is set on key release; for example, lParam 3221225473 gives 32768, a release.
        ushort keyUp = (ushort)(lParam >>> 16 & 32768);
        if (keyUp == 0)
        {
            // 115 is the F4 key. F4 pressed with neither Alt key down is swallowed by returning 1
            // without calling the next hook; with either Alt down it passes on and clears the
            // pending flag.
            if (wParam == 115)
            {
                if (leftAltDown == 0 && rightAltDown == 0)
                {
                    return 1;
                }
                g_handleAltGrUp = false;
            }
            else if (wParam == 18 || wParam == 17)
            {
                if (ctrlDown != 0)
                {
                    bool handleAltGrUp;
                    if (rightAltDown == 0)
                    {
                        handleAltGrUp = g_handleAltGrUp;
                    }
                    else
                    {
                        handleAltGrUp = true;
                    }
                    g_handleAltGrUp = handleAltGrUp;
                }
            }
            else
            {
                // Any other key pressed clears the flag, so the later message is posted only when
                // no other key came between.
                g_handleAltGrUp = false;
            }
        }

        // When Alt is released after an armed AltGr, the private message 1725 is posted to the
        // main window. This happens only when that window exists, has a valid handle, and
        // CWnd_IsWindowEnabled reports true.
        if (keyUp != 0 && wParam == 18u && g_handleAltGrUp)
        {
            // The flag is cleared before the window checks, so a single AltGr press leads to at
            // most one posted message even when the checks fail.
            g_handleAltGrUp = false;
            if (AfxGetMainWnd() != null && *(int*)((nint)AfxGetMainWnd() + 32) != 0 && IsWindow(*(int*)((nint)AfxGetMainWnd() + 32)) != 0 && CWnd_IsWindowEnabled(AfxGetMainWnd()) != 0)
            {
                CWnd_FromHandle(GetActiveWindow());
                PostMessageA(*(int*)((nint)AfxGetMainWnd() + 32), 1725u, 18u, lParam);
            }
        }

        // Every path that does not return 1 passes the event on with code 0.
        return CallNextHookEx(g_hKeyboardHook, 0, wParam, lParam);
    }
    internal unsafe static void dde(CAddMdiTabClientWnd* self)
    {
        esf((CXTPTabClientWnd*)self);
    }
    internal unsafe static void ddg(CAddDockingPaneManager* self)
    {
        ene((CXTPDockingPaneManager*)self);
    }
    /// <summary>
    /// Normalises the base class result to exactly 1 or 0.
    /// </summary>
    internal unsafe static int TMainFrame_PreCreateWindow(TMainFrame* self, tagCREATESTRUCTA* cs)
    {
        int result;
        if (CMDIFrameWnd_PreCreateWindow((CMDIFrameWnd*)self, cs) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal unsafe static TMandantListEventData.MandantInfo* ddy(TMandantListEventData.MandantInfo* self)
    {
        // Passes the string at offset 4 to cnq and returns self.
        cnq((std.cv*)((nint)self + 4));
        return self;
    }
    /// <summary>
    /// Message 16 is WM_CLOSE; the frame is asked to close unless IsShutdownStarted reports true.
    /// </summary>
    internal unsafe static void TMainFrame_Close(TMainFrame* self)
    {
        if (!IsShutdownStarted())
        {
            // SendMessageA delivers synchronously, so the close has been handled by the time this
            // call returns; the handle is the word at offset 32, as in CWnd_GetSafeHwnd.
            SendMessageA(*(int*)((nint)self + 32), 16u, 0u, 0);
        }
    }
    internal unsafe static void def(mx* self)
    {
        // Destroys the PtString embedded at offset 4.
        PtStringDestructor((PtString*)((nint)self + 4));
    }
    internal unsafe static void deu(TMainFrame* self)
    {
        dgt(self, true);
    }
    internal unsafe static void TMainFrame_OnGroupWareAnbindung(TMainFrame* self)
    {
        StarteGroupWareAnbindung((CWnd*)self);
    }
    internal unsafe static void TMainFrame_OnWebUhdDialog(TMainFrame* self)
    {
        StarteWebUhdDialog(-1);
    }
    /// <summary>
    /// When the pointer at offset 1684 is set, passes the inverse of eur's result to euq: 1 when
    /// eur returns 0, otherwise 0. Nothing happens when the pointer is zero.
    /// </summary>
    internal unsafe static void dfm(TMainFrame* self)
    {
        int enable;
        uint target = (uint)(*(int*)((nint)self + 1684));
        if (target != 0)
        {
            enable = 1;
            int value;
            if (eur(target) == 0)
            {
                value = enable;
            }
            else
            {
                value = 0;
            }
            enable = value;
            euq(*(int*)((nint)self + 1684), enable);
        }
    }
    internal unsafe static void dfu(TMainFrame* self)
    {
    }
    internal unsafe static void dgo(TMainFrame* self)
    {
        dps(pTApp);
    }
    internal unsafe static void dgs(TMainFrame* self)
    {
    }
    /// <summary>
    /// Looks up the pane with command id 1501 in the status bar embedded at offset 664 and does
    /// nothing when it is missing. Its width is set to 0 before the text is set, and after that the
    /// bar's width for the pane's index is set again with -1.
    /// </summary>
    internal unsafe static void TMainFrame_SetVorgangsStatus(TMainFrame* self, PtString* vorgangsStatus)
    {
        CXTPStatusBarPane* pane;
        TMainFrame* statusBar = (TMainFrame*)((nint)self + 664);
        pane = CXTPStatusBar_FindPane((CXTPStatusBar*)statusBar, 1501u);
        if (pane != null)
        {
            CXTPStatusBarPane_SetWidth(pane, 0);
            CXTPStatusBarPane_SetText(pane, PtString_GetChars(vorgangsStatus));
            CXTPStatusBar_SetPaneWidth((CXTPStatusBar*)statusBar, CXTPStatusBar_CommandToIndex((CXTPStatusBar*)statusBar, 1501u), -1);
        }
    }
    /// <summary>
    /// The pApp call is skipped once shutdown has started; dhf below follows the same rule.
    /// </summary>
    internal unsafe static void dhe(TMainFrame* self)
    {
        if (!IsShutdownStarted())
        {
            dqn(pTApp);
        }
    }
    internal unsafe static void dhf(TMainFrame* self)
    {
        if (!IsShutdownStarted())
        {
            dqm(pTApp);
        }
    }
    /// <summary>
    /// Returns 0 after docking and recalculating the layout, or -1 when the pane slot is unknown or
    /// empty. The four pane enum values map to the pointers at offsets 1308 (Left), 1312 (Up), 1316
    /// (Right) and 1320 (Down).
    /// </summary>
    internal unsafe static int TMainFrame_DockPane(TMainFrame* self, TZMISApplication.DockingPane pane, TZMISApplication.DockingPaneDirection direction, TZMISApplication.DockingPane neighbour)
    {
        CXTPDockingPane* neighbourPane;
        CXTPDockingPane* dockingPane;
        // A direction outside the four cases falls back to docking on the left.
        XTPDockingPaneDirection dockDirection = XTPDockingPaneDirection.xtpPaneDockLeft;
        switch (direction)
        {
            case TZMISApplication.DockingPaneDirection.Left:
                dockDirection = XTPDockingPaneDirection.xtpPaneDockLeft;
                break;
            case TZMISApplication.DockingPaneDirection.Right:
                dockDirection = XTPDockingPaneDirection.xtpPaneDockRight;
                break;
            case TZMISApplication.DockingPaneDirection.Top:
                dockDirection = XTPDockingPaneDirection.xtpPaneDockTop;
                break;
            case TZMISApplication.DockingPaneDirection.Bottom:
                dockDirection = XTPDockingPaneDirection.xtpPaneDockBottom;
                break;
        }

        dockingPane = null;
        switch (pane)
        {
            case TZMISApplication.DockingPane.Left:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1308));
                break;
            case TZMISApplication.DockingPane.Up:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1312));
                break;
            case TZMISApplication.DockingPane.Right:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1316));
                break;
            case TZMISApplication.DockingPane.Down:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1320));
                break;
        }

        neighbourPane = null;
        switch (neighbour)
        {
            case TZMISApplication.DockingPane.Left:
                neighbourPane = (CXTPDockingPane*)(*(int*)((nint)self + 1308));
                break;
            case TZMISApplication.DockingPane.Up:
                neighbourPane = (CXTPDockingPane*)(*(int*)((nint)self + 1312));
                break;
            case TZMISApplication.DockingPane.Right:
                neighbourPane = (CXTPDockingPane*)(*(int*)((nint)self + 1316));
                break;
            case TZMISApplication.DockingPane.Down:
                neighbourPane = (CXTPDockingPane*)(*(int*)((nint)self + 1320));
                break;
        }

        // The neighbour is optional: an unknown or empty neighbour becomes null and the pane is
        // docked without one, while a missing pane makes the call fail.
        if (dockingPane != null)
        {
            CXTPDockingPane* neighbourBase;
            if (neighbourPane != null)
            {
                // The manager works on the base object 32 bytes into each docking pane, so both
                // pointers are moved by 32 before the call; null stays null.
                neighbourBase = (CXTPDockingPane*)((nint)neighbourPane + 32);
            }
            else
            {
                neighbourBase = null;
            }

            CXTPDockingPane* paneBase = (CXTPDockingPane*)((nint)dockingPane + 32);
            CXTPDockingPaneManager_DockPane((CXTPDockingPaneManager*)((nint)self + 952), (CXTPDockingPaneBase*)paneBase, dockDirection, (CXTPDockingPaneBase*)neighbourBase);
            // The frame's layout is recalculated after the manager has moved the pane.
            TMainFrame_RecalcLayout(self);
            return 0;
        }

        return -1;
    }
    /// <summary>
    /// Unlike DockPane, both the pane and the neighbour must resolve to existing panes; if either
    /// is missing, nothing is attached and -1 is returned.
    /// </summary>
    internal unsafe static int TMainFrame_AttachPane(TMainFrame* self, TZMISApplication.DockingPane pane, TZMISApplication.DockingPane neighbour)
    {
        CXTPDockingPane* neighbourPane;
        CXTPDockingPane* dockingPane = null;
        switch (pane)
        {
            case TZMISApplication.DockingPane.Left:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1308));
                break;
            case TZMISApplication.DockingPane.Up:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1312));
                break;
            case TZMISApplication.DockingPane.Right:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1316));
                break;
            case TZMISApplication.DockingPane.Down:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1320));
                break;
        }

        neighbourPane = null;
        switch (neighbour)
        {
            case TZMISApplication.DockingPane.Left:
                neighbourPane = (CXTPDockingPane*)(*(int*)((nint)self + 1308));
                break;
            case TZMISApplication.DockingPane.Up:
                neighbourPane = (CXTPDockingPane*)(*(int*)((nint)self + 1312));
                break;
            case TZMISApplication.DockingPane.Right:
                neighbourPane = (CXTPDockingPane*)(*(int*)((nint)self + 1316));
                break;
            case TZMISApplication.DockingPane.Down:
                neighbourPane = (CXTPDockingPane*)(*(int*)((nint)self + 1320));
                break;
        }

        if (dockingPane != null && neighbourPane != null)
        {
            CXTPDockingPane* paneBase;
            CXTPDockingPane* neighbourBase = (CXTPDockingPane*)((nint)neighbourPane + 32);
            paneBase = (CXTPDockingPane*)((nint)dockingPane + 32);
            CXTPDockingPaneManager_AttachPane((CXTPDockingPaneManager*)((nint)self + 952), (CXTPDockingPaneBase*)paneBase, (CXTPDockingPaneBase*)neighbourBase);
            TMainFrame_RecalcLayout(self);
            return 0;
        }

        return -1;
    }
    /// <summary>
    /// Returns -1 for an unknown enum value or an empty slot without writing to *direction. It
    /// returns 0 when the pane exists, but writes *direction only when the manager reports one of
    /// the four sides, so the caller should set a default beforehand.
    /// </summary>
    internal unsafe static int TMainFrame_GetPaneDirection(TMainFrame* self, TZMISApplication.DockingPane pane, TZMISApplication.DockingPaneDirection* direction)
    {
        CXTPDockingPane* dockingPane;
        switch (pane)
        {
            case TZMISApplication.DockingPane.Left:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1308));
                break;
            case TZMISApplication.DockingPane.Up:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1312));
                break;
            case TZMISApplication.DockingPane.Right:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1316));
                break;
            case TZMISApplication.DockingPane.Down:
                dockingPane = (CXTPDockingPane*)(*(int*)((nint)self + 1320));
                break;
            default:
                return -1;
        }

        if (dockingPane != null)
        {
            CXTPDockingPane* paneBase = (CXTPDockingPane*)((nint)dockingPane + 32);
            switch (CXTPDockingPaneManager_GetPaneDirection((CXTPDockingPaneManager*)((nint)self + 952), (CXTPDockingPaneBase*)paneBase))
            {
                case XTPDockingPaneDirection.xtpPaneDockLeft:
                    *direction = TZMISApplication.DockingPaneDirection.Left;
                    break;
                case XTPDockingPaneDirection.xtpPaneDockRight:
                    *direction = TZMISApplication.DockingPaneDirection.Right;
                    break;
                case XTPDockingPaneDirection.xtpPaneDockTop:
                    *direction = TZMISApplication.DockingPaneDirection.Top;
                    break;
                case XTPDockingPaneDirection.xtpPaneDockBottom:
                    *direction = TZMISApplication.DockingPaneDirection.Bottom;
                    break;
            }

            return 0;
        }

        return -1;
    }
    /// <summary>
    /// Passes the selected client to both views that exist. The first view refreshes only when the
    /// left pane exists, DockingPane_IsVisible reports true for it, and a client is given.
    /// </summary>
    internal unsafe static void TMainFrame_SetMandant(TMainFrame* self, TMandant* pTMandant)
    {
        uint secondView, leftPane;
        // The two view pointers at offsets 1336 and 1340 are checked separately, so the second
        // view still gets the client when the first view is missing; a null client is passed to
        // both, and only the refresh is skipped.
        int mandantView = *(int*)((nint)self + 1336);
        if (mandantView != 0)
        {
            MandantenAnsicht_SetMandant(mandantView, pTMandant);
            leftPane = (uint)(*(int*)((nint)self + 1308));
            if (leftPane != 0 && DockingPane_IsVisible(leftPane) != 0 && pTMandant != null)
            {
                MandantenAnsicht_Refresh(*(int*)((nint)self + 1336));
            }
        }

        secondView = (uint)(*(int*)((nint)self + 1340));
        if (secondView != 0)
        {
            ProjektAnsicht_SetMandant(secondView, pTMandant);
        }
    }
    internal unsafe static void dho(TMainFrame* self)
    {
        // When the pointer at offset 1684 is set, calls euq with 1, the same call that dfm makes
        // with a computed value.
        uint target = (uint)(*(int*)((nint)self + 1684));
        if (target != 0)
        {
            euq(target, 1);
        }
    }
    /// <summary>
    /// If dov reports true at the start, dow is called before the work and dou after it, so the
    /// pair stays balanced. A child of the CTMDIChildWnd class has its module refreshed when it has
    /// one. Any other active child is sent message 546 (WM_MDIACTIVATE) with its handle, addressed
    /// to the window whose handle is stored at offset 288 of the frame.
    /// </summary>
    internal unsafe static void dhp(TMainFrame* self)
    {
        CMDIChildWnd* activeChild = CMDIFrameWnd_MDIGetActive((CMDIFrameWnd*)self, 0);
        TModulDll* module;
        int suspended = dov(pTApp) ? 1 : 0;
        if (suspended != 0)
        {
            dow(pTApp);
        }

        if (activeChild != null)
        {
            if (ehf((CObject*)activeChild, CTMDIChildWnd_GetThisClass()) != 0)
            {
                module = CTMDIChildWnd_GetModulDll((CTMDIChildWnd*)activeChild);
                if (module != null)
                {
                    TModulDll_Refresh(module);
                }
            }
            else
            {
                SendMessageA(*(int*)((nint)self + 288), 546u, (uint)(*(int*)((nint)activeChild + 32)), 0);
            }
        }

        if (suspended != 0)
        {
            dou(pTApp);
        }
    }
    internal unsafe static void dhx(TMainFrame* self)
    {
        // When the pointer at offset 1328 is set, passes it to esw; nothing happens when it is
        // zero.
        uint target = (uint)(*(int*)((nint)self + 1328));
        if (target != 0)
        {
            esw(target);
        }
    }
    /// <summary>
    /// Locks the pane manager only once its window exists. The flag at offset 1592 prevents a
    /// repeated lock, and TMainFrame_UnlockLayout clears it when it unlocks.
    /// </summary>
    internal unsafe static void TMainFrame_LockLayout(TMainFrame* self)
    {
        CWnd* window;
        TMainFrame* paneManager = (TMainFrame*)((nint)self + 952);
        window = (CWnd*)paneManager;
        // The manager's window handle at offset 32 must be nonzero, because locking splitters
        // before the manager window exists is skipped; the flag check keeps the lock call from
        // repeating.
        if (window != null && *(int*)((nint)window + 32) != 0 && *(byte*)((nint)self + 1592) == 0)
        {
            CXTPDockingPaneManager_LockSplitters((CXTPDockingPaneManager*)paneManager, 1);
            *(sbyte*)((nint)self + 1592) = 1;
        }
    }
    /// <summary>
    /// Unlocks only when LockLayout set the flag, so an unlock without an earlier lock does
    /// nothing. Clearing the flag lets the next LockLayout lock again.
    /// </summary>
    internal unsafe static void TMainFrame_UnlockLayout(TMainFrame* self)
    {
        if (*(byte*)((nint)self + 1592) != 0)
        {
            CXTPDockingPaneManager_LockSplitters((CXTPDockingPaneManager*)((nint)self + 952), 0);
            *(sbyte*)((nint)self + 1592) = 0;
        }
    }
}
