/*
 * Provides typed helpers over raw 32-bit memory for four growable arrays, holding AufteilungDetail
 * (12 bytes: an int, then a PtString at offset 4), KostCashKorrekturWert (24 bytes),
 * BankTransaktion and BankZeileAnteil (16 bytes each). Each container is three int-sized pointers:
 * first element at offset 0, one past the last element at 4, and end of capacity at 8. Iterators
 * are a single pointer stepped by the element size. Appending checks for a free slot and either
 * constructs at the last pointer or passes the request to a reallocation routine, which uses the
 * growth, size limit and allocation helpers here. Growth is one and a half times the capacity,
 * bounded so the byte size still fits in 32 bits, and allocations under 4096 bytes go to @new
 * while larger ones go to abl.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ptolemy.System;
using weldevia;
using weldevia.controlling;
using weldevia.general;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.General;
using std;

internal partial class Module1
{
    /// <summary>
    /// Copy-constructs an AufteilungDetail into c from A_0 and returns c. c must be raw storage,
    /// because a PtString already living at c + 4 would be overwritten without being destroyed.
    /// </summary>
    [SpecialName]
    internal static unsafe AufteilungDetail* aeh(AufteilungDetail* c, AufteilungDetail* A_0)
    {
        *(int*)c = *(int*)A_0;
        // The string needs PtString_CopyConstruct rather than a plain int copy, so that c and A_0
        // each end up with their own string.
        PtString_CopyConstruct((PtString*)((nint)c + 4), (PtString*)((nint)A_0 + 4));
        return c;
    }

    /// <summary>
    /// Ends the life of one AufteilungDetail by destroying its PtString at offset 4. The int at
    /// offset 0 needs no teardown, and the element's storage is not released here.
    /// </summary>
    internal static unsafe void aei(AufteilungDetail* c)
    {
        PtString_Destruct((PtString*)((nint)c + 4));
    }

    /// <summary>
    /// Returns true when the two iterators hold different addresses, which makes it the loop test
    /// against an end iterator. afy is the matching equality test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aek(std.hh* c, std.hh* _Right)
    {
        return ((byte)((*(int*)c == *(int*)_Right) ? 1u : 0u) == 0) ? true : false;
    }

    /// <summary>
    /// Advances the iterator in place by one KostCashKorrekturWert (24 bytes) and returns the same
    /// iterator so the call can be chained.
    /// </summary>
    internal static unsafe std.hh* ael(std.hh* c)
    {
        *(int*)c = *(int*)c + 24;
        return c;
    }

    /// <summary>
    /// Reinterprets the stored int as the element address. Nothing is checked, so the iterator must
    /// not be at end.
    /// </summary>
    internal static unsafe KostCashKorrekturWert* aem(std.hh* c)
    {
        return (KostCashKorrekturWert*)(*(int*)c);
    }

    /// <summary>
    /// Inequality test for BankTransaktion iterators; agf is the equality form.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aen(std.hi* c, std.hi* _Right)
    {
        return ((byte)((*(int*)c == *(int*)_Right) ? 1u : 0u) == 0) ? true : false;
    }

    /// <summary>
    /// Steps one BankTransaktion (16 bytes) forward in place.
    /// </summary>
    internal static unsafe std.hi* aeo(std.hi* c)
    {
        *(int*)c = *(int*)c + 16;
        return c;
    }

    internal static unsafe BankTransaktion* aep(std.hi* c)
    {
        return (BankTransaktion*)(*(int*)c);
    }

    /// <summary>
    /// Inequality test for BankZeileAnteil iterators; agm is the equality form.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aeq(std.hj* c, std.hj* _Right)
    {
        return ((byte)((*(int*)c == *(int*)_Right) ? 1u : 0u) == 0) ? true : false;
    }

    /// <summary>
    /// Steps one BankZeileAnteil (16 bytes) forward in place.
    /// </summary>
    internal static unsafe std.hj* aer(std.hj* c)
    {
        *(int*)c = *(int*)c + 16;
        return c;
    }

    internal static unsafe BankZeileAnteil* aes(std.hj* c)
    {
        return (BankZeileAnteil*)(*(int*)c);
    }

    /// <summary>
    /// Inequality test for AufteilungDetail iterators; agt is the equality form.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool aet(std.hk* c, std.hk* _Right)
    {
        return ((byte)((*(int*)c == *(int*)_Right) ? 1u : 0u) == 0) ? true : false;
    }

    /// <summary>
    /// The 12-byte step matches the element layout: a 4-byte int followed by the PtString at offset
    /// 4.
    /// </summary>
    internal static unsafe std.hk* aeu(std.hk* c)
    {
        *(int*)c = *(int*)c + 12;
        return c;
    }

    internal static unsafe AufteilungDetail* aev(std.hk* c)
    {
        return (AufteilungDetail*)(*(int*)c);
    }

    /// <summary>
    /// Writes the container's last pointer (offset 4) into d, producing an end iterator; aex below
    /// produces begin from offset 0. Both return d so the filled iterator can be used at once.
    /// </summary>
    internal static unsafe std.hm* aew(std.hl* c, std.hm* d)
    {
        *(int*)d = *(int*)((nint)c + 4);
        return d;
    }

    internal static unsafe std.hm* aex(std.hl* c, std.hm* d)
    {
        *(int*)d = *(int*)c;
        return d;
    }

    /// <summary>
    /// Append-by-copy entry point. It forwards to aez, which copies *_Val into the container and
    /// leaves the source unchanged.
    /// </summary>
    internal static unsafe void aey(std.hl* c, AufteilungDetail* _Val)
    {
        aez(c, _Val);
    }

    /// <summary>
    /// Appends a copy of d. If last and end differ there is a free slot, so afa constructs in
    /// place. Otherwise the buffer is full and ajb receives the current last pointer as the insert
    /// position.
    /// </summary>
    internal static unsafe void aez(std.hl* c, AufteilungDetail* d)
    {
        // The last pointer is read once and reused both for the capacity test and as the position
        // handed to ajb.
        uint num = (uint)(*(int*)((nint)c + 4));
        if ((byte)((*(int*)((nint)c + 8) == (int)num) ? 0u : 1u) != 0)
        {
            afa(c, d);
        }
        else
        {
            ajb(c, num, d);
        }
    }

    /// <summary>
    /// Constructs the copy at the last pointer, then moves last forward by 12. Last is advanced
    /// only after the string copy, so an unfinished element is never counted. The caller must
    /// already have made sure there is a free slot, as aez does.
    /// </summary>
    internal static unsafe void afa(std.hl* c, AufteilungDetail* d)
    {
        AufteilungDetail* ptr = (AufteilungDetail*)(*(int*)((nint)c + 4));
        *(int*)ptr = *(int*)d;
        PtString_CopyConstruct((PtString*)((nint)ptr + 4), (PtString*)((nint)d + 4));
        *(int*)((nint)c + 4) = *(int*)((nint)c + 4) + 12;
    }

    /// <summary>
    /// Full teardown of an AufteilungDetail container, delegated to ahb.
    /// </summary>
    internal static unsafe void afb(std.hl* c)
    {
        ahb(c);
    }

    /// <summary>
    /// Sets first, last and end to zero, giving an empty container with no buffer. ahb treats a
    /// zero first pointer as nothing to release.
    /// </summary>
    internal static unsafe std.hl* afc(std.hl* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    /// <summary>
    /// End iterator from the last pointer of a KostCashKorrekturWert container; afe gives begin.
    /// </summary>
    internal static unsafe std.ho* afd(std.hn* c, std.ho* d)
    {
        *(int*)d = *(int*)((nint)c + 4);
        return d;
    }

    internal static unsafe std.ho* afe(std.hn* c, std.ho* d)
    {
        *(int*)d = *(int*)c;
        return d;
    }

    internal static unsafe void aff(std.hn* c, KostCashKorrekturWert* _Val)
    {
        afg(c, _Val);
    }

    /// <summary>
    /// Same append pattern for 24-byte KostCashKorrekturWert: with a free slot aeg builds the
    /// element at last and last moves forward 24 bytes, otherwise ajg gets the full-buffer case
    /// with last as the position.
    /// </summary>
    internal static unsafe void afg(std.hn* c, KostCashKorrekturWert* d)
    {
        uint num = (uint)(*(int*)((nint)c + 4));
        if ((byte)((*(int*)((nint)c + 8) == (int)num) ? 0u : 1u) != 0)
        {
            // Last is bumped only after aeg returns, so the new element is counted only once it
            // has been constructed.
            aeg(num, d);
            *(int*)((nint)c + 4) = *(int*)((nint)c + 4) + 24;
        }
        else
        {
            ajg(c, num, d);
        }
    }

    internal static unsafe void afi(std.hn* c)
    {
        ahe(c);
    }

    internal static unsafe std.hn* afj(std.hn* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    /// <summary>
    /// End iterator from the last pointer of a BankTransaktion container; afl gives begin.
    /// </summary>
    internal static unsafe std.hq* afk(std.hp* c, std.hq* d)
    {
        *(int*)d = *(int*)((nint)c + 4);
        return d;
    }

    internal static unsafe std.hq* afl(std.hp* c, std.hq* d)
    {
        *(int*)d = *(int*)c;
        return d;
    }

    internal static unsafe void afm(std.hp* c, BankTransaktion* _Val)
    {
        afn(c, _Val);
    }

    internal static unsafe void afp(std.hp* c)
    {
        ahh(c);
    }

    internal static unsafe std.hp* afq(std.hp* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    /// <summary>
    /// End iterator from the last pointer of a BankZeileAnteil container; afs gives begin.
    /// </summary>
    internal static unsafe std.hs* afr(std.hr* c, std.hs* d)
    {
        *(int*)d = *(int*)((nint)c + 4);
        return d;
    }

    internal static unsafe std.hs* afs(std.hr* c, std.hs* d)
    {
        *(int*)d = *(int*)c;
        return d;
    }

    internal static unsafe void aft(std.hr* c, BankZeileAnteil* _Val)
    {
        afu(c, _Val);
    }

    internal static unsafe void afw(std.hr* c)
    {
        ahl(c);
    }

    internal static unsafe std.hr* afx(std.hr* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool afy(std.hh* c, std.hh* _Right)
    {
        return ((*(int*)c == *(int*)_Right) ? 1u : 0u) != 0;
    }

    /// <summary>
    /// Builds an iterator from a raw element pointer. _Pvector is not read, so the iterator records
    /// no link back to its container.
    /// </summary>
    internal static unsafe std.ho* afz(std.ho* c, KostCashKorrekturWert* _Parg, _Container_base0* _Pvector)
    {
        *(int*)c = (int)_Parg;
        return c;
    }

    /// <summary>
    /// Returns the address of the last field (offset 4) so callers can write it directly; agb
    /// returns the first field, which sits at the object's own address.
    /// </summary>
    internal static unsafe KostCashKorrekturWert** aga(std.ht* c)
    {
        return (KostCashKorrekturWert**)((nint)c + 4);
    }

    internal static unsafe KostCashKorrekturWert** agb(std.ht* c)
    {
        return (KostCashKorrekturWert**)c;
    }

    /// <summary>
    /// Reinterprets the pointer triple as std.hu at the same address. agd does the same for std.hv,
    /// the view that akt and aiq take, so both views share storage with the three pointers.
    /// </summary>
    internal static unsafe std.hu* agc(std.ht* c)
    {
        return (std.hu*)c;
    }

    internal static unsafe std.hv* agd(std.ht* c)
    {
        return (std.hv*)c;
    }

    /// <summary>
    /// Zeroes the three pointers of the KostCashKorrekturWert pointer triple, giving an empty
    /// state.
    /// </summary>
    internal static unsafe std.ht* age(std.ht* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool agf(std.hi* c, std.hi* _Right)
    {
        return ((*(int*)c == *(int*)_Right) ? 1u : 0u) != 0;
    }

    internal static unsafe std.hq* agg(std.hq* c, BankTransaktion* _Parg, _Container_base0* _Pvector)
    {
        *(int*)c = (int)_Parg;
        return c;
    }

    internal static unsafe BankTransaktion** agh(std.hw* c)
    {
        return (BankTransaktion**)((nint)c + 4);
    }

    internal static unsafe BankTransaktion** agi(std.hw* c)
    {
        return (BankTransaktion**)c;
    }

    internal static unsafe std.hx* agj(std.hw* c)
    {
        return (std.hx*)c;
    }

    internal static unsafe std.hy* agk(std.hw* c)
    {
        return (std.hy*)c;
    }

    internal static unsafe std.hw* agl(std.hw* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool agm(std.hj* c, std.hj* _Right)
    {
        return ((*(int*)c == *(int*)_Right) ? 1u : 0u) != 0;
    }

    internal static unsafe std.hs* agn(std.hs* c, BankZeileAnteil* _Parg, _Container_base0* _Pvector)
    {
        *(int*)c = (int)_Parg;
        return c;
    }

    internal static unsafe BankZeileAnteil** ago(std.hz* c)
    {
        return (BankZeileAnteil**)((nint)c + 4);
    }

    internal static unsafe BankZeileAnteil** agp(std.hz* c)
    {
        return (BankZeileAnteil**)c;
    }

    internal static unsafe std.ia* agq(std.hz* c)
    {
        return (std.ia*)c;
    }

    internal static unsafe std.ib* agr(std.hz* c)
    {
        return (std.ib*)c;
    }

    internal static unsafe std.hz* ags(std.hz* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool agt(std.hk* c, std.hk* _Right)
    {
        return ((*(int*)c == *(int*)_Right) ? 1u : 0u) != 0;
    }

    /// <summary>
    /// Same iterator-from-pointer construction for AufteilungDetail; the container argument is
    /// again not read.
    /// </summary>
    internal static unsafe std.hm* agu(std.hm* c, AufteilungDetail* _Parg, _Container_base0* _Pvector)
    {
        *(int*)c = (int)_Parg;
        return c;
    }

    internal static unsafe AufteilungDetail** agv(std.ic* c)
    {
        return (AufteilungDetail**)((nint)c + 4);
    }

    internal static unsafe AufteilungDetail** agw(std.ic* c)
    {
        return (AufteilungDetail**)c;
    }

    internal static unsafe std.ie* agx(std.ic* c)
    {
        return (std.ie*)c;
    }

    internal static unsafe std.ig* agy(std.ic* c)
    {
        return (std.ig*)c;
    }

    internal static unsafe std.ic* agz(std.ic* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    /// <summary>
    /// Takes no action; the given element range is left as it is.
    /// </summary>
    internal static unsafe void aha(std.hl* c, AufteilungDetail* A_0, AufteilungDetail* A_1)
    {
    }

    /// <summary>
    /// Releases every AufteilungDetail and the buffer, then zeroes the container. If first is zero
    /// there is no buffer and nothing happens.
    /// </summary>
    internal static unsafe void ahb(std.hl* c)
    {
        uint num = (uint)(*(int*)c);
        if (num == 0)
        {
            return;
        }
        AufteilungDetail* ptr = (AufteilungDetail*)(*(int*)((nint)c + 4));
        // Walks from first to last in 12-byte steps and destroys each element's PtString; only the
        // constructed range is walked, not the spare capacity.
        for (uint num2 = num; num2 != (uint)ptr; num2 = (uint)((nint)num2 + 12))
        {
            PtString_Destruct((PtString*)((nint)num2 + 4));
        }
        // First is read again before the buffer is handed over. The size passed is capacity in
        // bytes, rounded to whole elements: first 1000 and end 1060 give (60/12)*12 = 60.
        num = (uint)(*(int*)c);
        ade((void*)num, (uint)(((*(int*)((nint)c + 8) - (int)num) / 12) * 12));
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
    }

    /// <summary>
    /// True when last and end differ, meaning at least one free slot remains; aez makes the same
    /// test inline.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahc(std.hl* c)
    {
        return ((*(int*)((nint)c + 8) == *(int*)((nint)c + 4)) ? 0u : 1u) != 0;
    }

    internal static unsafe void ahd(std.hn* c, KostCashKorrekturWert* A_0, KostCashKorrekturWert* A_1)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahf(std.hn* c)
    {
        return ((*(int*)((nint)c + 8) == *(int*)((nint)c + 4)) ? 0u : 1u) != 0;
    }

    internal static unsafe void ahg(std.hp* c, BankTransaktion* A_0, BankTransaktion* A_1)
    {
    }

    /// <summary>
    /// Teardown for BankTransaktion does no per-element work before passing the buffer to ade. The
    /// shift and multiply round the capacity in bytes down to whole 16-byte elements (48 bytes
    /// gives 3, then 48). The pointers are zeroed only when a buffer existed.
    /// </summary>
    internal static unsafe void ahh(std.hp* c)
    {
        uint num = (uint)(*(int*)c);
        if (num != 0)
        {
            ade((void*)num, (uint)((((int)(uint)(*(int*)((nint)c + 8)) - (int)num) >> 4) * 16));
            *(int*)c = 0;
            *(int*)((nint)c + 4) = 0;
            *(int*)((nint)c + 8) = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahi(std.hp* c)
    {
        return ((*(int*)((nint)c + 8) == *(int*)((nint)c + 4)) ? 0u : 1u) != 0;
    }

    internal static unsafe void ahj(std.hr* c, BankZeileAnteil* A_0, BankZeileAnteil* A_1)
    {
    }

    /// <summary>
    /// Same teardown for BankZeileAnteil: no per-element work, capacity rounded to 16-byte units,
    /// pointers zeroed only when first was non-zero.
    /// </summary>
    internal static unsafe void ahl(std.hr* c)
    {
        uint num = (uint)(*(int*)c);
        if (num != 0)
        {
            ade((void*)num, (uint)((((int)(uint)(*(int*)((nint)c + 8)) - (int)num) >> 4) * 16));
            *(int*)c = 0;
            *(int*)((nint)c + 4) = 0;
            *(int*)((nint)c + 8) = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ahm(std.hr* c)
    {
        return ((*(int*)((nint)c + 8) == *(int*)((nint)c + 4)) ? 0u : 1u) != 0;
    }


    internal static unsafe std.hu* ahn(std.ih* c)
    {
        return (std.hu*)c;
    }

    internal static unsafe std.hv* aho(std.ih* c)
    {
        return (std.hv*)c;
    }

    internal static unsafe void ahp(std.hh* c, std.hh* A_0)
    {
    }

    internal static unsafe std.hh* ahq(std.hh* c, KostCashKorrekturWert* _Parg, _Container_base0* _Pvector)
    {
        *(int*)c = (int)_Parg;
        return c;
    }

    /// <summary>
    /// Returns the end-of-capacity field at offset 8; bij below is identical, and bhr returns the
    /// last field at offset 4.
    /// </summary>
    internal static unsafe KostCashKorrekturWert** ahr(std.ht* c)
    {
        return (KostCashKorrekturWert**)((nint)c + 8);
    }

    internal static unsafe KostCashKorrekturWert** bij(std.ht* c)
    {
        return (KostCashKorrekturWert**)((nint)c + 8);
    }

    internal static unsafe KostCashKorrekturWert** bhr(std.ht* c)
    {
        return (KostCashKorrekturWert**)((nint)c + 4);
    }

    internal static unsafe void ahs(std.ht* c)
    {
    }

    internal static unsafe std.hx* aht(std.ii* c)
    {
        return (std.hx*)c;
    }

    internal static unsafe std.hy* ahu(std.ii* c)
    {
        return (std.hy*)c;
    }

    internal static unsafe void ahv(std.hi* c, std.hi* A_0)
    {
    }

    internal static unsafe std.hi* ahw(std.hi* c, BankTransaktion* _Parg, _Container_base0* _Pvector)
    {
        *(int*)c = (int)_Parg;
        return c;
    }

    /// <summary>
    /// End-of-capacity field (offset 8) of the BankTransaktion triple; bim matches it and bhv gives
    /// last.
    /// </summary>
    internal static unsafe BankTransaktion** ahx(std.hw* c)
    {
        return (BankTransaktion**)((nint)c + 8);
    }

    internal static unsafe BankTransaktion** bim(std.hw* c)
    {
        return (BankTransaktion**)((nint)c + 8);
    }

    internal static unsafe BankTransaktion** bhv(std.hw* c)
    {
        return (BankTransaktion**)((nint)c + 4);
    }

    internal static unsafe void ahy(std.hw* c)
    {
    }

    internal static unsafe std.ia* ahz(std.ij* c)
    {
        return (std.ia*)c;
    }

    internal static unsafe std.ib* aia(std.ij* c)
    {
        return (std.ib*)c;
    }

    internal static unsafe void aib(std.hj* c, std.hj* A_0)
    {
    }

    internal static unsafe std.hj* aic(std.hj* c, BankZeileAnteil* _Parg, _Container_base0* _Pvector)
    {
        *(int*)c = (int)_Parg;
        return c;
    }

    /// <summary>
    /// End-of-capacity field (offset 8) of the BankZeileAnteil triple; bip matches it and bhz gives
    /// last.
    /// </summary>
    internal static unsafe BankZeileAnteil** aid(std.hz* c)
    {
        return (BankZeileAnteil**)((nint)c + 8);
    }

    internal static unsafe BankZeileAnteil** bip(std.hz* c)
    {
        return (BankZeileAnteil**)((nint)c + 8);
    }

    internal static unsafe BankZeileAnteil** bhz(std.hz* c)
    {
        return (BankZeileAnteil**)((nint)c + 4);
    }

    internal static unsafe void aie(std.hz* c)
    {
    }

    internal static unsafe std.ie* aif(std.ik* c)
    {
        return (std.ie*)c;
    }

    internal static unsafe std.ig* aig(std.ik* c)
    {
        return (std.ig*)c;
    }

    internal static unsafe void aih(std.hk* c, std.hk* A_0)
    {
    }

    internal static unsafe std.hk* aii(std.hk* c, AufteilungDetail* _Parg, _Container_base0* _Pvector)
    {
        *(int*)c = (int)_Parg;
        return c;
    }

    /// <summary>
    /// End-of-capacity field (offset 8) of the AufteilungDetail triple; bis matches it and bid
    /// gives last.
    /// </summary>
    internal static unsafe AufteilungDetail** aij(std.ic* c)
    {
        return (AufteilungDetail**)((nint)c + 8);
    }

    internal static unsafe AufteilungDetail** bis(std.ic* c)
    {
        return (AufteilungDetail**)((nint)c + 8);
    }

    internal static unsafe AufteilungDetail** bid(std.ic* c)
    {
        return (AufteilungDetail**)((nint)c + 4);
    }

    internal static unsafe void aik(std.ic* c)
    {
    }

    /// <summary>
    /// Destroys the PtString of every element in [_First, _Last) without releasing storage. Equal
    /// pointers do nothing, and _Last must be reachable from _First in 12-byte steps or the loop
    /// would not stop at it.
    /// </summary>
    internal static unsafe void ail(std.hl* c, AufteilungDetail* _First, AufteilungDetail* _Last)
    {
        AufteilungDetail* ptr = _First;
        if ((uint)ptr != (uint)_Last)
        {
            do
            {
                PtString_Destruct((PtString*)((nint)ptr + 4));
                ptr = (AufteilungDetail*)((nint)ptr + 12);
            }
            while ((uint)ptr != (uint)_Last);
        }
    }

    /// <summary>
    /// Capacity in elements, taken from end minus first: 36 bytes gives 3. akj below counts size
    /// from last instead.
    /// </summary>
    internal static unsafe uint aim(std.hl* c)
    {
        return (uint)((*(int*)((nint)c + 8) - *(int*)c) / 12);
    }

    /// <summary>
    /// Passes the block to ade with its size in bytes; _Count must be the element count the block
    /// was obtained with.
    /// </summary>
    internal static unsafe void ain(std.ig* c, AufteilungDetail* _Ptr, uint _Count)
    {
        ade(_Ptr, _Count * 12u);
    }

    /// <summary>
    /// Capacity in KostCashKorrekturWert elements: end minus first, divided by 24.
    /// </summary>
    internal static unsafe uint aip(std.hn* c)
    {
        return (uint)((*(int*)((nint)c + 8) - *(int*)c) / 24);
    }

    internal static unsafe void aiq(std.hv* c, KostCashKorrekturWert* _Ptr, uint _Count)
    {
        ade(_Ptr, _Count * 24u);
    }

    internal static unsafe void air(std.hp* c, BankTransaktion* _First, BankTransaktion* _Last)
    {
    }

    /// <summary>
    /// Capacity in BankTransaktion elements; the shift by 4 divides the byte span by 16.
    /// </summary>
    internal static unsafe uint ais(std.hp* c)
    {
        return (uint)((*(int*)((nint)c + 8) - *(int*)c) >> 4);
    }

    internal static unsafe void ait(std.hy* c, BankTransaktion* _Ptr, uint _Count)
    {
        ade(_Ptr, _Count << 4);
    }

    internal static unsafe void aiu(std.hr* c, BankZeileAnteil* _First, BankZeileAnteil* _Last)
    {
    }

    internal static unsafe uint aiv(std.hr* c)
    {
        return (uint)((*(int*)((nint)c + 8) - *(int*)c) >> 4);
    }

    internal static unsafe void aiw(std.ib* c, BankZeileAnteil* _Ptr, uint _Count)
    {
        ade(_Ptr, _Count << 4);
    }

    internal static unsafe KostCashKorrekturWert** bhs(std.ht* c)
    {
        return (KostCashKorrekturWert**)c;
    }

    internal static unsafe std.hu* bht(std.ht* c)
    {
        return (std.hu*)c;
    }

    internal static unsafe BankTransaktion** bhw(std.hw* c)
    {
        return (BankTransaktion**)c;
    }

    internal static unsafe std.hx* bhx(std.hw* c)
    {
        return (std.hx*)c;
    }

    internal static unsafe BankZeileAnteil** bia(std.hz* c)
    {
        return (BankZeileAnteil**)c;
    }

    internal static unsafe std.ia* bib(std.hz* c)
    {
        return (std.ia*)c;
    }

    internal static unsafe AufteilungDetail** bie(std.ic* c)
    {
        return (AufteilungDetail**)c;
    }

    internal static unsafe std.ie* bif(std.ic* c)
    {
        return (std.ie*)c;
    }

    internal static unsafe std.hu* bih(std.ih* c)
    {
        return (std.hu*)c;
    }

    internal static unsafe std.hx* bik(std.ii* c)
    {
        return (std.hx*)c;
    }

    internal static unsafe std.ia* bin(std.ij* c)
    {
        return (std.ia*)c;
    }

    internal static unsafe std.ie* biq(std.ik* c)
    {
        return (std.ie*)c;
    }

    internal static unsafe std.ie* aix(std.ie* _Val)
    {
        return _Val;
    }

    internal static unsafe AufteilungDetail* aiy(AufteilungDetail* _Arg)
    {
        return _Arg;
    }

    internal static unsafe AufteilungDetail* aiz(AufteilungDetail* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copy-constructs an AufteilungDetail at _Ptr from c, with the same two steps as aeh. The
    /// allocator argument is not used.
    /// </summary>
    internal static unsafe void aja(std.ig* __unnamed000, AufteilungDetail* _Ptr, AufteilungDetail* c)
    {
        *(int*)_Ptr = *(int*)c;
        PtString_CopyConstruct((PtString*)((nint)_Ptr + 4), (PtString*)((nint)c + 4));
    }

    internal static unsafe std.hu* ajc(std.hu* _Val)
    {
        return _Val;
    }

    internal static unsafe KostCashKorrekturWert* ajd(KostCashKorrekturWert* _Arg)
    {
        return _Arg;
    }

    internal static unsafe KostCashKorrekturWert* aje(KostCashKorrekturWert* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.hx* ajh(std.hx* _Val)
    {
        return _Val;
    }

    internal static unsafe BankTransaktion* aji(BankTransaktion* _Arg)
    {
        return _Arg;
    }

    internal static unsafe BankTransaktion* ajj(BankTransaktion* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.ia* ajm(std.ia* _Val)
    {
        return _Val;
    }

    internal static unsafe BankZeileAnteil* ajn(BankZeileAnteil* _Arg)
    {
        return _Arg;
    }

    internal static unsafe BankZeileAnteil* ajo(BankZeileAnteil* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Zeroes the three-word object. The tag argument only selects this overload and is not read.
    /// </summary>
    internal static unsafe std.ih* ajr(std.ih* c, _Zero_then_variadic_args_t A_0)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    internal static unsafe std.ii* ajs(std.ii* c, _Zero_then_variadic_args_t A_0)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    internal static unsafe std.ij* ajt(std.ij* c, _Zero_then_variadic_args_t A_0)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    internal static unsafe std.ik* aju(std.ik* c, _Zero_then_variadic_args_t A_0)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    /// <summary>
    /// Same range destruction as ail, but as a free function; the allocator argument is not used.
    /// </summary>
    internal static unsafe void ajv(AufteilungDetail* _First, AufteilungDetail* _Last, std.ig* _Al)
    {
        AufteilungDetail* ptr = _First;
        if ((uint)ptr != (uint)_Last)
        {
            do
            {
                PtString_Destruct((PtString*)((nint)ptr + 4));
                ptr = (AufteilungDetail*)((nint)ptr + 12);
            }
            while ((uint)ptr != (uint)_Last);
        }
    }

    /// <summary>
    /// BankTransaktion ranges get no per-element work here; ajy does the same for BankZeileAnteil.
    /// </summary>
    internal static unsafe void ajx(BankTransaktion* _First, BankTransaktion* _Last, std.hy* _Al)
    {
    }

    internal static unsafe void ajy(BankZeileAnteil* _First, BankZeileAnteil* _Last, std.ib* _Al)
    {
    }

    internal static unsafe std.hu* ajz(std.hu* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    internal static unsafe std.hx* aka(std.hx* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    internal static unsafe std.ia* akb(std.ia* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    internal static unsafe std.ie* akc(std.ie* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4) = 0;
        *(int*)((nint)c + 8) = 0;
        return c;
    }

    /// <summary>
    /// Replaces the buffer. The old AufteilungDetail strings are destroyed and the old block is
    /// handed to ade with its capacity size, then the new pointers are stored. Example: _Newvec
    /// 2000, size 3, capacity 6 gives last 2036 and end 2072. The elements must already be copied
    /// into _Newvec, because the old ones are gone afterwards.
    /// </summary>
    internal static unsafe void ake(std.hl* c, AufteilungDetail* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint num = (uint)(*(int*)c);
        if (num != 0)
        {
            AufteilungDetail* ptr = (AufteilungDetail*)(*(int*)((nint)c + 4));
            for (uint num2 = num; num2 != (uint)ptr; num2 = (uint)((nint)num2 + 12))
            {
                PtString_Destruct((PtString*)((nint)num2 + 4));
            }
            num = (uint)(*(int*)c);
            ade((void*)num, (uint)(((*(int*)((nint)c + 8) - (int)num) / 12) * 12));
        }
        *(int*)c = (int)_Newvec;
        *(int*)((nint)c + 4) = (int)(_Newsize * 12 + (nint)_Newvec);
        *(int*)((nint)c + 8) = (int)(_Newcapacity * 12 + (nint)_Newvec);
    }

    /// <summary>
    /// Computes the new capacity for at least _Newsize elements by growing the current capacity by
    /// half. Capacity 10 gives 15: a request of 11 returns 15, and a request of 20 returns 20.
    /// </summary>
    internal static unsafe uint akf(std.hl* c, uint _Newsize)
    {
        uint num = (uint)((*(int*)((nint)c + 8) - *(int*)c) / 12);
        uint num2 = num >> 1;
        // 357913941 is the largest count whose size in 12-byte units fits in 32 bits (357913941 *
        // 12 = 4294967292). If adding half would pass it, the plain request is returned.
        if (num > 357913941 - num2)
        {
            return _Newsize;
        }
        uint num3 = num2 + num;
        if (num3 >= _Newsize)
        {
            return num3;
        }
        return _Newsize;
    }

    /// <summary>
    /// Forwards to amf with the container reinterpreted as its std.ig allocator view; akh does the
    /// same with alz and returns its result.
    /// </summary>
    internal static unsafe void akg(std.hl* c, AufteilungDetail* _First, AufteilungDetail* _Last, AufteilungDetail* _Dest)
    {
        amf(_First, _Last, _Dest, (std.ig*)c);
    }

    internal static unsafe AufteilungDetail* akh(std.hl* c, AufteilungDetail* _First, AufteilungDetail* _Last, AufteilungDetail* _Dest)
    {
        return alz(_First, _Last, _Dest, (std.ig*)c);
    }

    /// <summary>
    /// Largest element count for this container, matching the bound used in akf and akk.
    /// </summary>
    internal static unsafe uint aki(std.hl* c)
    {
        return 357913941u;
    }

    internal static unsafe uint akj(std.hl* c)
    {
        return (uint)((*(int*)((nint)c + 4) - *(int*)c) / 12);
    }

    internal static unsafe AufteilungDetail* akk(std.ig* c, uint _Count)
    {
        uint num = 12 * _Count;
        // A count above the limit would overflow 12 * _Count, so the byte size is forced to
        // uint.MaxValue and passed to abl instead of a wrapped value.
        if (357913941 < _Count)
        {
            num = uint.MaxValue;
        }
        else if (num < 4096)
        {
            return (AufteilungDetail*)((num != 0) ? @new(num) : null);
        }
        return (AufteilungDetail*)abl(num);
    }

    internal static unsafe std.ig* akl(std.ig* c)
    {
        return c;
    }

    /// <summary>
    /// Same half-step growth for 24-byte KostCashKorrekturWert, bounded by 178956970, since
    /// 178956970 * 24 = 4294967280 is the largest fit in 32 bits.
    /// </summary>
    internal static unsafe uint ako(std.hn* c, uint _Newsize)
    {
        uint num = (uint)((*(int*)((nint)c + 8) - *(int*)c) / 24);
        uint num2 = num >> 1;
        if (num > 178956970 - num2)
        {
            return _Newsize;
        }
        uint num3 = num2 + num;
        if (num3 >= _Newsize)
        {
            return num3;
        }
        return _Newsize;
    }

    /// <summary>
    /// Forwards to amg through the std.hv view; akq does the same with amb and returns its result.
    /// </summary>
    internal static unsafe void akp(std.hn* c, KostCashKorrekturWert* _First, KostCashKorrekturWert* _Last, KostCashKorrekturWert* _Dest)
    {
        amg(_First, _Last, _Dest, (std.hv*)c);
    }

    internal static unsafe KostCashKorrekturWert* akq(std.hn* c, KostCashKorrekturWert* _First, KostCashKorrekturWert* _Last, KostCashKorrekturWert* _Dest)
    {
        return amb(_First, _Last, _Dest, (std.hv*)c);
    }

    internal static unsafe uint akr(std.hn* c)
    {
        return 178956970u;
    }

    /// <summary>
    /// Size in KostCashKorrekturWert elements: last minus first, divided by 24.
    /// </summary>
    internal static unsafe uint aks(std.hn* c)
    {
        return (uint)((*(int*)((nint)c + 4) - *(int*)c) / 24);
    }

    internal static unsafe KostCashKorrekturWert* akt(std.hv* c, uint _Count)
    {
        uint num = 24 * _Count;
        if (178956970 < _Count)
        {
            num = uint.MaxValue;
        }
        else if (num < 4096)
        {
            return (KostCashKorrekturWert*)((num != 0) ? @new(num) : null);
        }
        return (KostCashKorrekturWert*)abl(num);
    }

    internal static unsafe std.hv* aku(std.hv* c)
    {
        return c;
    }

    /// <summary>
    /// Buffer replacement for BankTransaktion. There are no per-element destructors, so the old
    /// block goes straight to ade with its 16-byte-rounded capacity. The new pointers are _Newvec
    /// plus size * 16 and plus capacity * 16.
    /// </summary>
    internal static unsafe void akw(std.hp* c, BankTransaktion* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint num = (uint)(*(int*)c);
        if (num != 0)
        {
            ade((void*)num, (uint)((((int)(uint)(*(int*)((nint)c + 8)) - (int)num) >> 4) * 16));
        }
        *(int*)c = (int)_Newvec;
        *(int*)((nint)c + 4) = (int)(_Newsize * 16 + (nint)_Newvec);
        *(int*)((nint)c + 8) = (int)(_Newcapacity * 16 + (nint)_Newvec);
    }

    /// <summary>
    /// Half-step growth for 16-byte elements, bounded by 268435455 (268435455 * 16 = 4294967280).
    /// Capacity 8 with a request of 9 returns 12.
    /// </summary>
    internal static unsafe uint akx(std.hp* c, uint _Newsize)
    {
        uint num = (uint)((*(int*)((nint)c + 8) - *(int*)c) >> 4);
        uint num2 = num >> 1;
        if (num > 268435455 - num2)
        {
            return _Newsize;
        }
        uint num3 = num2 + num;
        if (num3 >= _Newsize)
        {
            return num3;
        }
        return _Newsize;
    }

    /// <summary>
    /// Both aky and akz forward to amc through the std.hy view; akz also returns its result.
    /// </summary>
    internal static unsafe void aky(std.hp* c, BankTransaktion* _First, BankTransaktion* _Last, BankTransaktion* _Dest)
    {
        amc(_First, _Last, _Dest, (std.hy*)c);
    }

    internal static unsafe BankTransaktion* akz(std.hp* c, BankTransaktion* _First, BankTransaktion* _Last, BankTransaktion* _Dest)
    {
        return amc(_First, _Last, _Dest, (std.hy*)c);
    }

    internal static unsafe uint ala(std.hp* c)
    {
        return 268435455u;
    }

    /// <summary>
    /// Size in BankTransaktion elements: last minus first, shifted right by 4.
    /// </summary>
    internal static unsafe uint alb(std.hp* c)
    {
        return (uint)((*(int*)((nint)c + 4) - *(int*)c) >> 4);
    }

    internal static unsafe BankTransaktion* alc(std.hy* c, uint _Count)
    {
        uint num = 16 * _Count;
        if (268435455 < _Count)
        {
            num = uint.MaxValue;
        }
        else if (num < 4096)
        {
            return (BankTransaktion*)((num != 0) ? @new(num) : null);
        }
        return (BankTransaktion*)abl(num);
    }

    internal static unsafe std.hy* ald(std.hy* c)
    {
        return c;
    }
}
