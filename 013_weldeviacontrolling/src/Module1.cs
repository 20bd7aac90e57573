/*
 * Provides low-level helpers over raw memory: a growable array of 4-byte slots that each own a
 * GCHandle, two small-buffer string layouts (2-byte and 1-byte characters), sized allocation and
 * release routines, and accessors that read domain records at fixed byte offsets. The array keeps
 * three addresses: begin at offset 0, end at offset 4 and capacity end at offset 8. Its clearing
 * and teardown paths free each slot's handle through vv before the buffer is released through ade.
 * Blocks of 4096 bytes or more come from abl, which over-allocates and aligns, so they must be
 * released through ade with the same byte count that was requested. Addresses are read and stored
 * as 32-bit ints throughout.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Destroys a 12-byte array header: wg frees every slot handle and the buffer, then bit 0 of
	/// A_0 decides whether the header's own 12 bytes are deleted too. The pointer is returned
	/// either way, so callers must not use it after a deleting call.
	/// </summary>
	internal static unsafe void* vc(std.dj* c, uint A_0)
	{
		wg(c);
		if ((A_0 & 1u) != 0u)
		{
			delete((void*)c, 12u);
		}
		return (void*)c;
	}

	/// <summary>
	/// Copies only the first 4 bytes of aNum into c.
	/// </summary>
	[SpecialName]
	internal static unsafe TObjectNum* vd(TObjectNum* c, TObjectNum* aNum)
	{
		*(int*)c = *(int*)aNum;
		return c;
	}

	[SpecialName]
	internal static unsafe std.dq* ve(std.dq* c, std.dq* A_0)
	{
		return c;
	}

	internal static unsafe TForgHlp* vf(TForgHlp* c, TObject** p)
	{
		*(int*)c = (int)p;
		return c;
	}

	/// <summary>
	/// Reads the address stored at byte offset 32 of the TKostWJ record.
	/// </summary>
	internal static unsafe KostWj* vh(TKostWJ* c)
	{
		return (KostWj*)*(int*)((nint)c + 32);
	}

	/// <summary>
	/// Returns true when the two iterators hold different addresses, which is the inverse of vx.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool vi(std.dt* c, std.dt* _Right)
	{
		return (byte)(((byte)((*(int*)c == *(int*)_Right) ? 1u : 0u) == 0) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Advances the iterator by one slot, which is 4 bytes.
	/// </summary>
	internal static unsafe std.dt* vk(std.dt* c)
	{
		*(int*)c += 4;
		return c;
	}

	internal static unsafe du* vl(std.dt* c)
	{
		return (du*)*(int*)c;
	}

	/// <summary>
	/// Writes the array's end address (offset 4) into the iterator d; vn does the same with the
	/// begin address.
	/// </summary>
	internal static unsafe std.dv* vm(std.dj* c, std.dv* d)
	{
		*(int*)d = *(int*)((nint)c + 4);
		return d;
	}

	internal static unsafe std.dv* vn(std.dj* c, std.dv* d)
	{
		*(int*)d = *(int*)c;
		return d;
	}

	/// <summary>
	/// Empties the array but keeps its buffer: each slot's handle is freed, then end is set back to
	/// begin, so the capacity is unchanged.
	/// </summary>
	internal static unsafe void vo(std.dj* c)
	{
		du* num = (du*)*(int*)((nint)c + 4);
		for (du* num2 = (du*)*(int*)c; num2 != num; num2 = (du*)((nint)num2 + 4))
		{
			vv(num2);
		}
		*(int*)((nint)c + 4) = *(int*)c;
	}

	internal static unsafe void vp(std.dj* c, du* _Val)
	{
		vq(c, _Val);
	}

	/// <summary>
	/// Appends a copy of slot d. When end has not reached capacity end, a new handle is built in
	/// place at end and end moves forward 4 bytes. When they are equal the array is full, and the
	/// call is handed to ww.
	/// </summary>
	internal static unsafe void vq(std.dj* c, du* d)
	{
		uint num = (uint)(*(int*)((nint)c + 4));
		if (*(int*)((nint)c + 8) != (int)num)
		{
			vw((du*)num, d);
			*(int*)((nint)c + 4) += 4;
		}
		else
		{
			ww(c, (du*)num, d);
		}
	}

	/// <summary>
	/// Appends without any capacity check, so the caller must already know that end is below
	/// capacity end (wi reports this).
	/// </summary>
	internal static unsafe void vr(std.dj* c, du* d)
	{
		vw((du*)*(int*)((nint)c + 4), d);
		*(int*)((nint)c + 4) += 4;
	}

	internal static unsafe void vs(std.dj* c)
	{
		wg(c);
	}

	/// <summary>
	/// Zeroes begin, end and capacity end, which is the empty state that wg and xb test through a
	/// zero begin.
	/// </summary>
	internal static unsafe std.dj* vt(std.dj* c)
	{
		*(int*)c = 0;
		*(int*)((nint)c + 4) = 0;
		*(int*)((nint)c + 8) = 0;
		return c;
	}

	/// <summary>
	/// Turns the slot's stored int back into a GCHandle and returns its Target cast to nint; the
	/// handle is left allocated.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static nint vu(du* c)
	{
		nint intPtr = new IntPtr(*(int*)c);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (nint)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle in the slot and zeroes the slot, so each slot may be freed only once
	/// between allocations.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void vv(du* c)
	{
		nint intPtr = new IntPtr(*(int*)c);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)c = 0;
	}

	/// <summary>
	/// Allocates a new handle to the same target as r's handle, so c and r own separate handles and
	/// each must be freed on its own.
	/// </summary>
	[SpecialName]
	internal unsafe static du* vw(du* c, du* r)
	{
		nint intPtr = new IntPtr(*(int*)r);
		GCHandle gCHandle = (GCHandle)intPtr;
		IntPtr value = (IntPtr)GCHandle.Alloc(gCHandle.Target);
		*(int*)c = (int)value.ToPointer();
		return c;
	}

	/// <summary>
	/// Boxes t into a newly allocated handle and stores that handle in slot c.
	/// </summary>
	internal unsafe static du* vw(du* c, IntPtr t)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(t);
		*(int*)c = (int)value.ToPointer();
		return c;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool vx(std.dt* c, std.dt* _Right)
	{
		return (byte)((*(int*)c == *(int*)_Right) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Builds an iterator that just holds _Parg; the container argument is not used.
	/// </summary>
	internal unsafe static std.dv* vy(std.dv* c, du* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)c = (int)_Parg;
		return c;
	}

	/// <summary>
	/// Returns the address of the end field (offset 4); wa returns begin (offset 0) and wo the
	/// capacity end (offset 8).
	/// </summary>
	internal unsafe static du** vz(std.ec* c)
	{
		return (du**)((nint)c + 4);
	}

	internal unsafe static du** wa(std.ec* c)
	{
		return (du**)c;
	}

	internal unsafe static std.ed* wb(std.ec* c)
	{
		return (std.ed*)c;
	}

	internal unsafe static std.ee* wc(std.ec* c)
	{
		return (std.ee*)c;
	}

	internal unsafe static void wd(std.ec* c)
	{
	}

	internal unsafe static std.ec* we(std.ec* c)
	{
		*(int*)c = 0;
		*(int*)((nint)c + 4) = 0;
		*(int*)((nint)c + 8) = 0;
		return c;
	}

	internal unsafe static void wf(std.dj* c, du* A_0, du* A_1)
	{
	}

	/// <summary>
	/// Releases everything when begin is non-zero: all handles from begin to end are freed, then
	/// capacity end minus begin bytes go back through ade, and the three fields are zeroed. A
	/// zeroed array makes this a no-op, so calling it twice is harmless. Example: begin 0x1000,
	/// capacity end 0x1018 releases 24 bytes.
	/// </summary>
	internal unsafe static void wg(std.dj* c)
	{
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			du* num2 = (du*)*(int*)((nint)c + 4);
			for (du* num3 = (du*)num; num3 != num2; num3 = (du*)((nint)num3 + 4))
			{
				vv(num3);
			}
			num = (uint)(*(int*)c);
			ade((void*)num, (uint)((int)((uint)(*(int*)((nint)c + 8)) - num) >> 2 << 2));
			*(int*)c = 0;
			*(int*)((nint)c + 4) = 0;
			*(int*)((nint)c + 8) = 0;
		}
	}

	/// <summary>
	/// Frees the handles in [_First, _Last) without changing the array's fields.
	/// </summary>
	internal unsafe static void wh(std.dj* c, du* _First, du* _Last)
	{
		for (du* num = _First; num != _Last; num = (du*)((nint)num + 4))
		{
			vv(num);
		}
	}

	/// <summary>
	/// True when there is spare capacity, i.e. end differs from capacity end.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool wi(std.dj* c)
	{
		return (byte)((*(int*)((nint)c + 8) != *(int*)((nint)c + 4)) ? 1u : 0u) != 0;
	}

	internal unsafe static std.ed* wk(std.eg* c)
	{
		return (std.ed*)c;
	}

	internal unsafe static std.ee* wl(std.eg* c)
	{
		return (std.ee*)c;
	}

	internal unsafe static void wm(std.dt* c, std.dt* A_0)
	{
	}

	internal unsafe static std.dt* wn(std.dt* c, du* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)c = (int)_Parg;
		return c;
	}

	internal unsafe static du** wo(std.ec* c)
	{
		return (du**)((nint)c + 8);
	}

	internal unsafe static du** bhc(std.ec* c)
	{
		return (du**)((nint)c + 8);
	}

	internal unsafe static du** bgw(std.ec* c)
	{
		return (du**)((nint)c + 4);
	}

	/// <summary>
	/// Capacity in slots: (capacity end − begin) / 4. Example: 0x1000 to 0x1018 gives 6.
	/// </summary>
	internal unsafe static uint wp(std.dj* c)
	{
		return (uint)(*(int*)((nint)c + 8) - *(int*)c >> 2);
	}

	/// <summary>
	/// Releases a buffer of _Count slots; the byte count must match the one used at allocation so
	/// that ade takes the same small or aligned path.
	/// </summary>
	internal unsafe static void wq(std.ee* c, du* _Ptr, uint _Count)
	{
		ade((void*)_Ptr, _Count << 2);
	}

	internal unsafe static du** bgx(std.ec* c)
	{
		return (du**)c;
	}

	internal unsafe static std.ed* bgy(std.ec* c)
	{
		return (std.ed*)c;
	}

	internal unsafe static std.ed* bha(std.eg* c)
	{
		return (std.ed*)c;
	}

	internal unsafe static std.ed* wr(std.ed* _Val)
	{
		return _Val;
	}

	internal unsafe static du* ws(du* _Arg)
	{
		return _Arg;
	}

	internal unsafe static du* wt(du* _Arg)
	{
		return _Arg;
	}

	internal unsafe static du* wu(du* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Constructs a copy of slot c in place at _Ptr with its own new handle.
	/// </summary>
	internal unsafe static void wv(std.ee* __unnamed000, du* _Ptr, du* c)
	{
		vw(_Ptr, c);
	}

	internal unsafe static std.eg* wx(std.eg* c, std._Zero_then_variadic_args_t A_0)
	{
		*(int*)c = 0;
		*(int*)((nint)c + 4) = 0;
		*(int*)((nint)c + 8) = 0;
		return c;
	}

	/// <summary>
	/// Frees the handles in [_First, _Last); when the two are equal nothing is touched.
	/// </summary>
	internal unsafe static void wy(du* _First, du* _Last, std.ee* _Al)
	{
		if (_First != _Last)
		{
			du* num = _First;
			do
			{
				vv(num);
				num = (du*)((nint)num + 4);
			}
			while (num != _Last);
		}
	}

	internal unsafe static std.ed* wz(std.ed* c)
	{
		*(int*)c = 0;
		*(int*)((nint)c + 4) = 0;
		*(int*)((nint)c + 8) = 0;
		return c;
	}

	/// <summary>
	/// Installs a new buffer. The old elements' handles are freed and the old buffer is released
	/// first (skipped when begin is zero). Then begin, end and capacity end are derived from the
	/// counts: with _Newvec 0x2000, size 3 and capacity 6, end becomes 0x200C and capacity end
	/// 0x2018. The caller must already have moved the live elements into _Newvec.
	/// </summary>
	internal unsafe static void xb(std.dj* c, du* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		uint num = (uint)(*(int*)c);
		if (num != 0)
		{
			du* num2 = (du*)*(int*)((nint)c + 4);
			for (du* num3 = (du*)num; num3 != num2; num3 = (du*)((nint)num3 + 4))
			{
				vv(num3);
			}
			num = (uint)(*(int*)c);
			ade((void*)num, (uint)((int)((uint)(*(int*)((nint)c + 8)) - num) >> 2 << 2));
		}
		*(int*)c = (int)_Newvec;
		*(int*)((nint)c + 4) = (int)((int)_Newsize * 4 + (nint)_Newvec);
		*(int*)((nint)c + 8) = (int)((int)_Newcapacity * 4 + (nint)_Newvec);
	}

	/// <summary>
	/// Picks a new capacity in slots: the current capacity plus half of it, or _Newsize when that
	/// is larger. If growing by half would pass 1073741823, _Newsize is returned unchanged.
	/// Example: capacity 10 becomes 15, so a request for 12 gets 15 and a request for 20 gets 20.
	/// </summary>
	internal unsafe static uint xc(std.dj* c, uint _Newsize)
	{
		uint num = (uint)(*(int*)((nint)c + 8) - *(int*)c >> 2);
		uint num2 = num >> 1;
		if (num > 1073741823 - num2)
		{
			return _Newsize;
		}
		uint num3 = num2 + num;
		uint result;
		if (num3 >= _Newsize)
		{
			result = num3;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	/// <summary>
	/// Passes the array itself to xn as the allocator.
	/// </summary>
	internal unsafe static void xd(std.dj* c, du* _First, du* _Last, du* _Dest)
	{
		xn(_First, _Last, _Dest, (std.ee*)c);
	}

	internal unsafe static du* xe(std.dj* c, du* _First, du* _Last, du* _Dest)
	{
		return xm(_First, _Last, _Dest, (std.ee*)c);
	}

	internal unsafe static uint xf(std.dj* c)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Size in slots: (end − begin) / 4.
	/// </summary>
	internal unsafe static uint xg(std.dj* c)
	{
		return (uint)(*(int*)((nint)c + 4) - *(int*)c >> 2);
	}

	/// <summary>
	/// Allocates room for _Count slots. A count above 1073741823 would overflow the ×4 byte size,
	/// so the size is forced to uint.MaxValue and abl handles it. Blocks of 4096 bytes or more are
	/// aligned through abl, smaller ones use plain new, and a zero count returns null.
	/// </summary>
	internal unsafe static du* xh(std.ee* c, uint _Count)
	{
		uint num = _Count << 2;
		void* result;
		if (1073741823 < _Count)
		{
			num = uint.MaxValue;
			result = abl(num);
		}
		else if (num >= 4096)
		{
			result = abl(num);
		}
		else if (num != 0)
		{
			result = @new(num);
		}
		else
		{
			result = null;
		}
		return (du*)result;
	}

	internal unsafe static std.ee* xi(std.ee* c)
	{
		return c;
	}

	internal unsafe static uint xj(std.ee* A_0)
	{
		return 1073741823u;
	}

	internal unsafe static std.ee* bgz(std.ec* c)
	{
		return (std.ee*)c;
	}

	internal unsafe static void xk(std.dj* c, du* _First, du* _Last, du* _Dest, std.al __unnamed003)
	{
		xn(_First, _Last, _Dest, (std.ee*)c);
	}

	internal unsafe static std.ee* bhb(std.eg* c)
	{
		return (std.ee*)c;
	}

	/// <summary>
	/// Frees the handles in [_First, _Last) by advancing _First itself.
	/// </summary>
	internal unsafe static void xl(du* _First, du* _Last, std.ee* _Al, std.al __unnamed003)
	{
		if (_First != _Last)
		{
			do
			{
				vv(_First);
				_First = (du*)((nint)_First + 4);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static void xo(std.ee* __unnamed000, du* _Ptr)
	{
		vv(_Ptr);
	}

	internal unsafe static du* xp(du* _Src)
	{
		return _Src;
	}

	internal unsafe static du** xs(du** _Dest, du* _Src)
	{
		*(int*)_Dest = (int)_Src;
		return _Dest;
	}

	/// <summary>
	/// Frees the slot's handle, then deletes the 4-byte slot itself when bit 0 of A_0 is set.
	/// </summary>
	internal unsafe static void* xv(du* c, uint A_0)
	{
		vv(c);
		if ((A_0 & 1u) != 0u)
		{
			delete((void*)c, 4u);
		}
		return (void*)c;
	}

	/// <summary>
	/// Sets the first field to the current position and returns it, so a later xx frees nothing.
	/// This accepts the elements built so far.
	/// </summary>
	internal unsafe static du* xw(std.ej* c)
	{
		uint num = (uint)(*(int*)((nint)c + 4));
		*(int*)c = (int)num;
		return (du*)num;
	}

	/// <summary>
	/// Frees the handles built between the first field and the current position (offset 4), which
	/// undoes a partial construction.
	/// </summary>
	internal unsafe static void xx(std.ej* c)
	{
		du* num = (du*)*(int*)((nint)c + 4);
		for (du* num2 = (du*)*(int*)c; num2 != num; num2 = (du*)((nint)num2 + 4))
		{
			vv(num2);
		}
	}

	/// <summary>
	/// Starts a construction range with first and current both at _Dest and keeps the allocator at
	/// offset 8.
	/// </summary>
	internal unsafe static std.ej* xy(std.ej* c, du* _Dest, std.ee* _Al_)
	{
		*(int*)c = (int)_Dest;
		*(int*)((nint)c + 4) = (int)_Dest;
		*(int*)((nint)c + 8) = (int)_Al_;
		return c;
	}

	/// <summary>
	/// Builds a copy of d at the current position and advances it 4 bytes; ya does the same.
	/// </summary>
	internal unsafe static void xz(std.ej* c, du* d)
	{
		vw((du*)*(int*)((nint)c + 4), d);
		*(int*)((nint)c + 4) += 4;
	}

	internal unsafe static void ya(std.ej* c, du* d)
	{
		vw((du*)*(int*)((nint)c + 4), d);
		*(int*)((nint)c + 4) += 4;
	}

	internal unsafe static du* yb(du* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void yc(std.ee* __unnamed000, du* _Ptr, du* c)
	{
		vw(_Ptr, c);
	}

	internal unsafe static std._Unused_parameter* yd(std._Unused_parameter* c, std.ak* A_0)
	{
		return c;
	}

	/// <summary>
	/// Byte size for _Count slots, saturated to uint.MaxValue when the count exceeds 1073741823, so
	/// the ×4 cannot wrap.
	/// </summary>
	internal static uint ye(uint _Count)
	{
		uint num = _Count << 2;
		uint result;
		if (1073741823u >= _Count)
		{
			result = num;
		}
		else
		{
			result = uint.MaxValue;
		}
		return result;
	}

	internal static unsafe void yj(std._Iterator_base0* c, void* A_0)
	{
	}

	internal static unsafe std.fu* yk(std.fu* c, std.fu* _Al)
	{
		return c;
	}

	/// <summary>
	/// Returns bit 2 of the int at offset 84 as 0 or 1.
	/// </summary>
	internal unsafe static ushort za(KostWj* c)
	{
		ushort result = (ushort)(*(int*)((nint)c + 84) >>> 2 & 1);
		return result;
	}

	/// <summary>
	/// Packs a date as a 16-bit y at offset 0 and single bytes m and d at offsets 2 and 3; adz, ady
	/// and adn return pointers to these three fields.
	/// </summary>
	internal unsafe static PtDate* zb(PtDate* c, short y, sbyte m, sbyte d)
	{
		*(short*)c = y;
		*(sbyte*)((nint)c + 2) = m;
		*(sbyte*)((nint)c + 3) = d;
		return c;
	}

	internal unsafe static void zc(PtTime* c)
	{
	}

	internal unsafe static void zd(PtDateTime* c)
	{
	}

	internal unsafe static void zh(PtDate* c)
	{
	}

	internal unsafe static std.gm* zk(std.gm* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.gm* zm(std.gm* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.go* zn(std.go* _Val)
	{
		return _Val;
	}

	internal unsafe static std.dk* zp(std.dk* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.gm* zq(std.gm* c)
	{
		return c;
	}

	internal unsafe static std.go._Bxty* zr(std.go._Bxty* c)
	{
		return c;
	}

	/// <summary>
	/// Sets the wide string to empty in its inline mode: size 0 at offset 16, capacity 7 at offset
	/// 20 and a zero terminator in the inline buffer.
	/// </summary>
	internal unsafe static void zv(std.dk* c)
	{
		*(int*)((nint)c + 16) = 0;
		*(int*)((nint)c + 20) = 7;
		*(short*)c = 0;
	}

	/// <summary>
	/// Returns the characters: with capacity 8 or more they live on the heap at the address stored
	/// at offset 0, otherwise in the inline buffer at the start of the object.
	/// </summary>
	internal unsafe static char* zw(std.go* c)
	{
		char* result = (char*)c;
		if (8u <= (uint)(*(int*)((nint)c + 20)))
		{
			result = (char*)*(int*)c;
		}
		return result;
	}

	/// <summary>
	/// Moves _N 2-byte characters, so the byte count is _N × 2; overlapping ranges are allowed by
	/// memmove.
	/// </summary>
	internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)memmove((void*)_S1, (void*)_S2, _N << 1);
	}

	internal unsafe static char* zx(char* _First1, char* _First2, uint _Count)
	{
		return (char*)memmove((void*)_First1, (void*)_First2, _Count << 1);
	}

	internal unsafe static uint zz(std.gm* A_0)
	{
		return 2147483647u;
	}

	internal unsafe static std.gm* aaa(std.gl* c)
	{
		return (std.gm*)c;
	}

	internal unsafe static std.gm* aab(std.gn* c)
	{
		return (std.gm*)c;
	}

	internal unsafe static uint aac(std.dk* c)
	{
		return 2147483646u;
	}

	/// <summary>
	/// Byte size for _Count 2-byte characters, saturated to uint.MaxValue above 2147483647 so the
	/// doubling cannot wrap.
	/// </summary>
	internal static uint aae(uint _Count)
	{
		uint num = _Count << 1;
		uint result;
		if (2147483647u >= _Count)
		{
			result = num;
		}
		else
		{
			result = uint.MaxValue;
		}
		return result;
	}

	/// <summary>
	/// Allocates _Count 2-byte characters with the same rules as xh: oversized counts are forced to
	/// uint.MaxValue, 4096 bytes or more go through abl, smaller sizes use new, and zero gives
	/// null.
	/// </summary>
	internal unsafe static char* aaf(std.gm* c, uint _Count)
	{
		uint num = _Count << 1;
		void* result;
		if (2147483647 < _Count)
		{
			num = uint.MaxValue;
			result = abl(num);
		}
		else if (num >= 4096)
		{
			result = abl(num);
		}
		else if (num != 0)
		{
			result = @new(num);
		}
		else
		{
			result = null;
		}
		return (char*)result;
	}

	internal unsafe static char** aai(char** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void aaj(std.gm* __unnamed000, char** _Ptr, char** c)
	{
		*(int*)_Ptr = *(int*)c;
	}

	/// <summary>
	/// Counts 2-byte units up to the first zero unit, so an empty string gives 0.
	/// </summary>
	internal unsafe static uint aam(char* _First)
	{
		char* num = _First;
		if (*(short*)_First != 0)
		{
			do
			{
				num = (char*)((nint)num + 2);
			}
			while (*(short*)num != 0);
		}
		return (uint)(int)((nint)num - (nint)_First >> 1);
	}

	internal unsafe static std.fu* aao(std.fu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.fu* aaq(std.fu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.gt* aar(std.gt* _Val)
	{
		return _Val;
	}

	internal unsafe static std.dl* aat(std.dl* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.fu* aau(std.fu* c)
	{
		return c;
	}

	internal unsafe static std.gt._Bxty* aav(std.gt._Bxty* c)
	{
		return c;
	}

	/// <summary>
	/// Narrow counterpart of zv: size 0, capacity 15 and a zero first byte.
	/// </summary>
	internal unsafe static void aaz(std.dl* c)
	{
		*(int*)((nint)c + 16) = 0;
		*(int*)((nint)c + 20) = 15;
		*(sbyte*)c = 0;
	}

	/// <summary>
	/// Narrow data pointer: heap storage once capacity reaches 16, otherwise the inline buffer.
	/// </summary>
	internal unsafe static sbyte* aba(std.gt* c)
	{
		sbyte* result = (sbyte*)c;
		if (16u <= (uint)(*(int*)((nint)c + 20)))
		{
			result = (sbyte*)*(int*)c;
		}
		return result;
	}

	internal unsafe static sbyte* abb(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
	}

	internal unsafe static uint abd(std.fu* A_0)
	{
		return uint.MaxValue;
	}

	internal unsafe static std.fu* abe(std.gr* c)
	{
		return (std.fu*)c;
	}

	internal unsafe static std.fu* abf(std.gs* c)
	{
		return (std.fu*)c;
	}

	/// <summary>
	/// Returns the pointer to the smaller value, and _Left on a tie; abj returns the larger, also
	/// _Left on a tie.
	/// </summary>
	internal unsafe static uint* abg(uint* _Left, uint* _Right)
	{
		uint* result;
		if ((uint)(*(int*)_Right) >= (uint)(*(int*)_Left))
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static int abh()
	{
		return int.MaxValue;
	}

	internal unsafe static uint abi(std.dl* c)
	{
		return 2147483647u;
	}

	internal unsafe static uint* abj(uint* _Left, uint* _Right)
	{
		uint* result;
		if ((uint)(*(int*)_Left) >= (uint)(*(int*)_Right))
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// Aligned allocation for large blocks. It requests _Bytes + 35 (saturated to uint.MaxValue if
	/// the sum wraps), rounds raw + 35 down to a multiple of 32 and stores the raw address in the 4
	/// bytes just before the result. Example: raw 0x1004 gives 0x1027 &amp; ~31 = 0x1020, with
	/// 0x1004 stored at 0x101C. A zero result from new leads to _invalid_parameter_noinfo_noreturn.
	/// </summary>
	internal unsafe static void* abl(uint _Bytes)
	{
		uint num = _Bytes + 35u;
		uint size;
		if (num > _Bytes)
		{
			size = num;
		}
		else
		{
			size = uint.MaxValue;
		}
		num = size;
		uint num2 = (uint)@new(num);
		if (num2 == 0)
		{
			_invalid_parameter_noinfo_noreturn();
		}
		void* result = (void*)((num2 + 35u) & 0xFFFFFFE0u);
		*(int*)((nint)result - 4) = (int)num2;
		return result;
	}

	internal unsafe static void* abm(uint _Bytes)
	{
		return @new(_Bytes);
	}

	/// <summary>
	/// General allocation with the same split: abl from 4096 bytes up, new below that, and null for
	/// zero.
	/// </summary>
	internal unsafe static void* abn(uint _Bytes)
	{
		if (_Bytes >= 4096)
		{
			return abl(_Bytes);
		}
		if (_Bytes != 0)
		{
			return @new(_Bytes);
		}
		return null;
	}

	internal static uint abo(uint _Count)
	{
		return _Count;
	}

	internal unsafe static sbyte* abp(std.fu* c, uint _Count)
	{
		void* result;
		if (_Count >= 4096)
		{
			result = abl(_Count);
		}
		else if (_Count != 0)
		{
			result = @new(_Count);
		}
		else
		{
			result = null;
		}
		return (sbyte*)result;
	}

	/// <summary>
	/// Placement form: returns _Where without allocating anything.
	/// </summary>
	internal unsafe static void* @new(uint _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static sbyte** abs(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void abt(std.fu* __unnamed000, sbyte** _Ptr, sbyte** c)
	{
		*(int*)_Ptr = *(int*)c;
	}

	internal static uint abw(uint _Len)
	{
		return _Len;
	}

	/// <summary>
	/// Counts bytes up to the first zero byte.
	/// </summary>
	internal unsafe static uint abx(sbyte* _First)
	{
		sbyte* ptr = _First;
		if (*_First != 0)
		{
			do
			{
				ptr = (sbyte*)((nint)ptr + 1);
			}
			while (*ptr != 0);
		}
		return (uint)(int)(ptr - _First);
	}

	/// <summary>
	/// Measures the zero-terminated _Ptr the same way as abx, then hands the pointer and its length
	/// to the three-argument abv.
	/// </summary>
	internal unsafe static std.dl* abv(std.dl* c, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr = (sbyte*)((nint)ptr + 1);
			}
			while (*ptr != 0);
		}
		int len = (int)(ptr - _Ptr);
		return abv(c, _Ptr, (uint)len);
	}

	/// <summary>
	/// Zeroes the int at offset 0 and the byte at offset 4.
	/// </summary>
	internal unsafe static PtCaseIString* aby(PtCaseIString* c)
	{
		*(int*)c = 0;
		*(sbyte*)((nint)c + 4) = 0;
		return c;
	}

	internal unsafe static char* abz(char* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static char* bhf(std.go* c)
	{
		char* result = (char*)c;
		if (8u <= (uint)(*(int*)((nint)c + 20)))
		{
			result = (char*)*(int*)c;
		}
		return result;
	}

	internal unsafe static std.go* aca(std.gl* c)
	{
		return (std.go*)c;
	}

	internal unsafe static std.go* acb(std.gn* c)
	{
		return (std.go*)c;
	}

	internal unsafe static char* acc(std.dk* c)
	{
		char* result = (char*)c;
		if (8u <= (uint)(*(int*)((nint)c + 20)))
		{
			result = (char*)*(int*)c;
		}
		return result;
	}

	internal unsafe static void acd(std.go._Bxty* c)
	{
	}

	internal unsafe static void ace(std.go* c)
	{
	}

	internal unsafe static void acf(std.gl* c)
	{
	}

	internal unsafe static void acg(std.gn* c)
	{
	}

	internal unsafe static void ach(std.gn* c)
	{
	}

	internal unsafe static std.go* bhl(std.gl* c)
	{
		return (std.go*)c;
	}

	internal unsafe static std.go* bhm(std.gn* c)
	{
		return (std.go*)c;
	}

	/// <summary>
	/// True when the wide string uses heap storage, which means capacity is 8 or more.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aci(std.go* c)
	{
		return (byte)((8u <= (uint)(*(int*)((nint)c + 20))) ? 1u : 0u) != 0;
	}

	internal unsafe static std.gm* bhg(std.gl* c)
	{
		return (std.gm*)c;
	}

	internal unsafe static std.gm* bhh(std.gn* c)
	{
		return (std.gm*)c;
	}

	internal unsafe static void acj(std.gm* __unnamed000, char** _Ptr)
	{
	}

	internal unsafe static char** ack(char** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Releases _Count 2-byte characters through ade, so the byte count matches aaf's.
	/// </summary>
	internal unsafe static void acl(std.gm* c, char* _Ptr, uint _Count)
	{
		ade((void*)_Ptr, _Count << 1);
	}

	internal unsafe static void acm(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
	}

	/// <summary>
	/// Frees the heap buffer when capacity is 8 or more, using (capacity + 1) × 2 bytes to include
	/// the terminator, and then returns to the empty inline state. Example: capacity 15 frees 32
	/// bytes.
	/// </summary>
	internal unsafe static void acn(std.dk* c)
	{
		uint num = (uint)(*(int*)((nint)c + 20));
		if (8u <= num)
		{
			ade((void*)*(int*)c, num * 2 + 2);
		}
		*(int*)((nint)c + 16) = 0;
		*(int*)((nint)c + 20) = 7;
		*(short*)c = 0;
	}

	internal unsafe static sbyte* acp(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static sbyte* bhi(std.gt* c)
	{
		sbyte* result = (sbyte*)c;
		if (16u <= (uint)(*(int*)((nint)c + 20)))
		{
			result = (sbyte*)*(int*)c;
		}
		return result;
	}

	internal unsafe static std.gt* acq(std.gr* c)
	{
		return (std.gt*)c;
	}

	internal unsafe static std.gt* acr(std.gs* c)
	{
		return (std.gt*)c;
	}

	internal unsafe static sbyte* acs(std.dl* c)
	{
		sbyte* result = (sbyte*)c;
		if (16u <= (uint)(*(int*)((nint)c + 20)))
		{
			result = (sbyte*)*(int*)c;
		}
		return result;
	}

	internal unsafe static void act(std.gt._Bxty* c)
	{
	}

	internal unsafe static void acu(std.gt* c)
	{
	}

	internal unsafe static void acv(std.gr* c)
	{
	}

	internal unsafe static void acw(std.gs* c)
	{
	}

	internal unsafe static void acx(std._Container_base0* c)
	{
	}

	internal unsafe static void acy(std.gs* c)
	{
	}

	internal unsafe static std.gt* bhn(std.gr* c)
	{
		return (std.gt*)c;
	}

	internal unsafe static std.gt* bho(std.gs* c)
	{
		return (std.gt*)c;
	}

	/// <summary>
	/// True when the narrow string uses heap storage, which means capacity is 16 or more.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool acz(std.gt* c)
	{
		return (byte)((16u <= (uint)(*(int*)((nint)c + 20))) ? 1u : 0u) != 0;
	}

	internal unsafe static std.fu* bhj(std.gr* c)
	{
		return (std.fu*)c;
	}

	internal unsafe static std.fu* bhk(std.gs* c)
	{
		return (std.fu*)c;
	}

	internal unsafe static void ada(std.fu* __unnamed000, sbyte** _Ptr)
	{
	}

	internal unsafe static sbyte** adb(sbyte** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Releases memory from new or abl. For 4096 bytes or more it adds back the 35-byte margin and
	/// reads the raw address from just before _Ptr. The gap _Ptr − raw − 4 must lie in 0..31 (28 in
	/// the abl example), otherwise _invalid_parameter_noinfo_noreturn is called. The raw address
	/// and the adjusted size then go to delete.
	/// </summary>
	internal unsafe static void ade(void* _Ptr, uint _Bytes)
	{
		if (_Bytes >= 4096)
		{
			_Bytes += 35u;
			uint num = (uint)(*(int*)((nint)_Ptr - 4));
			if ((nuint)((nint)_Ptr - (int)num - 4) <= 31)
			{
				_Ptr = (void*)num;
			}
			else
			{
				_invalid_parameter_noinfo_noreturn();
			}
		}
		delete(_Ptr, _Bytes);
	}

	internal unsafe static void adf(std.fu* c, sbyte* _Ptr, uint _Count)
	{
		ade((void*)_Ptr, _Count);
	}

	internal unsafe static void adg(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *(sbyte*)_Right;
	}

	/// <summary>
	/// Narrow counterpart of acn: with capacity 16 or more it frees capacity + 1 bytes, then resets
	/// to size 0, capacity 15 and a zero first byte.
	/// </summary>
	internal unsafe static void adh(std.dl* c)
	{
		uint num = (uint)(*(int*)((nint)c + 20));
		if (16u <= num)
		{
			ade((void*)*(int*)c, num + 1);
		}
		*(int*)((nint)c + 16) = 0;
		*(int*)((nint)c + 20) = 15;
		*(sbyte*)c = 0;
	}

	internal unsafe static sbyte* adj(PtString* c)
	{
		return PtString_GetChars(c);
	}

	/// <summary>
	/// Returns the int at offset 8 of the list; adl returns the address at offset 0, where
	/// iteration with adm starts.
	/// </summary>
	internal unsafe static int adk(TPtrList* c)
	{
		return *(int*)((nint)c + 8);
	}

	internal unsafe static void* adl(TPtrList* c)
	{
		return (void*)*(int*)c;
	}

	/// <summary>
	/// Steps through the list: rPosition is moved to the next node, whose address is stored at the
	/// current node's offset 0, and the address of the current node's data at offset 8 is returned.
	/// </summary>
	internal unsafe static void** adm(TPtrList* c, void** rPosition)
	{
		TPtrList.TNode* ptr = (TPtrList.TNode*)*(int*)rPosition;
		*(int*)rPosition = *(int*)ptr;
		return (void**)((nint)ptr + 8);
	}

	internal unsafe static sbyte* adn(PtDate* c)
	{
		return (sbyte*)((nint)c + 3);
	}

	/// <summary>
	/// Zeroes the four ints at offsets 48 through 60.
	/// </summary>
	internal unsafe static void ado(MessageQueue* c)
	{
		*(int*)((nint)c + 48) = 0;
		*(int*)((nint)c + 52) = 0;
		*(int*)((nint)c + 56) = 0;
		*(int*)((nint)c + 60) = 0;
	}

	internal unsafe static TBasisKostKreis* adp(TKostStellen* c)
	{
		return (TBasisKostKreis*)*(int*)((nint)c + 24);
	}

	/// <summary>
	/// Fills a PtString: pointer x at 0, n as 16 bits at 4, and c and l as single bytes at 6 and 7.
	/// </summary>
	internal unsafe static void adq(PtString* d, sbyte* x, ushort n, byte c, byte l)
	{
		*(int*)d = (int)x;
		*(short*)((nint)d + 4) = (short)n;
		*(sbyte*)((nint)d + 6) = (sbyte)c;
		*(sbyte*)((nint)d + 7) = (sbyte)l;
	}

	internal unsafe static TMandant* ads(TProject* c)
	{
		return (TMandant*)*(int*)((nint)c + 28);
	}

	internal unsafe static KostKreis* adt(TBasisKostKreis* c)
	{
		return (KostKreis*)*(int*)((nint)c + 24);
	}

	internal unsafe static TKostProjectImp* adv(TKostKreis* c)
	{
		return (TKostProjectImp*)*(int*)((nint)c + 84);
	}

	/// <summary>
	/// bac(c) runs before the int at offset 96 is read; keep that order.
	/// </summary>
	internal unsafe static int adw(TKostKreis* c)
	{
		bac(c);
		return *(int*)((nint)c + 96);
	}

	internal unsafe static int adx(TKostDetailPlan* c)
	{
		return *(int*)((nint)c + 28);
	}

	internal unsafe static sbyte* ady(PtDate* c)
	{
		return (sbyte*)((nint)c + 2);
	}

	internal unsafe static short* adz(PtDate* c)
	{
		return (short*)c;
	}

	/// <summary>
	/// Calls bbe(value, true) for each of the two words at offsets 44 and 48 that is non-zero; zero
	/// entries are skipped.
	/// </summary>
	internal unsafe static void aea(TKostProjectImp* c)
	{
		uint num = (uint)(*(int*)((nint)c + 44));
		if (num != 0)
		{
			bbe(num, true);
		}
		uint num2 = (uint)(*(int*)((nint)c + 48));
		if (num2 != 0)
		{
			bbe(num2, true);
		}
	}

	internal unsafe static TBasisKostKreis* aeb(TKostTabelle* c)
	{
		return (TBasisKostKreis*)*(int*)((nint)c + 28);
	}

	/// <summary>
	/// Zeroes the two ints and the double at offset 8; aef does the same for BankTransaktion.
	/// </summary>
	internal unsafe static BankZeileAnteil* aee(BankZeileAnteil* c)
	{
		*(int*)c = 0;
		*(int*)((nint)c + 4) = 0;
		*(double*)((nint)c + 8) = 0.0;
		return c;
	}

	internal unsafe static BankTransaktion* aef(BankTransaktion* c)
	{
		*(int*)c = 0;
		*(int*)((nint)c + 4) = 0;
		*(double*)((nint)c + 8) = 0.0;
		return c;
	}
}
