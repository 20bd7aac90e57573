/*
 * Low-level helpers for three raw-memory containers and a set of small record copy routines. The
 * containers are a vector of 8-byte PtString elements, a vector of 20-byte BegruendungsItem
 * elements, and a list of 104-byte nodes. Each vector header is three 4-byte address slots: offset
 * 0 is the first element, offset 4 is one past the last used element, and offset 8 is one past the
 * reserved storage. Size and capacity are address differences divided by the element size.
 * Allocators send blocks of 4096 bytes or more to amk and smaller nonzero ones to @new, and free
 * by passing the block and its byte size to aod. Cursors hold a start, a moving write position and
 * an allocator address, and after each append the write position moves on by one element size.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1 {

	/// <summary>
	/// Reinterprets the header address as the allocator; no offset is applied, so both views share
	/// the same address.
	/// </summary>
	internal static unsafe ItemAllocator* CastToHolder(ItemVectorState* self) {
		return (ItemAllocator*)self;
	}

	/// <summary>
	/// Clears first, last and end, so size and capacity both compute to zero and the header owns no
	/// storage.
	/// </summary>
	internal static unsafe ItemVectorState* ZeroInitThreePointers(ItemVectorState* self) {
		*(int *)self = 0;
		*(int *)((nint)self+4) = 0;
		*(int *)((nint)self+8) = 0;
		return self;
	}

	internal static unsafe void DiscardItemRange(ItemVector* self, TeEinspruch.BegruendungsItem* first, TeEinspruch.BegruendungsItem* last) {
	}

	/// <summary>
	/// Returns true when end (offset 8) differs from last (offset 4), meaning reserved room remains
	/// past the used items; it returns false when the two are equal. Example: last=1040 and
	/// end=1100 gives true.
	/// </summary>
	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static unsafe bool IsItemVectorAtCapacity(ItemVector* self) {
		int hasSpare=0;
		// The raw address difference is enough to detect spare room, so no division by the 20-byte
		// item size is needed.
		if (((*(int *)((nint)self+8))-(*(int *)((nint)self+4))) == 0) {
			hasSpare=0;
		}
		else {
			hasSpare=1;
		}
		return (byte)hasSpare!=0;
	}

	internal static unsafe void DiscardStringRange(StringVector* self, PtString* first, PtString* last) {
	}

	/// <summary>
	/// Passes every used element from first up to last to bgq, stepping 8 bytes each time. It then
	/// hands the whole reserved block to aod and zeroes all three slots. When first is zero nothing
	/// is done, so a second call has no effect.
	/// </summary>
	internal static unsafe void ReleaseStrings(StringVector* self) {
		PtString* current;
		uint first;
		if ((first=((uint)(*(int *)self))) != 0) {
			PtString* last = (PtString*)(*(int *)((nint)self+4));
			current = (PtString*)first;
			// A vector that has storage but no elements (first equal to last) skips the loop and
			// still frees its block.
			if (current != last) {
				do {
					bgq(current);
					current = (PtString*)((nint)current + 8);
				} while (current != last);
			}
			// Byte size is end minus first, with the shift pair clearing the low three bits.
			// Example: first=2000 and end=2024 frees 24 bytes, which is three reserved slots.
			first=((uint)(*(int *)self));
			aod((void *)first, (uint)((int)((uint)(*(int *)((nint)self+8)) - first) >> 3 << 3));
			*(int *)self = 0;
			*(int *)((nint)self+4) = 0;
			*(int *)((nint)self+8) = 0;
		}
	}

	/// <summary>
	/// Same test as for items: true while at least one unused 8-byte slot lies between last and
	/// end.
	/// </summary>
	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static unsafe bool IsStringVectorAtCapacity(StringVector* self) {
		int hasSpare=0;
		if (((*(int *)((nint)self+8))-(*(int *)((nint)self+4))) == 0) {
			hasSpare=0;
		}
		else {
			hasSpare=1;
		}
		return (byte)hasSpare!=0;
	}

	/// <summary>
	/// Measures from first to end (offset 8), so this is the reserved capacity in elements, not the
	/// used count; GetStringSize measures to offset 4 for that. Example: first=2000 and end=2040
	/// gives 5.
	/// </summary>
	internal static unsafe uint GetStringCount(StringVector* self) {
		return (uint)(*(int *)((nint)self+8) - *(int *)self >> 3);
	}

	/// <summary>
	/// Largest count whose byte size still fits in 32 bits: 536870911 * 8 = 4294967288.
	/// </summary>
	internal static unsafe uint GetStringMaxSize(StringVector* self) {
		return 536870911;
	}

	internal static unsafe StringAllocator* CastToStringBase(StringAllocatorState* self) {
		return (StringAllocator*)self;
	}

	/// <summary>
	/// Same limit as GetStringMaxSize, and the same limit that ComputeStringAllocSize checks, so
	/// the vector and the allocator agree.
	/// </summary>
	internal static unsafe uint GetStringAllocMaxSize(StringAllocator* allocator) {
		return 536870911;
	}

	/// <summary>
	/// The end and last accessors both return offset 8, the end of reserved storage. Offset 4,
	/// returned by GetStringMiddleSlot, is one past the last used element.
	/// </summary>
	internal static unsafe PtString** GetStringEndSlot(StringVectorState* self) {
		return (PtString**)((nint)self+8);
	}

	internal static unsafe PtString** GetStringLastSlot(StringVectorState* self) {
		return (PtString**)((nint)self+8);
	}

	internal static unsafe PtString** GetStringMiddleSlot(StringVectorState* self) {
		return (PtString**)((nint)self+4);
	}

	internal static unsafe PtString** GetStringFirstSlot(StringVectorState* self) {
		return (PtString**)self;
	}

	internal static unsafe StringIterator* CastToStringIterator(StringVectorState* self) {
		return (StringIterator*)self;
	}

	internal static unsafe StringAllocator* CastToStringAllocator(StringVectorState* self) {
		return (StringAllocator*)self;
	}

	internal static unsafe void NoOpStringVectorState(StringVectorState* self) {
	}

	internal static unsafe ItemAllocator* CastToItemAllocator(ItemCursorBase* self) {
		return (ItemAllocator*)self;
	}

	/// <summary>
	/// Same layout as the string header, with 20-byte elements: the end and last accessors return
	/// offset 8, and the middle accessor returns offset 4.
	/// </summary>
	internal static unsafe TeEinspruch.BegruendungsItem** GetItemEndSlot(ItemVectorState* self) {
		return (TeEinspruch.BegruendungsItem**)((nint)self+8);
	}

	internal static unsafe TeEinspruch.BegruendungsItem** GetItemLastSlot(ItemVectorState* self) {
		return (TeEinspruch.BegruendungsItem**)((nint)self+8);
	}

	internal static unsafe TeEinspruch.BegruendungsItem** GetItemMiddleSlot(ItemVectorState* self) {
		return (TeEinspruch.BegruendungsItem**)((nint)self+4);
	}

	internal static unsafe ItemIterator* CastToItemIterator(ItemVectorState* self) {
		return (ItemIterator*)self;
	}

	internal static unsafe void NoOpItemVectorState(ItemVectorState* self) {
	}

	/// <summary>
	/// Capacity in items, not the used count: (end - first) / 20. Example: first=3000 and end=3100
	/// gives 5. GetItemSize measures to offset 4 instead.
	/// </summary>
	internal static unsafe uint GetItemCount(ItemVector* self) {
		return (uint)(((*(int *)((nint)self+8)) - (*(int *)self)) / 20);
	}

	/// <summary>
	/// The byte size is _Count * 20, so _Count must equal the count the block was allocated with.
	/// </summary>
	internal static unsafe void FreeItemBlock(ItemAllocator* self, TeEinspruch.BegruendungsItem* _Ptr, uint _Count) {
		aod((void *)_Ptr, _Count * 20);
	}

	/// <summary>
	/// Releases any current storage exactly as ReleaseStrings does, then installs the new block.
	/// Elements in _Newvec are not touched, so the first _Newsize of them must already be
	/// constructed. Example: _Newvec=4000, _Newsize=2 and _Newcapacity=3 give last=4016 and
	/// end=4024.
	/// </summary>
	internal static unsafe void AssignStringBuffer(StringVector* self, PtString* _Newvec, uint _Newsize, uint _Newcapacity) {
		PtString* current;
		uint first;
		// With no storage yet (first is zero), nothing is released and only the three slots are
		// written.
		if ((first=((uint)(*(int *)self))) != 0) {
			PtString* last = (PtString*)(*(int *)((nint)self+4));
			current = (PtString*)first;
			if (current != last) {
				do {
					bgq(current);
					current = (PtString*)((nint)current + 8);
				} while (current != last);
			}
			first=((uint)(*(int *)self));
			aod((void *)first, (uint)((int)((uint)(*(int *)((nint)self+8)) - first) >> 3 << 3));
		}
		*(int *)self = (int)_Newvec;
		*(int *)((nint)self+4) = (int)((int)_Newsize * 8 + (nint)_Newvec);
		*(int *)((nint)self+8) = (int)((int)_Newcapacity * 8 + (nint)_Newvec);
	}

	/// <summary>
	/// Passes each 8-byte element in [_First, _Last) to bgq without freeing storage; an empty range
	/// makes no call. The vector argument is not read.
	/// </summary>
	internal static unsafe void DestroyStringRange(StringVector* self, PtString* _First, PtString* _Last) {
		PtString* current = _First;
		if (_First != _Last) {
			do {
				bgq(current);
				current = (PtString*)((nint)current + 8);
			} while (current != _Last);
		}
	}

	/// <summary>
	/// Forwards to atp, passing the vector header reinterpreted as the allocator.
	/// </summary>
	internal static unsafe void MoveStringRange(StringVector* self, PtString* _First, PtString* _Last, PtString* _Dest) {
		atp(_First,_Last,_Dest,(StringAllocator*)self);
	}

	/// <summary>
	/// Used element count: (last - first) &gt;&gt; 3. Example: first=2000 and last=2016 gives 2.
	/// </summary>
	internal static unsafe uint GetStringSize(StringVector* self) {
		return (uint)(*(int *)((nint)self+4) - *(int *)self >> 3);
	}

	internal static unsafe PtString* AllocateStrings(StringAllocator* self, uint _Count) {
		uint size = ComputeStringAllocSize(_Count);
		void* block;
		if (size >= 4096u) {
			block = amk(size);
		}
		else if (size != 0u) {
			block = @new(size);
		}
		else {
			block = null;
		}
		return (PtString*)block;
	}

	/// <summary>
	/// _Count &lt;&lt; 3 is _Count * 8, matching the byte size AllocateStrings requested for the
	/// same count.
	/// </summary>
	internal static unsafe void DeallocateStrings(StringAllocator* self, PtString* _Ptr, uint _Count) {
		aod((void *)_Ptr, (_Count << 3));
	}

	internal static unsafe StringIterator* CastToStringRange(StringAllocatorState* self) {
		return (StringIterator*)self;
	}

	internal static unsafe StringAllocator* CastToStringAllocatorRef(StringAllocatorState* self) {
		return (StringAllocator*)self;
	}

	internal static unsafe StringIterator* CastToStringIteratorAlt(StringVectorState* self) {
		return (StringIterator*)self;
	}

	internal static unsafe ItemIterator* CastToItemIteratorBase(ItemCursorBase* self) {
		return (ItemIterator*)self;
	}

	internal static unsafe TeEinspruch.BegruendungsItem** CastToItemSlots(ItemVectorState* self) {
		return (TeEinspruch.BegruendungsItem**)self;
	}

	internal static unsafe ItemIterator* CastToItemIteratorAlt(ItemVectorState* self) {
		return (ItemIterator*)self;
	}

	/// <summary>
	/// Behaves like MoveStringRange; the tag is not read.
	/// </summary>
	internal static unsafe void MoveStringRangeTagged(StringVector* self, PtString* _First, PtString* _Last, PtString* _Dest, AllocationTag tag) {
		atp(_First,_Last,_Dest,(StringAllocator*)self);
	}

	internal static unsafe StringIterator* CastToStringIteratorBase(StringAllocatorState* self) {
		return (StringIterator*)self;
	}

	internal static unsafe ItemIterator* CastToItemHelper(ItemCursorBase* self) {
		return (ItemIterator*)self;
	}

	internal static unsafe TeEinspruch.BegruendungsItem* IdentityItem(TeEinspruch.BegruendungsItem* _Arg) {
		return _Arg;
	}

	internal static unsafe TeEinspruch.BegruendungsItem* IdentityItemPtr(TeEinspruch.BegruendungsItem* _Ptr) {
		return _Ptr;
	}

	/// <summary>
	/// Constructs at _Ptr from value through bjd; the allocator argument is not read.
	/// </summary>
	internal static unsafe void ConstructItemAt(ItemAllocator* allocator, TeEinspruch.BegruendungsItem* _Ptr, TeEinspruch.BegruendungsItem* value) {
		bjd(_Ptr,value);
	}

	internal static unsafe PtString* IdentityString(PtString* _Arg) {
		return _Arg;
	}

	internal static unsafe PtString* IdentityStringPtr(PtString* _Arg) {
		return _Arg;
	}

	internal static unsafe PtString* IdentityStringSlot(PtString* _Ptr) {
		return _Ptr;
	}

	/// <summary>
	/// Constructs at _Ptr from value through bgp; the allocator argument is not read.
	/// </summary>
	internal static unsafe void ConstructStringAt(StringAllocator* allocator, PtString* _Ptr, PtString* value) {
		bgp(_Ptr,value);
	}

	/// <summary>
	/// Clears the three header slots. The tag parameter only selects this overload and is not read.
	/// </summary>
	internal static unsafe StringAllocatorState* ZeroInitStringAllocator(StringAllocatorState* self, std._Zero_then_variadic_args_t tag) {
		*(int *)self = 0;
		*(int *)((nint)self+4) = 0;
		*(int *)((nint)self+8) = 0;
		return self;
	}

	internal static unsafe ItemCursorBase* ZeroInitItemCursorBase(ItemCursorBase* self, std._Zero_then_variadic_args_t tag) {
		*(int *)self = 0;
		*(int *)((nint)self+4) = 0;
		*(int *)((nint)self+8) = 0;
		return self;
	}

	/// <summary>
	/// Same loop as DestroyStringRange; the allocator is not read.
	/// </summary>
	internal static unsafe void DestroyStringRangeAlt(PtString* _First, PtString* _Last, StringAllocator* _Al) {
		PtString* current = _First;
		if (_First != _Last) {
			do {
				bgq(current);
				current = (PtString*)((nint)current + 8);
			} while (current != _Last);
		}
	}

	/// <summary>
	/// Counts above 536870911 would overflow count * 8 in 32 bits, so they return uint.MaxValue.
	/// That value is at least 4096, so it is routed to amk. Example: 3 gives 24.
	/// </summary>
	internal static unsafe uint ComputeStringAllocSize(uint _Count) {
		if (536870911 < _Count) {
			return uint.MaxValue;
		}
		return _Count * 8;
	}

	internal static unsafe StringIterator* ZeroInitStringIterator(StringIterator* self) {
		*(int *)self = 0;
		*(int *)((nint)self+4) = 0;
		*(int *)((nint)self+8) = 0;
		return self;
	}

	internal static unsafe ItemIterator* ZeroInitItemIterator(ItemIterator* self) {
		*(int *)self = 0;
		*(int *)((nint)self+4) = 0;
		*(int *)((nint)self+8) = 0;
		return self;
	}

	/// <summary>
	/// Grows the current capacity, (end - first) / 20, by half. It returns _Newsize instead when
	/// _Newsize is larger or when growing would pass 214748364 items. Example: capacity 10 with
	/// _Newsize 11 gives 15; capacity 10 with _Newsize 20 gives 20; capacity 0 gives _Newsize.
	/// </summary>
	internal static unsafe uint ComputeItemGrowth(ItemVector* self, uint _Newsize) {
		uint capacity;
		capacity= (uint)(((*(int *)((nint)self+8)) - (*(int *)self)) / 20);
		// Written as capacity > limit - capacity/2, so the sum capacity + capacity/2 is never
		// formed when it would exceed the limit.
		if (capacity > 214748364 - (capacity >> 1)) {
			return _Newsize;
		}
		if (capacity + (capacity >> 1) < _Newsize) {
			return _Newsize;
		}
		return capacity + (capacity >> 1);
	}

	/// <summary>
	/// aup gets the range, the destination and the vector reinterpreted as its allocator. Its
	/// result is discarded, unlike in MoveItemRangeEnd.
	/// </summary>
	internal static unsafe void MoveItemRange(ItemVector* self, TeEinspruch.BegruendungsItem* _First, TeEinspruch.BegruendungsItem* _Last, TeEinspruch.BegruendungsItem* _Dest) {
		aup(_First,_Last,_Dest,(ItemAllocator*)self);
	}

	/// <summary>
	/// Returns aum's result to the caller.
	/// </summary>
	internal static unsafe TeEinspruch.BegruendungsItem* MoveItemRangeEnd(ItemVector* self, TeEinspruch.BegruendungsItem* _First, TeEinspruch.BegruendungsItem* _Last, TeEinspruch.BegruendungsItem* _Dest) {
		return aum(_First,_Last,_Dest,(ItemAllocator*)self);
	}

	/// <summary>
	/// 214748364 * 20 = 4294967280, the largest item count whose byte size fits in 32 bits.
	/// </summary>
	internal static unsafe uint GetItemMaxCount(ItemVector* self) {
		return 214748364;
	}

	/// <summary>
	/// Used items: (last - first) / 20. Example: first=3000 and last=3060 gives 3.
	/// </summary>
	internal static unsafe uint GetItemSize(ItemVector* self) {
		return (uint)(((*(int *)((nint)self+4)) - (*(int *)self)) / 20);
	}

	internal static unsafe TeEinspruch.BegruendungsItem* AllocateItems(ItemAllocator* self, uint _Count) {
		uint size = ComputeItemAllocSize(_Count);
		void* block;
		if (size >= 4096u) {
			block = amk(size);
		}
		else if (size != 0u) {
			block = @new(size);
		}
		else {
			block = null;
		}
		return (TeEinspruch.BegruendungsItem*)block;
	}

	internal static unsafe ItemAllocator* IdentityBlockAllocator(ItemAllocator* self) {
		return self;
	}

	/// <summary>
	/// Same growth rule as ComputeItemGrowth, using capacity (end - first) &gt;&gt; 3 and the limit
	/// 536870911. Example: capacity 4 with _Newsize 5 gives 6; capacity 1 grows to only 1, so any
	/// larger _Newsize is returned.
	/// </summary>
	internal static unsafe uint ComputeStringGrowth(StringVector* self, uint _Newsize) {
		uint capacity;
		capacity= (uint)(*(int *)((nint)self+8) - *(int *)self >> 3);
		if (capacity > 536870911 - (capacity >> 1)) {
			return _Newsize;
		}
		if (capacity + (capacity >> 1) < _Newsize) {
			return _Newsize;
		}
		return capacity + (capacity >> 1);
	}

	/// <summary>
	/// Returns auo's result; the vector is passed as the allocator.
	/// </summary>
	internal static unsafe PtString* MoveStringRangeToEnd(StringVector* self, PtString* _First, PtString* _Last, PtString* _Dest) {
		return auo(_First,_Last,_Dest,(StringAllocator*)self);
	}

	internal static unsafe StringAllocator* IdentityStringAllocator(StringAllocator* self) {
		return self;
	}

	/// <summary>
	/// Same limit as GetItemMaxCount and ComputeItemAllocSize.
	/// </summary>
	internal static unsafe uint GetItemAllocLimit(ItemAllocator* allocator) {
		return 214748364;
	}

	internal static unsafe ItemAllocator* CastToItemAllocator(ItemVectorState* self) {
		return (ItemAllocator*)self;
	}

	/// <summary>
	/// Behaves like MoveItemRange; the tag is not read.
	/// </summary>
	internal static unsafe void MoveItemRangeTagged(ItemVector* self, TeEinspruch.BegruendungsItem* _First, TeEinspruch.BegruendungsItem* _Last, TeEinspruch.BegruendungsItem* _Dest, AllocationTag tag) {
		aup(_First,_Last,_Dest,(ItemAllocator*)self);
	}

	internal static unsafe ItemAllocator* CastToItemAllocatorAlt(ItemCursorBase* self) {
		return (ItemAllocator*)self;
	}

	/// <summary>
	/// Advances _First itself rather than a copy; the allocator and the tag are not read.
	/// </summary>
	internal static unsafe void DestroyStringRangeTagged(PtString* _First, PtString* _Last, StringAllocator* _Al, AllocationTag tag) {
		if (_First != _Last) {
			do {
				bgq(_First);
				_First = (PtString*)((nint)_First + 8);
			} while (_First != _Last);
		}
	}

	internal static unsafe PtString* IdentityStringSource(PtString* _Src) {
		return _Src;
	}

	/// <summary>
	/// Stores _Src as a 4-byte value in the slot and returns the slot.
	/// </summary>
	internal static unsafe PtString** AssignStringPointer(PtString** _Dest, PtString* _Src) {
		*(int *)_Dest = (int)_Src;
		return _Dest;
	}

	/// <summary>
	/// Counts above 214748364 return uint.MaxValue instead of an overflowed product, and
	/// AllocateItems sends that to amk. Example: 3 gives 60.
	/// </summary>
	internal static unsafe uint ComputeItemAllocSize(uint _Count) {
		if (214748364 < _Count) {
			return uint.MaxValue;
		}
		return _Count * 20;
	}

	/// <summary>
	/// Moves the start (offset 0) up to the write position (offset 4) and returns it. Afterwards
	/// DestroyStringElements covers only elements appended later.
	/// </summary>
	internal static unsafe PtString* AdvanceStringCursor(StringCursor* self) {
		int next = *(int *)((nint)self+4);
		*(int *)self = next;
		return (PtString*)next;
	}

	/// <summary>
	/// Passes each element from the start up to the write position to bgq. These are the elements
	/// appended since InitStringCursor or the last AdvanceStringCursor.
	/// </summary>
	internal static unsafe void DestroyStringElements(StringCursor* self) {
		PtString* last = (PtString*)(*(int *)((nint)self+4));
		PtString* current = (PtString*)(*(int *)self);
		if (current != last) {
			do {
				bgq(current);
				current = (PtString*)((nint)current + 8);
			} while (current != last);
		}
	}

	/// <summary>
	/// Start and write position both begin at _Dest, so the covered range is empty. Offset 8 keeps
	/// the allocator address.
	/// </summary>
	internal static unsafe StringCursor* InitStringCursor(StringCursor* self, PtString* _Dest, StringAllocator* _Al_) {
		*(int *)self = (int)_Dest;
		*(int *)((nint)self+4) = (int)_Dest;
		*(int *)((nint)self+8) = (int)_Al_;
		return self;
	}

	internal static unsafe void DestroyString(StringAllocator* allocator, PtString* _Ptr) {
		bgq(_Ptr);
	}

	/// <summary>
	/// Constructs at the write position through bgp and only then moves it on by 8, so an element
	/// joins the covered range only after bgp returns. Example: write position 5000 becomes 5008.
	/// </summary>
	internal static unsafe void AppendString(StringCursor* self, PtString* value) {
		bgp((PtString*)(*(int *)((nint)self+4)),value);
		*(int *)((nint)self+4) = (*(int *)((nint)self+4)) + 8;
	}

	internal static unsafe TeEinspruch.BegruendungsItem* IdentityItemSource(TeEinspruch.BegruendungsItem* _Src) {
		return _Src;
	}

	internal static unsafe TeEinspruch.BegruendungsItem** AssignItemPointer(TeEinspruch.BegruendungsItem** _Dest, TeEinspruch.BegruendungsItem* _Src) {
		*(int *)_Dest = (int)_Src;
		return _Dest;
	}

	/// <summary>
	/// Always passes self to bgq first. Bit value 1 in flags then frees the memory, and bit value 4
	/// selects the delete call that also receives the size 8. Without bit value 1 the memory stays
	/// allocated. Returns self in every case.
	/// </summary>
	internal static unsafe void* DeleteString(PtString* self, uint flags) {
		bgq(self);
		if ((flags & 1) != 0) {
			if ((flags & 4) == 0) {
				delete((void *)(self));
			}
			else {
				delete((void *)(self), 8);
			}
		}
		return (void *)(self);
	}

	/// <summary>
	/// Item counterpart of AdvanceStringCursor: the start catches up with the write position.
	/// </summary>
	internal static unsafe TeEinspruch.BegruendungsItem* AdvanceItemCursor(ItemCursor* self) {
		int next = *(int *)((nint)self+4);
		*(int *)self = next;
		return (TeEinspruch.BegruendungsItem*)next;
	}

	/// <summary>
	/// Same layout as StringCursor: start and write position at _Dest, allocator at offset 8.
	/// </summary>
	internal static unsafe ItemCursor* InitItemCursor(ItemCursor* self, TeEinspruch.BegruendungsItem* _Dest, ItemAllocator* _Al_) {
		*(int *)self = (int)_Dest;
		*(int *)((nint)self+4) = (int)_Dest;
		*(int *)((nint)self+8) = (int)_Al_;
		return self;
	}

	internal static unsafe TeEinspruch.BegruendungsItem* IdentityItemArg(TeEinspruch.BegruendungsItem* _Arg) {
		return _Arg;
	}

	internal static unsafe PtString* IdentityStringArg(PtString* _Arg) {
		return _Arg;
	}

	internal static unsafe void ConstructStringSlot(StringAllocator* allocator, PtString* _Ptr, PtString* value) {
		bgp(_Ptr,value);
	}

	/// <summary>
	/// Constructs through bjd at the write position, then moves it on by the 20-byte item size.
	/// Example: 6000 becomes 6020.
	/// </summary>
	internal static unsafe void AppendItem(ItemCursor* self, TeEinspruch.BegruendungsItem* value) {
		bjd((TeEinspruch.BegruendungsItem*)(*(int *)((nint)self+4)),value);
		*(int *)((nint)self+4) = (*(int *)((nint)self+4)) + 20;
	}

	/// <summary>
	/// Identical to AppendString.
	/// </summary>
	internal static unsafe void AppendStringAlt(StringCursor* self, PtString* value) {
		bgp((PtString*)(*(int *)((nint)self+4)),value);
		*(int *)((nint)self+4) = (*(int *)((nint)self+4)) + 8;
	}

	/// <summary>
	/// Identical to AppendItem.
	/// </summary>
	internal static unsafe void AppendItemAlt(ItemCursor* self, TeEinspruch.BegruendungsItem* value) {
		bjd((TeEinspruch.BegruendungsItem*)(*(int *)((nint)self+4)),value);
		*(int *)((nint)self+4) = (*(int *)((nint)self+4)) + 20;
	}

	internal static unsafe TeEinspruch.BegruendungsItem* IdentityItemAlt(TeEinspruch.BegruendungsItem* _Arg) {
		return _Arg;
	}

	internal static unsafe void ConstructItemSlot(ItemAllocator* allocator, TeEinspruch.BegruendungsItem* _Ptr, TeEinspruch.BegruendungsItem* value) {
		bjd(_Ptr,value);
	}

	internal static unsafe TeEinspruch.BegruendungsItem* IdentityItemSlot(TeEinspruch.BegruendungsItem* _Arg) {
		return _Arg;
	}

	internal static unsafe void ConstructItemSlotAlt(ItemAllocator* allocator, TeEinspruch.BegruendungsItem* _Ptr, TeEinspruch.BegruendungsItem* value) {
		bjd(_Ptr,value);
	}

	internal static unsafe void DeleteRawBlock(void* p) {
		delete((void *)(p));
	}

	/// <summary>
	/// Addresses byte offset 3 inside the PtDate, typed as a signed byte.
	/// </summary>
	internal static unsafe sbyte* GetDateFlagsPointer(PtDate* self) {
		return (sbyte*)((nint)self + 3);
	}

	/// <summary>
	/// Stores p in the first slot; ReleaseForgetHelper later passes it to TObject_Release.
	/// </summary>
	internal static unsafe ForgetHelper* InitForgetHelper(ForgetHelper* self, TObject* p) {
		*(int *)self = (int)p;
		return self;
	}

	/// <summary>
	/// Makes no call when the stored pointer is zero, so a helper built with null needs no release.
	/// </summary>
	internal static unsafe void ReleaseForgetHelper(ForgetHelper* self) {
		uint target;
		if ((target=((uint)(*(int *)self))) != 0) {
			TObject_Release(target);
		}
	}

	/// <summary>
	/// True when the byte at offset 24 is nonzero.
	/// </summary>
	[return: MarshalAsAttribute(UnmanagedType.U1)]
	internal static unsafe bool IsMessageFlagged(TeElsterNachricht* self) {
		return (*(byte *)((nint)self+24)) != 0;
	}

	/// <summary>
	/// Writes only the 2-byte number; nothing else in the MapValue is set.
	/// </summary>
	internal static unsafe MapValue* SetMapValueNr(MapValue* self, ushort _nr) {
		*(ushort *)self = (ushort)(_nr);
		return self;
	}

	/// <summary>
	/// AssignMapValue and CopyMapValue perform the same 2-byte copy.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe MapValue* AssignMapValue(MapValue* self, MapValue* other) {
		*(ushort *)self = (*(ushort *)other);
		return self;
	}

	internal static unsafe MapValue* CopyMapValue(MapValue* self, MapValue* other) {
		*(ushort *)self = (*(ushort *)other);
		return self;
	}

	/// <summary>
	/// Copies the 2-byte key at offset 0 and the double at offset 8; bytes 2 to 7 are not copied.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe WordToDouble* AssignWordToDouble(WordToDouble* self, WordToDouble* other) {
		*(ushort *)self = (*(ushort *)other);
		*(double *)((nint)self+8) = (*(double *)((nint)other+8));
		return self;
	}

	internal static unsafe WordToDouble* CopyWordToDouble(WordToDouble* self, WordToDouble* other) {
		*(ushort *)self = (*(ushort *)other);
		*(double *)((nint)self+8) = (*(double *)((nint)other+8));
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe WordToWord* AssignWordToWord(WordToWord* self, WordToWord* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		return self;
	}

	internal static unsafe WordToWord* CopyWordToWord(WordToWord* self, WordToWord* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		return self;
	}

	/// <summary>
	/// Copies the key at 0 and the 4-byte value at 4; bytes 2 and 3 are left as they were.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe WordToDWord* AssignWordToDWord(WordToDWord* self, WordToDWord* other) {
		*(ushort *)self = (*(ushort *)other);
		*(int *)((nint)self+4) = (*(int *)((nint)other+4));
		return self;
	}

	internal static unsafe WordToDWord* CopyWordToDWord(WordToDWord* self, WordToDWord* other) {
		*(ushort *)self = (*(ushort *)other);
		*(int *)((nint)self+4) = (*(int *)((nint)other+4));
		return self;
	}

	/// <summary>
	/// Copies the key directly but hands the PtDateTime at offset 2 to bnv rather than copying its
	/// bytes.
	/// </summary>
	internal static unsafe WordToDate* CopyWordToDate(WordToDate* self, WordToDate* other) {
		*(ushort *)self = (*(ushort *)other);
		bnv((PtDateTime*)((nint)self+2),(PtDateTime*)((nint)other+2));
		return self;
	}

	/// <summary>
	/// The key is copied directly; the string at offset 4 goes through bgo.
	/// </summary>
	internal static unsafe WordToString* CopyWordToString(WordToString* self, WordToString* other) {
		*(ushort *)self = (*(ushort *)other);
		bgo((PtString*)((nint)self+4),(PtString*)((nint)other+4));
		return self;
	}

	/// <summary>
	/// Sets the number at offset 0 and the position at offset 2.
	/// </summary>
	internal static unsafe MapPosValue* SetMapPosValue(MapPosValue* self, ushort _nr, ushort _pos) {
		*(ushort *)self = (ushort)(_nr);
		*(ushort *)((nint)self+2) = (ushort)(_pos);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe MapPosValue* AssignMapPosValue(MapPosValue* self, MapPosValue* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		return self;
	}

	internal static unsafe MapPosValue* CopyMapPosValue(MapPosValue* self, MapPosValue* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		return self;
	}

	/// <summary>
	/// Copies the number at 0, the position at 2 and the double at 8; bytes 4 to 7 are not copied.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe WordPosToDouble* AssignWordPosToDouble(WordPosToDouble* self, WordPosToDouble* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		*(double *)((nint)self+8) = (*(double *)((nint)other+8));
		return self;
	}

	internal static unsafe WordPosToDouble* CopyWordPosToDouble(WordPosToDouble* self, WordPosToDouble* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		*(double *)((nint)self+8) = (*(double *)((nint)other+8));
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe WordPosToDWord* AssignWordPosToDWord(WordPosToDWord* self, WordPosToDWord* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		*(int *)((nint)self+4) = (*(int *)((nint)other+4));
		return self;
	}

	internal static unsafe WordPosToDWord* CopyWordPosToDWord(WordPosToDWord* self, WordPosToDWord* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		*(int *)((nint)self+4) = (*(int *)((nint)other+4));
		return self;
	}

	/// <summary>
	/// Here the date starts at offset 4, after both 2-byte fields, whereas in WordToDate it starts
	/// at offset 2.
	/// </summary>
	internal static unsafe WordPosToDate* CopyWordPosToDate(WordPosToDate* self, WordPosToDate* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		bnv((PtDateTime*)((nint)self+4),(PtDateTime*)((nint)other+4));
		return self;
	}

	internal static unsafe WordPosToString* CopyWordPosToString(WordPosToString* self, WordPosToString* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		bgo((PtString*)((nint)self+4),(PtString*)((nint)other+4));
		return self;
	}

	/// <summary>
	/// Key and position are copied directly; the PtOnDemand at offset 4 goes through bnr.
	/// </summary>
	internal static unsafe WordPosToDbBase* CopyWordPosToDbBase(WordPosToDbBase* self, WordPosToDbBase* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		bnr((PtOnDemand*)((nint)self+4),(PtOnDemand*)((nint)other+4));
		return self;
	}

	/// <summary>
	/// The whole record is handled as a PtOnDemand, so copying is a single bnr call.
	/// </summary>
	internal static unsafe DbBaseOnDemand* CopyDbBaseOnDemand(DbBaseOnDemand* self, DbBaseOnDemand* other) {
		bnr((PtOnDemand*)self,(PtOnDemand*)other);
		return self;
	}

	internal static unsafe CNPtObjectOnDemand* CopyCNPtObjectOnDemand(CNPtObjectOnDemand* self, CNPtObjectOnDemand* other) {
		bnr((PtOnDemand*)self,(PtOnDemand*)other);
		return self;
	}

	/// <summary>
	/// Key and position are copied directly; the blob at offset 4 goes through bnq.
	/// </summary>
	internal static unsafe WordPosToBlob* CopyWordPosToBlob(WordPosToBlob* self, WordPosToBlob* other) {
		*(ushort *)self = (*(ushort *)other);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)other+2));
		bnq((PtBlob*)((nint)self+4),(PtBlob*)((nint)other+4));
		return self;
	}

	/// <summary>
	/// Widens ul to 64 bits for axc and returns axc's result.
	/// </summary>
	internal static unsafe PtString* InitStringWithCount(PtString* self, uint ul) {
		return axc(self,((ulong)(ul)));
	}

	internal static unsafe void ResetTime(PtTime* self) {
	}

	internal static unsafe void ResetDateTime(PtDateTime* self) {
	}

	internal static unsafe void DestroyExceptionPointer(std.exception_ptr* self) {
		__ExceptionPtrDestroy((void *)(self));
	}

	/// <summary>
	/// Copies through __ExceptionPtrCopy and returns self.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.exception_ptr* AssignExceptionPointer(std.exception_ptr* self, std.exception_ptr* _Rhs) {
		__ExceptionPtrCopy((void *)(self),(void *)(_Rhs));
		return self;
	}

	internal static unsafe std._Container_base0* GetNullContainerBase(std._Iterator_base0* self) {
		return null;
	}

	/// <summary>
	/// Writes zero to the first slot of self; other is not read.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std._Container_base12* AssignContainerBase(std._Container_base12* self, std._Container_base12* other) {
		*(int *)self = 0;
		return self;
	}

	/// <summary>
	/// Copies the first slot of _Parent into self; a null parent leaves self unchanged.
	/// </summary>
	internal static unsafe void AttachIteratorToParent(std._Iterator_base12* self, std._Container_base12* _Parent) {
		if (_Parent != null) {
			*(int *)self = *(int *)_Parent;
		}
	}

	/// <summary>
	/// The version is the 2-byte field at offset 10.
	/// </summary>
	internal static unsafe ushort* GetObjIdVersionPointer(PtObjId* self) {
		return (ushort*)((nint)self+10);
	}

	internal static unsafe ushort GetObjIdVersion(PtObjId* self) {
		return (*(ushort *)((nint)self+10));
	}

	/// <summary>
	/// Copies the 4-byte fields at 0 and 4 and the 2-byte field at 8. Offset 10 is set to zero
	/// rather than copied, so GetObjIdVersion reads 0 on the assigned id.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe PtObjId* AssignObjId(PtObjId* self, PtObjId* id) {
		*(int *)self = *(int *)id;
		*(int *)((nint)self+4) = *(int *)((nint)id+4);
		*(ushort *)((nint)self+8) = *(ushort *)((nint)id+8);
		*(short *)((nint)self+10) = 0;
		return self;
	}

	internal static unsafe void ResetObjId(PtObjId* self) {
	}

	/// <summary>
	/// Copies the two 2-byte fields at offsets 0 and 2.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe PtClassId* AssignClassId(PtClassId* self, PtClassId* id) {
		*(ushort *)self = (*(ushort *)id);
		*(ushort *)((nint)self+2) = (*(ushort *)((nint)id+2));
		return self;
	}

	/// <summary>
	/// Reads the 2-byte field at offset 10; SetRefIndex writes that same field.
	/// </summary>
	internal static unsafe ushort GetRefIndex(PtRef* self) {
		return (*(ushort *)((nint)self+10));
	}

	internal static unsafe void SetRefIndex(PtRef* self, ushort x) {
		*(ushort *)((nint)self+10) = (ushort)(x);
	}

	/// <summary>
	/// Delegates to boc and returns self.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe PtSeal* AssignSeal(PtSeal* self, PtSeal* id) {
		boc(self,id);
		return self;
	}

	/// <summary>
	/// Copies only the first 2 bytes.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe PtProperties* AssignProperties(PtProperties* self, PtProperties* other) {
		*(ushort *)self = (*(ushort *)other);
		return self;
	}

	/// <summary>
	/// Passes the address at offset 4 to axp only when it is nonzero.
	/// </summary>
	internal static unsafe void FreeNodeBuffer(NodeBuffer* self) {
		uint buffer;
		if ((buffer=((uint)(*(int *)((nint)self+4)))) != 0) {
			axp(buffer);
		}
	}

	/// <summary>
	/// Frees the head node at offset 0 with size 104, the same per-node byte size that FreeNode and
	/// DeallocateNodes use.
	/// </summary>
	internal static unsafe void FreeNodeList(NodeList* self) {
		aod((void *)(*(int *)self),104);
	}

	/// <summary>
	/// Returns the address 8 bytes into the head node.
	/// </summary>
	internal static unsafe NodeSentinel* GetNodeHeadSentinel(NodeHead* self) {
		return (NodeSentinel*)((*(int *)self)+8);
	}

	internal static unsafe NodeAllocator* IdentityNodeAllocator(NodeAllocator* self, NodeAllocator* _Al) {
		return self;
	}

	internal static unsafe NodeAllocator* CastToNodeBase(NodeListBase* self) {
		return (NodeAllocator*)self;
	}

	internal static unsafe NodeAllocator* CastToNodeBaseAlt(NodeListBase* self) {
		return (NodeAllocator*)self;
	}

	internal static unsafe void FreeNodeHeadAlt(NodeListBase* self) {
		aod((void *)(*(int *)self),104);
	}

	/// <summary>
	/// Delegates to azm.
	/// </summary>
	internal static unsafe void ResetNodeList(NodeListState* self) {
		azm(self);
	}

	/// <summary>
	/// Copies the list's head pointer at offset 0 into head and returns head.
	/// </summary>
	internal static unsafe NodeHead* CopyNodeListHead(NodeListState* self, NodeHead* head) {
		*(int *)head = *(int *)self;
		return head;
	}

	/// <summary>
	/// Same as FreeNodeBuffer: axp is called only when offset 4 is nonzero.
	/// </summary>
	internal static unsafe void FreeNodeArena(NodeArena* self) {
		uint buffer;
		if ((buffer=((uint)(*(int *)((nint)self+4)))) != 0) {
			axp(buffer);
		}
	}

	internal static unsafe NodeAllocatorTag* IdentityNodeAllocatorTag(NodeAllocatorTag* self, NodeAllocatorTag* _Al) {
		return self;
	}

	internal static unsafe NodeAllocator* CastToNodeLink(NodeLinkBase* self) {
		return (NodeAllocator*)self;
	}

	internal static unsafe NodeAllocator* CastToNodeLinkAlt(NodeLinkBase* self) {
		return (NodeAllocator*)self;
	}

	/// <summary>
	/// Stores only the node pointer; _Plist is not read.
	/// </summary>
	internal static unsafe NodeHead* InitNodeHead(NodeHead* self, NodePtr* _Pnode, NodeLink* _Plist) {
		*(int *)self = (int)_Pnode;
		return self;
	}

	internal static unsafe NodeIterator* InitNodeIterator(NodeIterator* self, NodePtr* _Pnode, NodeLink* _Plist) {
		*(int *)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// Offset 4 holds the 4-byte count; offset 0 holds the head node pointer.
	/// </summary>
	internal static unsafe uint* GetNodeSizePointer(NodeListBase* self) {
		return (uint*)((nint)self + 4);
	}

	internal static unsafe NodePtr** GetNodeHeadSlot(NodeListBase* self) {
		return (NodePtr**)self;
	}

	internal static unsafe NodePtr** GetNodeHeadSlotAlt(NodeListBase* self) {
		return (NodePtr**)self;
	}

	internal static unsafe NodeLink* GetNodeSentinel(NodeListBase* self) {
		return (NodeLink*)self;
	}

	internal static unsafe NodeLink* GetNodeSentinelAlt(NodeListBase* self) {
		return (NodeLink*)self;
	}

	/// <summary>
	/// Frees one node, 104 bytes.
	/// </summary>
	internal static unsafe void FreeNode(NodeListBase* self, NodePtr* _Pnode) {
		aod((void *)_Pnode,104);
	}

	internal static unsafe NodeLink* GetNodeLinkSentinel(NodeLinkBase* self) {
		return (NodeLink*)self;
	}

	internal static unsafe NodeLink* GetNodeLinkSentinelAlt(NodeLinkBase* self) {
		return (NodeLink*)self;
	}

	internal static unsafe NodeCursor* InitNodeCursor(NodeCursor* self, NodePtr* _Pnode, NodeLink* _Plist) {
		*(int *)self = (int)_Pnode;
		return self;
	}

	/// <summary>
	/// Requests a node from azu with both extra arguments set to zero.
	/// </summary>
	internal static unsafe NodePtr* AllocateNodeHead(NodeListBase* self) {
		return azu(self,0,0);
	}

	internal static unsafe NodePtr* AllocateNodes(NodeAllocator* self, uint _Count) {
		uint size = ComputeNodeAllocSize(_Count);
		void* block;
		if (size >= 4096u) {
			block = amk(size);
		}
		else if (size != 0u) {
			block = @new(size);
		}
		else {
			block = null;
		}
		return (NodePtr*)block;
	}

	/// <summary>
	/// The byte size _Count * 104 must match the count passed to AllocateNodes.
	/// </summary>
	internal static unsafe void DeallocateNodes(NodeAllocator* self, NodePtr* _Ptr, uint _Count) {
		aod((void *)_Ptr, _Count * 104);
	}

	/// <summary>
	/// Zeroes the head pointer and the count first, then stores the head node from azu at offset 0;
	/// the count stays zero.
	/// </summary>
	internal static unsafe NodeList* InitNodeList(NodeList* self, NodeAllocator* _Al) {
		*(int *)self = 0;
		*(int *)((nint)self+4) = 0;
		*(int *)self = (int)(azu((NodeListBase*)self,0,0));
		return self;
	}

	internal static unsafe NodeLink* IdentityNodeLink(NodeLink* _Val) {
		return _Val;
	}

	internal static unsafe NodeLink* IdentityNodeLinkAlt(NodeLink* _Val) {
		return _Val;
	}

	internal static unsafe void FreeNodeAt(NodeAllocator* _Al, NodePtr* _Ptr) {
		aod((void *)_Ptr,104);
	}

	internal static unsafe NodeSentinel* IdentityNodeSentinel(NodeSentinel* _Val) {
		return _Val;
	}

	internal static unsafe NodePtr** IdentityNodeSlot(NodePtr** _Val) {
		return _Val;
	}

	/// <summary>
	/// Copies the 4-byte value at source into _Ptr; the allocator is not read.
	/// </summary>
	internal static unsafe void AssignNodeSlot(NodeAllocator* allocator, NodePtr** _Ptr, NodePtr** source) {
		*(int *)_Ptr = *(int *)source;
	}

	/// <summary>
	/// 41297762 * 104 = 4294967248 still fits in 32 bits, while one more node would overflow.
	/// Larger counts therefore return uint.MaxValue, which AllocateNodes sends to amk.
	/// </summary>
	internal static uint ComputeNodeAllocSize(uint _Count) {
		return (_Count <= 41297762 ? _Count * 104 : uint.MaxValue);
	}
}
