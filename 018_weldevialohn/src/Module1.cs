internal partial class Module1 {
    /// <summary>
    /// Empty body. Destroying a PtDate releases nothing here. The same holds for the other empty
    /// Destroy methods, such as those for PtTime, PtDateTime, TMonatJahr, Zeitraum and
    /// HistorieZeittabelle.
    /// </summary>
    internal static unsafe void DestroyPtDate(PtDate* i) {
    }
    internal static unsafe void DestroyPtTime(PtTime* i) {
    }
    internal static unsafe void DestroyPtDateTime(PtDateTime* i) {
    }
    /// <summary>
    /// Returns a fixed length ceiling whatever string is passed. NarrowStringMaxSize below returns
    /// a value one higher.
    /// </summary>
    internal static unsafe uint WideStringMaxSize(std.WideString* i) {
        return 2147483646u;
    }
    internal static unsafe void DestroyWideStringHolder(std.WideStringHolder* i) {
    }
    internal static unsafe void DestroyNarrowStringHolder(std.NarrowStringHolder* i) {
    }
    internal static unsafe void DestroyWideStringBuffer(std.WideStringVal._Bxty* i) {
    }
    internal static unsafe void DestroyNarrowStringBuffer(std.NarrowStringVal._Bxty* i) {
    }
    internal static unsafe uint NarrowStringMaxSize(std.NarrowString* i) {
        return 2147483647u;
    }
    /// <summary>
    /// Allocates room for _Count two-byte chars. It calls ThrowLengthError before the size
    /// multiplication when _Count is over the limit.
    /// </summary>
    internal static unsafe char* AllocateWideChars(std.WideCharAllocator* i, uint _Count) {
        if (_Count > 2147483647u) {
            ThrowLengthError();
        }
        // The limit check keeps the doubled size inside uint. For example, 2147483647 chars
        // becomes 4294967294 bytes.
        uint n = _Count << 1;
        void* p;
        // Zero bytes gives null without calling any allocator. 4096 bytes or more goes through
        // AllocateAligned, and smaller sizes go straight to @new. AllocateChars, AllocateEntries,
        // AllocateHandles and AllocateGtsDaten use the same split.
        if (n == 0u) {
            p = null;
        } else if (n >= 4096u) {
            p = AllocateAligned(n);
        } else {
            p = @new(n);
        }
        return (char*)p;
    }
    /// <summary>
    /// Elements here are single bytes, so _Count is passed on directly as the byte count.
    /// </summary>
    internal static unsafe sbyte* AllocateChars(std.CharAllocator* i, uint _Count) {
        void* n;
        if (_Count == 0u) {
            n = null;
        } else if (_Count >= 4096u) {
            n = AllocateAligned(_Count);
        } else {
            n = @new(_Count);
        }
        return (sbyte*)n;
    }
    internal static unsafe void* AllocateAligned(uint _Bytes) {
        uint i;
        void* n;
        // If adding 35 wraps past the uint range, the sum is no larger than _Bytes, and
        // ThrowLengthError is called instead of allocating a too-small block.
        uint p = _Bytes + 35u;
        if (p <= _Bytes) {
            ThrowLengthError();
        }
        // The @new result is handled as a 32-bit address. Zero skips the alignment step.
        i = (uint)@new(p);
        if (i != 0u) {
            // Example: raw 0x1004 plus 35 is 0x1027, and clearing the low five bits gives 0x1020.
            // The raw 0x1004 is then written at 0x101C, which still lies inside the block.
            n = (void*)(i + 35u & 4294967264u);
            *(int*)((nint)n - 4) = (int)i;
            return n;
        }
        // Reached only when @new returned zero. The null return follows the call to
        // _invalid_parameter_noinfo_noreturn.
        _invalid_parameter_noinfo_noreturn();
        return null;
    }
    /// <summary>
    /// The helper holds one 32-bit value at offset 0. Only a nonzero value is passed to
    /// ForgetRelease, so a zeroed helper is destroyed without any call.
    /// </summary>
    internal static unsafe void DestroyForgetHelper(ForgetHelper* i) {
        uint n = (uint)(*(int*)i);
        if (n != 0u) {
            ForgetRelease(n);
        }
    }
    /// <summary>
    /// Lazily fills the DbBase slot at offset 28. The loader state sits at offset 32 and a
    /// notification target at offset 68. Once the slot is nonzero, later calls return it without
    /// loading again.
    /// </summary>
    internal static unsafe DbBase* GetDbBase(TBaseObject* i) {
        DbBase** n = (DbBase**)((nint)i + 28);
        // Loading is tried only while the slot is empty. NotifyDbBaseLoaded runs only when
        // LoadDbBase returns 0 and the target at offset 68 is nonzero. Either way the slot's
        // current content is returned, which may still be zero.
        if (*(int*)n == 0 && LoadDbBase((DbBaseOnDemand*)((nint)i + 32), n, 0, 0) == 0) {
            uint p = (uint)(*(int*)((nint)i + 68));
            if (p != 0u) {
                NotifyDbBaseLoaded(p, *(int*)n, i);
            }
        }
        return *n;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasDbBase(TBaseObject* i) {
        int n;
        if (*(int*)((nint)i + 28) == 0 && IsRefNull((PtRef*)((nint)i + 48)) != 0) {
            n = 0;
        } else {
            n = 1;
        }
        return (byte)n != 0;
    }
    internal static unsafe void DestroyMonatJahr(TMonatJahr* i) {
    }
    /// <summary>
    /// Returns the 32-bit field at DbBase offset 108, or 0 when HasDbBase is false. GetDbBase, and
    /// with it any lazy load, is reached only after that check. GetPersonalField112 (16-bit), 104
    /// and 116 work the same way.
    /// </summary>
    internal static unsafe uint GetPersonalField108(Personal* i) {
        int n;
        if (HasDbBase((TBaseObject*)i)) {
            n = *(int*)((nint)GetDbBase((TBaseObject*)i) + 108);
        } else {
            n = 0;
        }
        return (uint)n;
    }
    internal static unsafe ushort GetPersonalField112(Personal* i) {
        int n;
        if (HasDbBase((TBaseObject*)i)) {
            n = *(ushort*)((nint)GetDbBase((TBaseObject*)i) + 112);
        } else {
            n = 0;
        }
        return (ushort)n;
    }
    /// <summary>
    /// Casts the pair to PtString and destroys the PtString at its start.
    /// </summary>
    internal static unsafe void DestroyPtStringPair(std.PtStringPair* i) {
        DestroyPtString((PtString*)i);
    }
    internal static unsafe void DestroyEntryVector(std.EntryVector* i) {
        TidyEntryVector(i);
    }
    /// <summary>
    /// Vector layout is three 32-bit pointers: first at 0, last at 4, end at 8. Each is read from
    /// _Right, then zeroed there before being stored into i. This leaves _Right an empty vector
    /// that owns nothing.
    /// </summary>
    internal static unsafe std.EntryVector* MoveEntryVector(std.EntryVector* i, std.EntryVector* _Right) {
        std.Entry* n, p;
        std.Entry* r = *(std.Entry**)((nint)_Right + 8);
        *(int*)((nint)_Right + 8) = 0;
        p = *(std.Entry**)((nint)_Right + 4);
        *(int*)((nint)_Right + 4) = 0;
        n = *(std.Entry**)_Right;
        *(int*)_Right = 0;
        *(std.Entry**)i = n;
        *(std.Entry**)((nint)i + 4) = p;
        *(std.Entry**)((nint)i + 8) = r;
        return i;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.EntryVector* CopyEntryVector(std.EntryVector* i, std.EntryVector* _Right) {
        *(int*)i = 0;
        *(int*)((nint)i + 4) = 0;
        *(int*)((nint)i + 8) = 0;
        std.EntryVector* n = (std.EntryVector*)((nint)_Right + 4);
        // i is zeroed first so it is a valid empty vector before the range is built. The element
        // count is the byte span divided by the 20-byte Entry size, e.g. a span of 60 gives 3.
        ConstructEntryVectorRange(i, (uint)((*(int*)n - *(int*)_Right) / 20), (std.Entry**)_Right, (std.Entry**)n);
        return i;
    }
    /// <summary>
    /// Empties the vector by setting last back to first. No per-element work is done and capacity
    /// is kept. ClearPersonalVersionVector, ClearObjectPointerVector and ClearIntVector do the
    /// same.
    /// </summary>
    internal static unsafe void ClearPointerVector(std.PointerVector* i) {
        uint n = (uint)(*(int*)i);
        if ((int)n != *(int*)((nint)i + 4)) {
            *(int*)((nint)i + 4) = (int)n;
        }
    }
    internal static unsafe void DestroyPointerVector(std.PointerVector* i) {
        TidyPointerVector(i);
    }
    internal static unsafe void DestroyPointerVectorHolder(std.PointerVectorHolder* i) {
        TidyPointerVectorHolder(i);
    }
    /// <summary>
    /// The slot holds a 32-bit GCHandle value. It is turned back into a GCHandle to read the
    /// managed object it roots.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe nint GetHandleTarget(GcRoot* i) {
        nint n = new System.IntPtr(*(int*)i);
        System.Runtime.InteropServices.GCHandle p = (System.Runtime.InteropServices.GCHandle)n;
        return (nint)p.Target;
    }
    /// <summary>
    /// Frees the GCHandle and zeroes the slot, so the slot no longer holds a live handle value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeHandle(GcRoot* i) {
        nint n = new System.IntPtr(*(int*)i);
        System.Runtime.InteropServices.GCHandle p = (System.Runtime.InteropServices.GCHandle)n;
        p.Free();
        *(int*)i = 0;
    }
    /// <summary>
    /// Gives i a new, independent GCHandle to the same target as r. Each slot owns its own handle,
    /// so each one is freed separately by FreeHandle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcRoot* CopyHandle(GcRoot* i, GcRoot* r) {
        nint n = new System.IntPtr(*(int*)r);
        System.IntPtr p;
        System.Runtime.InteropServices.GCHandle s = (System.Runtime.InteropServices.GCHandle)n;
        p = (nint)System.Runtime.InteropServices.GCHandle.Alloc(s.Target);
        *(int*)i = (int)p.ToPointer();
        return i;
    }
    /// <summary>
    /// Frees each 4-byte handle slot from first up to last, then sets last back to first. Capacity
    /// is kept, and an already empty vector is left untouched.
    /// </summary>
    internal static unsafe void ClearHandleVector(std.HandleVector* i) {
        GcRoot* n;
        int p;
        uint r;
        uint s = (uint)(*(int*)i);
        r = (uint)(*(int*)((nint)i + 4));
        if (s != r) {
            p = (int)r;
            n = (GcRoot*)s;
            // The walk stops when the slot pointer reaches the old last address. Every slot in
            // [first, last) is visited once.
            if (!((nint)n == p)) {
                do {
                    FreeHandle(n);
                    n = (GcRoot*)((nint)n + 4);
                } while ((nint)n != (nint)(nuint)(uint)p);
            }
            *(int*)((nint)i + 4) = *(int*)i;
        }
    }
    /// <summary>
    /// If last differs from end there is spare capacity, so the entry is built in place. Otherwise
    /// the reallocating path gets the insert position, which is the old last.
    /// </summary>
    internal static unsafe std.Entry* EmplaceBackEntry(std.EntryVector* i, std.Entry* n) {
        uint p = (uint)(*(int*)((nint)i + 4));
        if ((int)p != *(int*)((nint)i + 8)) {
            return AppendEntryInPlace(i, n);
        }
        int r = (int)p;
        return ReallocateAppendEntry(i, r, n);
    }
    internal static unsafe GcRoot* EmplaceBackHandle(std.HandleVector* i, GcRoot* n) {
        uint p = (uint)(*(int*)((nint)i + 4));
        if ((int)p != *(int*)((nint)i + 8)) {
            return AppendHandleInPlace(i, n);
        }
        int r = (int)p;
        return ReallocateAppendHandle(i, r, n);
    }
    /// <summary>
    /// The guard holds a vector pointer at offset 0. A zero pointer means there is nothing to tidy.
    /// </summary>
    internal static unsafe void DestroyEntryVectorGuard(std.EntryVectorGuard* i) {
        uint n = (uint)(*(int*)i);
        if (n != 0u) {
            TidyEntryVector((std.EntryVector*)n);
        }
    }
    /// <summary>
    /// Allocates _Newcapacity entries. first and last both point at the new block, so the vector is
    /// empty, and end is the block start plus capacity times 20 bytes.
    /// </summary>
    internal static unsafe void BuyEntryVector(std.EntryVector* i, uint _Newcapacity) {
        std.Entry* n = AllocateEntries((std.EntryAllocator*)i, _Newcapacity);
        *(std.Entry**)i = n;
        *(std.Entry**)((nint)i + 4) = n;
        *(int*)((nint)i + 8) = (int)((int)_Newcapacity * 20 + (nint)n);
    }
    /// <summary>
    /// 214748364 entries of 20 bytes is 4294967280 bytes, which still fits in 32 bits.
    /// </summary>
    internal static unsafe uint EntryVectorMaxSize(std.EntryVector* i) {
        return 214748364u;
    }
    /// <summary>
    /// Copy-constructs the handle at the current last slot, advances last by 4 bytes and returns
    /// the slot that was filled.
    /// </summary>
    internal static unsafe GcRoot* AppendHandleInPlace(std.HandleVector* i, GcRoot* n) {
        CopyHandle(*(GcRoot**)((nint)i + 4), n);
        int p = *(int*)((nint)i + 4);
        int r = p;
        *(int*)((nint)i + 4) = p + 4;
        return (GcRoot*)r;
    }
    /// <summary>
    /// Capacity is the byte span from first to end divided by 20. Growth adds half the current
    /// capacity, unless _Newsize is larger. Example: capacity 10 gives 15, but a _Newsize of 20
    /// gives 20.
    /// </summary>
    internal static unsafe uint CalculateEntryGrowth(std.EntryVector* i, uint _Newsize) {
        uint n = (uint)((*(int*)((nint)i + 8) - *(int*)i) / 20);
        uint p, r;
        uint s = EntryVectorMaxSize(i);
        r = n >> 1;
        // Checking n against max minus n/2 avoids overflowing n + n/2. Once growth would pass the
        // maximum, the maximum itself is returned.
        if (n > s - r) {
            return s;
        }
        p = r + n;
        uint t;
        if (p >= _Newsize) {
            t = p;
        } else {
            t = _Newsize;
        }
        return t;
    }
    /// <summary>
    /// The count limit matches EntryVectorMaxSize, so _Count * 20 cannot wrap.
    /// </summary>
    internal static unsafe std.Entry* AllocateEntries(std.EntryAllocator* i, uint _Count) {
        if (_Count > 214748364u) {
            ThrowLengthError();
        }
        uint n = _Count * 20u;
        void* p;
        if (n == 0u) {
            p = null;
        } else if (n >= 4096u) {
            p = AllocateAligned(n);
        } else {
            p = @new(n);
        }
        return (std.Entry*)p;
    }
    /// <summary>
    /// Same growth rule as CalculateEntryGrowth. Capacity here is the byte span shifted right by 2,
    /// since handles are 4 bytes each.
    /// </summary>
    internal static unsafe uint CalculateHandleGrowth(std.HandleVector* i, uint _Newsize) {
        uint n = (uint)(*(int*)((nint)i + 8) - *(int*)i >> 2);
        uint p, r;
        uint s = HandleVectorMaxSize(i);
        r = n >> 1;
        if (n > s - r) {
            return s;
        }
        p = r + n;
        uint t;
        if (p >= _Newsize) {
            t = p;
        } else {
            t = _Newsize;
        }
        return t;
    }
    /// <summary>
    /// 1073741823 handles of 4 bytes is 4294967292 bytes.
    /// </summary>
    internal static unsafe uint HandleVectorMaxSize(std.HandleVector* i) {
        return 1073741823u;
    }
    /// <summary>
    /// A backout records the first (offset 0) and last (offset 4) of handles built so far.
    /// Destroying it frees each handle in that range. An empty range frees none.
    /// </summary>
    internal static unsafe void DestroyHandleBackout(std.HandleBackout* i) {
        GcRoot* n;
        GcRoot* p = *(GcRoot**)((nint)i + 4);
        n = *(GcRoot**)i;
        if ((nint)n != (nint)p) {
            do {
                FreeHandle(n);
                n = (GcRoot*)((nint)n + 4);
            } while ((nint)n != (nint)p);
        }
    }
    /// <summary>
    /// The count limit matches HandleVectorMaxSize. The size is _Count times 4, done with a shift.
    /// </summary>
    internal static unsafe GcRoot* AllocateHandles(std.HandleAllocator* i, uint _Count) {
        if (_Count > 1073741823u) {
            ThrowLengthError();
        }
        uint n = _Count << 2;
        void* p;
        if (n == 0u) {
            p = null;
        } else if (n >= 4096u) {
            p = AllocateAligned(n);
        } else {
            p = @new(n);
        }
        return (GcRoot*)p;
    }
    /// <summary>
    /// Builds one handle copy at the backout's last position and advances last by 4, so the handle
    /// is freed if the backout is destroyed. EmplaceHandleBackoutCopy below has the same body.
    /// </summary>
    internal static unsafe void EmplaceHandleBackout(std.HandleBackout* i, GcRoot* n) {
        CopyHandle(*(GcRoot**)((nint)i + 4), n);
        *(int*)((nint)i + 4) = *(int*)((nint)i + 4) + 4;
    }
    internal static unsafe void EmplaceHandleBackoutCopy(std.HandleBackout* i, GcRoot* n) {
        CopyHandle(*(GcRoot**)((nint)i + 4), n);
        *(int*)((nint)i + 4) = *(int*)((nint)i + 4) + 4;
    }
    /// <summary>
    /// Returns 1 when the two doubles differ by less than 0.001, otherwise 0. Example: 1.0005 and
    /// 1.0 give 1, while 1.002 and 1.0 give 0.
    /// </summary>
    internal static int GLEICH(double left, double right) {
        double i = left - right;
        if (i < 0d) {
            i = System.Math.Abs(i);
        }
        if (i < 0.001) {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Counts 16-bit units before the first zero unit. Example: "AB" followed by a zero unit gives
    /// 2, and an immediately zero first unit gives 0.
    /// </summary>
    internal static unsafe uint WideStringLength(char* _First) {
        char* i = _First;
        if (*(short*)_First != 0) {
            do {
                i = (char*)((nint)i + 2);
            } while (*(short*)i != 0);
        }
        return (uint)(int)((nint)i - (nint)_First >> 1);
    }
    internal static unsafe sbyte* GetPtStringChars(PtString* i) {
        return PtStringCStr(i);
    }
    /// <summary>
    /// Makes an empty narrow string: size 0 at offset 16, capacity 15 at offset 20, and a zero
    /// terminator in the first byte of the inline buffer.
    /// </summary>
    internal static unsafe void InitNarrowString(std.NarrowString* i) {
        *(int*)((nint)i + 16) = 0;
        *(int*)((nint)i + 20) = 15;
        *(sbyte*)i = 0;
    }
    /// <summary>
    /// Placement delete with an empty body.
    /// </summary>
    internal static unsafe void delete(void* ptr, void* place, PlacementSecond.__clr_placement_new_t tag) {
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsDateInMonatJahr(PtDate* dt, TMonatJahr* mj) {
        // Forwards with the arguments swapped, because MonatJahrContains takes the month-year
        // first and the date second.
        return MonatJahrContains(mj, dt);
    }
    internal static unsafe uint GetPersonalField104(Personal* i) {
        int n;
        if (HasDbBase((TBaseObject*)i)) {
            n = *(int*)((nint)GetDbBase((TBaseObject*)i) + 104);
        } else {
            n = 0;
        }
        return (uint)n;
    }
    internal static unsafe uint GetPersonalField116(Personal* i) {
        int n;
        if (HasDbBase((TBaseObject*)i)) {
            n = *(int*)((nint)GetDbBase((TBaseObject*)i) + 116);
        } else {
            n = 0;
        }
        return (uint)n;
    }
    /// <summary>
    /// Maps integer codes 0 to 17 to EnumKonfessionen values. Any code without its own assignment
    /// keeps the initial Keine.
    /// </summary>
    internal static LohnKirchensteuer.EnumKonfessionen MapKonfession(int iKonf) {
        LohnKirchensteuer.EnumKonfessionen i = LohnKirchensteuer.EnumKonfessionen.Keine;
        switch (iKonf) {
        case 0:
            i = LohnKirchensteuer.EnumKonfessionen.Keine;
            break;
        case 1:
            i = LohnKirchensteuer.EnumKonfessionen.Ak;
            break;
        case 2:
            i = LohnKirchensteuer.EnumKonfessionen.Ev;
            break;
        // Codes 3 and 11 have no assignment, so like codes outside 0 to 17 they return Keine.
        case 3:
            break;
        case 4:
            i = LohnKirchensteuer.EnumKonfessionen.Fb;
            break;
        case 5:
            i = LohnKirchensteuer.EnumKonfessionen.Fg;
            break;
        case 6:
            i = LohnKirchensteuer.EnumKonfessionen.Fm;
            break;
        case 7:
            i = LohnKirchensteuer.EnumKonfessionen.Fr;
            break;
        case 8:
            i = LohnKirchensteuer.EnumKonfessionen.Fs;
            break;
        case 9:
            i = LohnKirchensteuer.EnumKonfessionen.Ib;
            break;
        case 10:
            i = LohnKirchensteuer.EnumKonfessionen.Il;
            break;
        case 11:
            break;
        case 12:
            i = LohnKirchensteuer.EnumKonfessionen.Iw;
            break;
        case 13:
            i = LohnKirchensteuer.EnumKonfessionen.Jd;
            break;
        case 14:
            i = LohnKirchensteuer.EnumKonfessionen.Jh;
            break;
        case 15:
            i = LohnKirchensteuer.EnumKonfessionen.Lt;
            break;
        case 16:
            i = LohnKirchensteuer.EnumKonfessionen.Rf;
            break;
        case 17:
            i = LohnKirchensteuer.EnumKonfessionen.Rk;
            break;
        }
        return i;
    }
    /// <summary>
    /// True only when a DbBase exists and bit 0 of its byte at offset 1219 is set.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFlag1219Set(PersonalStammdaten* i) {
        int n;
        if (HasDbBase((TBaseObject*)i) && (byte)(*(byte*)((nint)GetDbBase((TBaseObject*)i) + 1219) & 1) != 0) {
            n = 1;
        } else {
            n = 0;
        }
        return (byte)n != 0;
    }
    /// <summary>
    /// True only when a DbBase exists and its byte at offset 1083 is nonzero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFlag1083Set(PersonalStammdaten* i) {
        int n;
        if (HasDbBase((TBaseObject*)i) && *(byte*)((nint)GetDbBase((TBaseObject*)i) + 1083) != 0) {
            n = 1;
        } else {
            n = 0;
        }
        return (byte)n != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTypCode20Or80Or82(PersonalStammdaten* i) {
        if (HasDbBase((TBaseObject*)i)) {
            // The byte at offset 1218 is read through GetDbBase up to three times. Only the first
            // call can trigger the lazy load.
            if (*(byte*)((nint)GetDbBase((TBaseObject*)i) + 1218) == 20 || *(byte*)((nint)GetDbBase((TBaseObject*)i) + 1218) == 80 || *(byte*)((nint)GetDbBase((TBaseObject*)i) + 1218) == 82) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// True only when a DbBase exists and its byte at offset 1218 equals 114.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTypCode114(PersonalStammdaten* i) {
        int n;
        if (HasDbBase((TBaseObject*)i) && *(byte*)((nint)GetDbBase((TBaseObject*)i) + 1218) == 114) {
            n = 1;
        } else {
            n = 0;
        }
        return (byte)n != 0;
    }
    /// <summary>
    /// Returns the byte at DbBase offset 1209 as 0 to 255, or 0 when there is no DbBase.
    /// </summary>
    internal static unsafe int GetPvIntern(PersonalStammdaten* i) {
        int n;
        if (HasDbBase((TBaseObject*)i)) {
            n = *(byte*)((nint)GetDbBase((TBaseObject*)i) + 1209);
        } else {
            n = 0;
        }
        return n;
    }
    /// <summary>
    /// The primary RV value is mapped through RVIntern2Extern. The VW value is mapped only when
    /// bAuchVW is set, and otherwise counts as 0.
    /// </summary>
    internal static unsafe int GetRvExtern(PersonalStammdaten* i, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bAuchVW) {
        int n, p;
        p = RVIntern2Extern(GetRvIntern(i));
        if (bAuchVW) {
            n = RVIntern2Extern(GetRvInternVw(i));
        } else {
            n = 0;
        }
        int s;
        // A nonzero primary value wins. Otherwise the VW value is used, e.g. primary 0 with a VW
        // value of 3 returns 3.
        if (p == 0) {
            s = n;
        } else {
            s = p;
        }
        return s;
    }
    /// <summary>
    /// Maps the internal PV value, then may replace a result of 1 with 0 based on two flags.
    /// </summary>
    internal static unsafe int GetPvExtern(PersonalStammdaten* i) {
        int n;
        int p = PVIntern2Extern(GetPvIntern(i));
        byte r;
        byte s = (byte)(HasPvOverride(i) ? 1 : 0);
        r = (byte)(HasPvExemption(i) ? 1 : 0);
        // The result becomes 0 only when the mapped value is 1, HasPvExemption is true and
        // HasPvOverride is false. Any other mapped value passes through unchanged.
        if (1 == p && r != 0 && s == 0) {
            n = 0;
        } else {
            n = p;
        }
        return n;
    }
    /// <summary>
    /// Returns 1 when a DbBase exists and bit 1 (value 2) of its byte at offset 1081 is set,
    /// otherwise 0.
    /// </summary>
    internal static unsafe int GetFlag1081(PersonalStammdaten* i) {
        int n;
        if (HasDbBase((TBaseObject*)i) && (byte)(*(byte*)((nint)GetDbBase((TBaseObject*)i) + 1081) & 2) != 0) {
            n = 1;
        } else {
            n = 0;
        }
        return n;
    }
    internal static unsafe void DestroyZeitraum(Zeitraum* i) {
    }
    /// <summary>
    /// Passes ModuleCleanup to _atexit_m so it runs at exit. ModuleCleanup has an empty body.
    /// </summary>
    internal static unsafe void RegisterModuleCleanup() {
        _atexit_m((delegate*<void>)(&ModuleCleanup));
    }
    internal static void ModuleCleanup() {
    }
    internal static unsafe void DestroyVersionMapBase(std.VersionMapBase* i) {
    }
    internal static unsafe void DestroyVersionSet(std.VersionSet* i) {
        TidyVersionSet(i);
    }
    internal static unsafe void DestroyVersionList(std.VersionList* i) {
        TidyVersionList(i);
    }
    internal static unsafe void ClearPersonalVersionVector(std.PersonalVersionVector* i) {
        uint n = (uint)(*(int*)i);
        if ((int)n != *(int*)((nint)i + 4)) {
            *(int*)((nint)i + 4) = (int)n;
        }
    }
    internal static unsafe void DestroyPersonalVersionVector(std.PersonalVersionVector* i) {
        TidyPersonalVersionVector(i);
    }
    internal static unsafe void ClearObjectPointerVector(std.ObjectPointerVector* i) {
        uint n = (uint)(*(int*)i);
        if ((int)n != *(int*)((nint)i + 4)) {
            *(int*)((nint)i + 4) = (int)n;
        }
    }
    internal static unsafe void DestroyObjectPointerVector(std.ObjectPointerVector* i) {
        TidyObjectPointerVector(i);
    }
    internal static unsafe void DestroyVersionMap(std.VersionMap* i) {
        TidyVersionMap(i);
    }
    internal static unsafe void DestroyGtsVector(std.GtsVector* i) {
        TidyGtsVector(i);
    }
    /// <summary>
    /// Zeroes the first 32-bit word of the PtChar.
    /// </summary>
    internal static unsafe void ClearPtChar(PtChar* i) {
        *(int*)i = 0;
    }
    internal static unsafe void DestroyHistorieZeittabelle(HistorieZeittabelle* i) {
    }
    internal static unsafe void DestroyMap(std.Map* i) {
        DestroyTree((std.Tree*)i);
    }
    internal static unsafe void DestroyRecordList(std.RecordList* i) {
        TidyRecordList(i);
    }
    internal static unsafe void DestroyRecordVector(std.RecordVector* i) {
        TidyRecordVector(i);
    }
    /// <summary>
    /// Erases the tree through EraseTreeHead, passing the same pointer as both tree value and node
    /// allocator. DestroyMap forwards here.
    /// </summary>
    internal static unsafe void DestroyTree(std.Tree* i) {
        EraseTreeHead((std.TreeVal*)i, (std.TreeNodeAllocator*)i);
    }
    internal static unsafe void DestroyValueList(std.ValueList* i) {
        TidyValueList(i);
    }
    internal static unsafe void DestroyKeyVector(std.KeyVector* i) {
        TidyKeyVector(i);
    }
    internal static unsafe void DestroyKeyList(std.KeyList* i) {
        TidyKeyList(i);
    }
    internal static unsafe void DestroyValueVector(std.ValueVector* i) {
        TidyValueVector(i);
    }
    internal static unsafe void DestroyItemList(std.ItemList* i) {
        TidyItemList(i);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.GtsVector* CopyGtsVector(std.GtsVector* i, std.GtsVector* _Right) {
        *(int*)i = 0;
        *(int*)((nint)i + 4) = 0;
        *(int*)((nint)i + 8) = 0;
        std.GtsVector* n = (std.GtsVector*)((nint)_Right + 4);
        // The element count is the byte span shifted right by 5, i.e. divided by the 32-byte
        // GTSDaten size.
        ConstructGtsVectorRange(i, (uint)(*(int*)n - *(int*)_Right >> 5), (TBGItem.GTSDaten**)_Right, (TBGItem.GTSDaten**)n);
        return i;
    }
    /// <summary>
    /// Stores only the node pointer. _Plist is not kept.
    /// </summary>
    internal static unsafe std.TreeIterator* MakeTreeIterator(std.TreeIterator* i, std.TreeNode* _Pnode, std.TreeVal* _Plist) {
        *(std.TreeNode**)i = _Pnode;
        return i;
    }
    /// <summary>
    /// Tidies the GtsVector at offset 0 only when that pointer is nonzero.
    /// </summary>
    internal static unsafe void DestroyGtsVectorGuard(std.GtsVectorGuard* i) {
        uint n = (uint)(*(int*)i);
        if (n != 0u) {
            TidyGtsVector((std.GtsVector*)n);
        }
    }
    /// <summary>
    /// Allocates the block, sets first and last to its start, and sets end to start plus capacity
    /// times 32 bytes.
    /// </summary>
    internal static unsafe void BuyGtsVector(std.GtsVector* i, uint _Newcapacity) {
        TBGItem.GTSDaten* n = AllocateGtsDaten((std.GtsAllocator*)i, _Newcapacity);
        *(TBGItem.GTSDaten**)i = n;
        *(TBGItem.GTSDaten**)((nint)i + 4) = n;
        *(int*)((nint)i + 8) = (int)((int)_Newcapacity * 32 + (nint)n);
    }
    /// <summary>
    /// 134217727 items of 32 bytes is 4294967264 bytes, within 32 bits.
    /// </summary>
    internal static unsafe uint GtsVectorMaxSize(std.GtsVector* i) {
        return 134217727u;
    }
    /// <summary>
    /// Searches [_First, _Last) for the 4-byte value _Val points to, using the standard library's
    /// trivial find.
    /// </summary>
    internal static unsafe uint* FindUInt(uint* _First, uint* _Last, int* _Val) {
        uint i = (uint)(*_Val);
        int n = (int)i;
        return (uint*)__std_find_trivial_4((void*)_First, (void*)_Last, (uint)n);
    }
    /// <summary>
    /// Node layout: left at 0, right at 8, and a flag byte at 13 that is nonzero on sentinel nodes.
    /// Each node's right subtree is erased by recursion and the left chain by the loop, so
    /// recursion depth follows right links only.
    /// </summary>
    internal static unsafe void EraseTreeNodes(std.TreeVal* i, std.TreeNodeAllocator* _Al, std.TreeNode* _Rootnode) {
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                EraseTreeNodes(i, _Al, *(std.TreeNode**)((nint)_Rootnode + 8));
                std.TreeNode* n = _Rootnode;
                _Rootnode = *(std.TreeNode**)_Rootnode;
                // The left pointer is saved into _Rootnode before the 24-byte node is deleted, so
                // the loop never reads freed memory.
                delete((void*)n, 24u);
            } while (*(sbyte*)((nint)_Rootnode + 13) == 0);
        }
    }
    /// <summary>
    /// Destroys each 32-byte GTSDaten in [first, last) from offsets 0 and 4. An empty range
    /// destroys none.
    /// </summary>
    internal static unsafe void DestroyGtsBackout(std.GtsBackout* i) {
        TBGItem.GTSDaten* n;
        TBGItem.GTSDaten* p = *(TBGItem.GTSDaten**)((nint)i + 4);
        n = *(TBGItem.GTSDaten**)i;
        if ((nint)n != (nint)p) {
            do {
                DestroyGtsDaten(n, 0u);
                n = (TBGItem.GTSDaten*)((nint)n + 32);
            } while ((nint)n != (nint)p);
        }
    }
    /// <summary>
    /// The count limit matches GtsVectorMaxSize, so _Count * 32 cannot wrap.
    /// </summary>
    internal static unsafe TBGItem.GTSDaten* AllocateGtsDaten(std.GtsAllocator* i, uint _Count) {
        if (_Count > 134217727u) {
            ThrowLengthError();
        }
        uint n = _Count * 32u;
        void* p;
        if (n == 0u) {
            p = null;
        } else if (n >= 4096u) {
            p = AllocateAligned(n);
        } else {
            p = @new(n);
        }
        return (TBGItem.GTSDaten*)p;
    }
    /// <summary>
    /// Constructs one GTSDaten at the backout's last position, then advances last by 32 bytes so
    /// that item is covered.
    /// </summary>
    internal static unsafe void EmplaceGtsBackout(std.GtsBackout* i, TBGItem.GTSDaten* n) {
        ConstructGtsDaten(*(TBGItem.GTSDaten**)((nint)i + 4), n);
        *(int*)((nint)i + 4) = *(int*)((nint)i + 4) + 32;
    }
    internal static unsafe void delete(void* ptr, void* place, PlacementFirst.__clr_placement_new_t tag) {
    }
    /// <summary>
    /// The stream base lives at offset 104. Its stream-specific part is torn down before the
    /// IosBase part. StringStream uses offset 112, and OutputStringStream uses 104.
    /// </summary>
    internal static unsafe void DestroyInputStringStream(std.InputStringStream* i) {
        std.InputStringStream* n = (std.InputStringStream*)((nint)i + 104);
        DestroyInputStringStreamBase(n);
        DestroyIosBase((std.IosBase*)n);
    }
    internal static unsafe void DestroyStringStream(std.StringStream* i) {
        std.StringStream* n = (std.StringStream*)((nint)i + 112);
        DestroyStringStreamBase(n);
        DestroyIosBase((std.IosBase*)n);
    }
    internal static unsafe void DestroyOutputStringStream(std.OutputStringStream* i) {
        std.OutputStringStream* n = (std.OutputStringStream*)((nint)i + 104);
        DestroyOutputStringStreamBase(n);
        DestroyIosBase((std.IosBase*)n);
    }
    /// <summary>
    /// Puts _Meta back into the get area, or steps back for -1. It returns -1 when there is no get
    /// pointer or no room before it.
    /// </summary>
    internal static unsafe int StringBufferPbackfail(std.StringBuffer* i, int _Meta) {
        sbyte* n = Gptr((std.StreamBuffer*)i);
        if (n != null && (nuint)(nint)n > (nuint)(nint)Eback((std.StreamBuffer*)i)) {
            // Stepping back is allowed when _Meta is -1, when it matches the previous byte, or
            // when bit 2 of the state at offset 60 is clear. Example: 'x' after 'y' with bit 2 set
            // fails with -1.
            if ((byte)(-1 == _Meta ? 1 : 0) != 0 || (byte)((sbyte)_Meta == *(sbyte*)((nint)n - 1) ? 1 : 0) != 0 || (*(int*)((nint)i + 60) & 2) == 0) {
                Gbump((std.StreamBuffer*)i, -1);
                if ((byte)(-1 == _Meta ? 1 : 0) == 0) {
                    *Gptr((std.StreamBuffer*)i) = (sbyte)_Meta;
                }
                int p;
                // Success returns 0 for a -1 argument and _Meta itself otherwise, so the -1
                // failure value is never returned on success.
                if (_Meta == -1) {
                    p = 0;
                } else {
                    p = _Meta;
                }
                return p;
            }
        }
        return -1;
    }
    /// <summary>
    /// With an always-noconv codecvt, the converter slot at offset 56 is zeroed. Otherwise the
    /// converter is stored and the stream buffer is reinitialized.
    /// </summary>
    internal static unsafe void FileBufferInitCvt(std.FileBuffer* i, std.locale* _Loc) {
        std.CharCodeCvt* n = UseCodeCvt(_Loc);
        if (AlwaysNoconv((std.codecvt_base*)n)) {
            *(int*)((nint)i + 56) = 0;
        } else {
            *(std.CharCodeCvt**)((nint)i + 56) = n;
            InitStreamBuffer((std.StreamBuffer*)i);
        }
    }
    /// <summary>
    /// Calls setvbuf on the file at offset 76 with mode 4 when both _Buffer and _Count are empty,
    /// and mode 0 otherwise. On success the buffer is reinitialized as open and returned.
    /// </summary>
    internal static unsafe std.StreamBuffer* FileBufferSetbuf(std.FileBuffer* i, sbyte* _Buffer, long _Count) {
        uint n;
        int p;
        if (_Buffer == null && _Count == 0L) {
            p = 4;
        } else {
            p = 0;
        }
        n = (uint)(*(int*)((nint)i + 76));
        // A zero file handle or a nonzero setvbuf result returns null and leaves the buffer as it
        // was.
        if (n != 0u && setvbuf(n, _Buffer, p, (uint)_Count) == 0) {
            InitFileBuffer(i, *(int*)((nint)i + 76), std.FileBuffer._Initfl._Openfl);
            return (std.StreamBuffer*)i;
        }
        return null;
    }
    /// <summary>
    /// Tries three ways to push _Meta back, in order: step back in the buffer, ungetc on the file,
    /// then a one-byte putback slot.
    /// </summary>
    internal static unsafe int FileBufferPbackfail(std.FileBuffer* i, int _Meta) {
        if (Gptr((std.StreamBuffer*)i) != null && (nuint)(nint)Eback((std.StreamBuffer*)i) < (nuint)(nint)Gptr((std.StreamBuffer*)i)) {
            // The buffer step applies for -1 or when the previous byte, read as unsigned, equals
            // _Meta. It then returns 0 or _Meta.
            if ((byte)(-1 == _Meta ? 1 : 0) != 0 || (byte)((byte)(*(sbyte*)((nint)Gptr((std.StreamBuffer*)i) - 1)) == _Meta ? 1 : 0) != 0) {
                Gndec((std.StreamBuffer*)i);
                int s;
                if (_Meta == -1) {
                    s = 0;
                } else {
                    s = _Meta;
                }
                return s;
            }
        }
        std.FileBuffer* n;
        uint p = (uint)(*(int*)((nint)i + 76));
        // The file paths need an open file and a real character. A -1 argument that could not step
        // back fails.
        if (p != 0u && (byte)(-1 == _Meta ? 1 : 0) == 0) {
            if (*(int*)((nint)i + 56) == 0) {
                int r = (int)p;
                int t;
                // ungetc is tried only when no converter is stored at offset 56, and its success
                // returns _Meta directly.
                if (ungetc((byte)_Meta, r) == -1) {
                    t = 0;
                } else {
                    t = 1;
                }
                if ((byte)t != 0) {
                    return _Meta;
                }
            }
            n = (std.FileBuffer*)((nint)i + 60);
            // The byte at offset 60 is the putback slot. If the get pointer already sits on it, a
            // second putback is refused with -1.
            if ((nint)Gptr((std.StreamBuffer*)i) != (nint)n) {
                *(sbyte*)n = (sbyte)_Meta;
                FileBufferSetBack(i);
                return _Meta;
            }
            return -1;
        }
        return -1;
    }
    /// <summary>
    /// Unlocks the FILE at offset 76 only when it is nonzero. FileBufferLock below pairs with it
    /// the same way.
    /// </summary>
    internal static unsafe void FileBufferUnlock(std.FileBuffer* i) {
        uint n = (uint)(*(int*)((nint)i + 76));
        if (n != 0u) {
            _unlock_file(n);
        }
    }
    internal static unsafe void FileBufferLock(std.FileBuffer* i) {
        uint n = (uint)(*(int*)((nint)i + 76));
        if (n != 0u) {
            _lock_file(n);
        }
    }
    internal static unsafe void DestroyNodeListHolder(std.NodeListHolder* i) {
        TidyNodeListHolder(i);
    }
    internal static unsafe void DestroyNodeList(std.NodeList* i) {
        TidyNodeList(i);
    }
    internal static unsafe void ClearIntVector(std.IntVector* i) {
        uint n = (uint)(*(int*)i);
        if ((int)n != *(int*)((nint)i + 4)) {
            *(int*)((nint)i + 4) = (int)n;
        }
    }
    internal static unsafe void DestroyIntVector(std.IntVector* i) {
        TidyIntVector(i);
    }
    internal static unsafe void DestroyStringVector(std.StringVector* i) {
        TidyStringVector(i);
    }
    /// <summary>
    /// Measures the zero-terminated _Ptr byte by byte, then assigns exactly that many chars. An
    /// empty _Ptr assigns length 0.
    /// </summary>
    internal static unsafe std.NarrowString* AssignCString(std.NarrowString* i, sbyte* _Ptr) {
        sbyte* n = _Ptr;
        if (*_Ptr != 0) {
            do {
                n = (sbyte*)((nint)n + 1);
            } while (*n != 0);
        }
        int p = (int)((nint)n - (nint)_Ptr);
        return AssignChars(i, _Ptr, (uint)p);
    }
    /// <summary>
    /// Switches the get area to the one-byte slot at offsets 60 to 61. The previous eback and egptr
    /// are saved at 80 and 84 unless the slot is already active, so they are not overwritten with
    /// slot addresses.
    /// </summary>
    internal static unsafe void FileBufferSetBack(std.FileBuffer* i) {
        std.FileBuffer* n = (std.FileBuffer*)((nint)i + 60);
        if ((nint)Eback((std.StreamBuffer*)i) != (nint)n) {
            *(sbyte**)((nint)i + 80) = Eback((std.StreamBuffer*)i);
            *(sbyte**)((nint)i + 84) = Egptr((std.StreamBuffer*)i);
        }
        Setg((std.StreamBuffer*)i, (sbyte*)n, (sbyte*)n, (sbyte*)((nint)i + 61));
    }
    /// <summary>
    /// Restores the saved get area only while the slot at offset 60 is active. Otherwise it does
    /// nothing.
    /// </summary>
    internal static unsafe void FileBufferResetBack(std.FileBuffer* i) {
        if ((nint)Eback((std.StreamBuffer*)i) == (nint)i + 60) {
            sbyte* n = *(sbyte**)((nint)i + 80);
            Setg((std.StreamBuffer*)i, n, n, *(sbyte**)((nint)i + 84));
        }
    }
    /// <summary>
    /// Frees the nodes hanging off the head node at offset 0, then deletes the 12-byte head itself.
    /// </summary>
    internal static unsafe void TidyNodeList(std.NodeList* i) {
        FreeNodes((std.NodeListVal*)i, *(int*)i);
        delete((void*)*(int*)i, 12u);
    }
    /// <summary>
    /// Converts open-mode bits to state bits: bit 0 clear adds 4, bit 1 clear adds 2, bit 3 adds 8,
    /// and bit 2 adds 16. Example: mode 1 gives 2, mode 3 gives 0, mode 2 gives 4.
    /// </summary>
    internal static int GetStringBufferState(int _Mode) {
        int i = 0;
        int n;
        if ((_Mode & 1) != 0) {
            n = i;
        } else {
            n = 4;
        }
        i = n;
        if ((_Mode & 2) == 0) {
            i = i | 2;
        }
        if ((_Mode & 8) != 0) {
            i = i | 8;
        }
        if ((_Mode & 4) != 0) {
            i = i | 16;
        }
        return i;
    }
    /// <summary>
    /// Appends in place when last differs from end, otherwise takes the reallocating path at
    /// position last. The string copy and move variants below follow the same pattern.
    /// </summary>
    internal static unsafe PersonalVersion** EmplaceBackVersion(std.PersonalVersionVector* i, PersonalVersion** n) {
        uint p = (uint)(*(int*)((nint)i + 4));
        if ((int)p != *(int*)((nint)i + 8)) {
            return AppendVersionInPlace(i, n);
        }
        int r = (int)p;
        return ReallocateAppendVersion(i, r, n);
    }
    internal static unsafe std.NarrowString* EmplaceBackStringCopy(std.StringVector* i, std.NarrowString* n) {
        uint p = (uint)(*(int*)((nint)i + 4));
        if ((int)p != *(int*)((nint)i + 8)) {
            return AppendStringCopyInPlace(i, n);
        }
        int r = (int)p;
        return ReallocateAppendStringCopy(i, r, n);
    }
    internal static unsafe std.NarrowString* EmplaceBackStringMove(std.StringVector* i, std.NarrowString* n) {
        uint p = (uint)(*(int*)((nint)i + 4));
        if ((int)p != *(int*)((nint)i + 8)) {
            return AppendStringMoveInPlace(i, n);
        }
        int r = (int)p;
        return ReallocateAppendStringMove(i, r, n);
    }
    /// <summary>
    /// Measures the zero-terminated _Ptr, then compares it with the string's contents, whose size
    /// is read from offset 16.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringEqualsCString(std.NarrowString* i, sbyte* _Ptr) {
        sbyte* n = _Ptr;
        if (*_Ptr != 0) {
            do {
                n = (sbyte*)((nint)n + 1);
            } while (*n != 0);
        }
        uint p;
        int r = (int)((nint)n - (nint)_Ptr);
        p = (uint)(*(int*)((nint)i + 16));
        return TraitsEqual(NarrowStringPtr((std.NarrowStringVal*)i), p, _Ptr, (uint)r);
    }
    /// <summary>
    /// Copy-constructs a 24-byte string at last, advances last by 24 and returns the new element's
    /// address.
    /// </summary>
    internal static unsafe std.NarrowString* AppendStringCopyInPlace(std.StringVector* i, std.NarrowString* n) {
        CopyConstructString(*(std.NarrowString**)((nint)i + 4), n);
        int p = *(int*)((nint)i + 4);
        int r = p;
        *(int*)((nint)i + 4) = p + 24;
        return (std.NarrowString*)r;
    }
    /// <summary>
    /// Like AppendStringCopyInPlace, but move-constructs from n.
    /// </summary>
    internal static unsafe std.NarrowString* AppendStringMoveInPlace(std.StringVector* i, std.NarrowString* n) {
        MoveConstructString(*(std.NarrowString**)((nint)i + 4), n);
        int p = *(int*)((nint)i + 4);
        int r = p;
        *(int*)((nint)i + 4) = p + 24;
        return (std.NarrowString*)r;
    }
    /// <summary>
    /// Equal only when sizes match and every byte matches. Two empty inputs are equal without
    /// reading any byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TraitsEqual(sbyte* _Left, uint _Left_size, sbyte* _Right, uint _Right_size) {
        if (_Left_size != _Right_size) {
            return false;
        }
        if (_Left_size == 0u) {
            return true;
        }
        byte i, n;
        sbyte* p;
        uint r = _Left_size;
        p = _Right;
        n = *(byte*)_Left;
        i = *(byte*)_Right;
        // t is the distance from _Right to _Left, so p + t walks _Left in step with p. Example:
        // "abc" and "abd" match twice, then fail on 'c' versus 'd'.
        int t = (int)((nint)_Left - (nint)_Right);
        while (n == i) {
            if (r == 1u) {
                return true;
            }
            r = r - 1u;
            p = (sbyte*)((nint)p + 1);
            n = *(byte*)(t + (nint)p);
            i = *(byte*)p;
        }
        return false;
    }
    /// <summary>
    /// Same half-again growth rule as CalculateEntryGrowth, with 4-byte elements, so capacity is
    /// the byte span shifted right by 2.
    /// </summary>
    internal static unsafe uint CalculateVersionGrowth(std.PersonalVersionVector* i, uint _Newsize) {
        uint n = (uint)(*(int*)((nint)i + 8) - *(int*)i >> 2);
        uint p, r;
        uint s = PersonalVersionVectorMaxSize(i);
        r = n >> 1;
        if (n > s - r) {
            return s;
        }
        p = r + n;
        uint t;
        if (p >= _Newsize) {
            t = p;
        } else {
            t = _Newsize;
        }
        return t;
    }
    /// <summary>
    /// 1073741823 pointers of 4 bytes fits in 32 bits.
    /// </summary>
    internal static unsafe uint PersonalVersionVectorMaxSize(std.PersonalVersionVector* i) {
        return 1073741823u;
    }
}
