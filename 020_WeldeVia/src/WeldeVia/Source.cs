/*
 * Managed wrappers around native, reference-counted objects reached through Module1: single orders
 * of two kinds, containers of them, and a transfer entry point. Each wrapper holds one raw
 * pointer. Its getters copy that pointer into a local, call the matching native accessor when it
 * is non-null, and otherwise return a fixed fallback such as 0, an empty string or a chosen enum
 * member. Native strings become managed strings through a StringConvert that is disposed right
 * after the conversion. In Wirtschaftsauftrag, WirtschaftsauftragContainer and Auftrag, both
 * Dispose(true) and Dispose(false) end in TObject_Release on the held pointer. After that the
 * field is null and every getter falls back to its default.
 */
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    /// <summary>
    /// Wraps one native WA_Auftrag and exposes its fields read-only. The wrapper owns exactly one
    /// reference, taken in the constructor and dropped in ReleaseNative.
    /// </summary>
    public class Wirtschaftsauftrag : DorrinexConnectObject, IWirtschaftsauftrag
    {
        /// <summary>
        /// Null before construction stores a pointer and again after ReleaseNative. Every getter
        /// tests it on each call, so a disposed wrapper answers with fallbacks instead of calling
        /// into native code.
        /// </summary>
        protected unsafe WA_Auftrag* m_pAuftrag;

        /// <summary>
        /// A null pAuftrag is accepted: no reference is taken, and the object behaves like a
        /// disposed one from the start.
        /// </summary>
        public unsafe Wirtschaftsauftrag(WA_Auftrag* pAuftrag)
        {
            // Clearing the field first means current below is always null here. The swap therefore
            // only stores and AddRefs the new pointer, and nothing is released during
            // construction.
            this.m_pAuftrag = null;
            bool constructed = false;
            try
            {
                WA_Auftrag* current = this.m_pAuftrag;
                // Swap rule: release the old pointer with TObject_Release, store the new one, then acquire it
                // with TObject_AddRef. Each TObject_AddRef must be matched by exactly one TObject_Release, which ReleaseNative
                // performs.
                if (current != pAuftrag)
                {
                    if (current != null)
                        Module1.TObject_Release((TObject*)current);
                    this.m_pAuftrag = pAuftrag;
                    // The null check keeps TObject_AddRef from being called with a null pointer
                    // when the wrapper is built empty.
                    if (pAuftrag != null)
                        Module1.TObject_AddRef((TObject*)pAuftrag);
                }
                // Keeps the wrapper reachable until the reference has been taken, so a finalizer
                // cannot run ReleaseNative partway through construction.
                GC.KeepAlive(this);
                constructed = true;
            }
            finally
            {
                // If anything above threw, constructed stays false and Dispose(true) releases
                // whatever reference was already stored. A half-built wrapper therefore does not
                // keep the native object alive.
                if (!constructed)
                    this.Dispose(true);
            }
        }

        /// <summary>
        /// Drops the single owned reference and nulls the field. A second call sees null and skips
        /// TObject_Release, so repeated disposal releases only once.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            WA_Auftrag* pAuftrag = this.m_pAuftrag;
            if (pAuftrag != null)
                Module1.TObject_Release((TObject*)pAuftrag);
            this.m_pAuftrag = null;
        }

        /// <summary>
        /// Only forwards to ReleaseNative. It is the step Dispose(true) runs, while Dispose(false)
        /// calls ReleaseNative directly.
        /// </summary>
        private void Destroy()
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// The native int is cast to WA_Modus. Without a pointer the result is WA_Modus_INVALID,
        /// which lets callers tell an empty or disposed wrapper from a real mode.
        /// </summary>
        public virtual unsafe WA_Modus Modus
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    int num = Module1.WA_Auftrag_GetModus(pAuftrag);
                    // Placed after the native call so the garbage collector cannot finalize this
                    // wrapper, and release the pointer, while WA_Auftrag_GetModus is still
                    // running. Every accessor in this document repeats the pattern.
                    GC.KeepAlive(this);
                    return (WA_Modus)num;
                }
                GC.KeepAlive(this);
                return WA_Modus.WA_Modus_INVALID;
            }
        }

        /// <summary>
        /// Returns 0 when no pointer is held, which callers cannot tell apart from a native mandant
        /// of 0.
        /// </summary>
        public virtual unsafe uint Mandant
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    uint num = Module1.WA_Auftrag_GetMandant(pAuftrag);
                    GC.KeepAlive(this);
                    return num;
                }
                GC.KeepAlive(this);
                return 0U;
            }
        }

        /// <summary>
        /// A null pointer gives ProjektSachgebiet.Kfz. Auftrag.Projekt differs here and falls back
        /// to __iUnset instead.
        /// </summary>
        public virtual unsafe ProjektSachgebiet Projekt
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    int num = Module1.WA_Auftrag_GetProjekt(pAuftrag);
                    GC.KeepAlive(this);
                    return (ProjektSachgebiet)num;
                }
                GC.KeepAlive(this);
                return ProjektSachgebiet.Kfz;
            }
        }

        public virtual unsafe double Kontonummer
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    // The raw value from WA_Auftrag_GetKontonummer is passed through dba before it is returned as a
                    // double.
                    double num = Module1.dba(Module1.WA_Auftrag_GetKontonummer(pAuftrag));
                    GC.KeepAlive(this);
                    return num;
                }
                // With no pointer the result is 0.0, the same as a native account number of zero
                // after dba.
                GC.KeepAlive(this);
                return 0.0;
            }
        }

        public virtual unsafe string Referencenumber
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    // The native string goes to StringConvert and is turned into a managed string
                    // with op_Implicit. The converter is disposed at the end of the using block,
                    // after that string has been produced. Every string getter below follows the
                    // same shape and returns "" when no pointer is held.
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetReferencenumber(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        /// <summary>
        /// True only when WA_Auftrag_GetFirma returns exactly 1. A result of 0, any other byte such
        /// as 2, or a missing pointer all give false.
        /// </summary>
        public virtual unsafe bool Firma
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null && Module1.WA_Auftrag_GetFirma(pAuftrag) == (byte)1)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                else
                    return false;
            }
        }

        public virtual unsafe string Land
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetLand(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Name
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetName(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Strasse
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetStrasse(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Hausnummer
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetHausnummer(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Zusatz
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetZusatz(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string PLZ
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetPLZ(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Ort
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetOrt(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Rechtsform
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetRechtsform(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string BerechtigtesInteresse
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetBerechtigtesInteresse(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Auskunftssprache
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetAuskunftssprache(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Geschaeftszeichen
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetGeschaeftszeichen(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Produkttyp
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetProdukttyp(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Waehrung
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetWaehrung(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Kreditabfrage
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetKreditabfrage(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Erledigung
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetErledigung(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        public virtual unsafe string Sonstiges
        {
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    using (StringConvert stringConvert = new StringConvert(Module1.WA_Auftrag_GetSonstiges(pAuftrag)))
                    {
                        string str = stringConvert.op_Implicit();
                        GC.KeepAlive(this);
                        return str;
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                    return "";
                }
            }
        }

        /// <summary>
        /// Same rule as Firma: only a native byte of exactly 1 yields true.
        /// </summary>
        public virtual unsafe bool MonitoringAuftrag
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null && Module1.WA_Auftrag_GetMonitoringAuftrag(pAuftrag) == (byte)1)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Same rule again: exactly 1 is true, and anything else or a null pointer is false.
        /// </summary>
        public virtual unsafe bool MonitoringZeitraum
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null && Module1.WA_Auftrag_GetMonitoringZeitraum(pAuftrag) == (byte)1)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Same one-byte rule as the other flags, applied to WA_Auftrag_GetMonitoringPlus.
        /// </summary>
        public virtual unsafe bool MonitoringPlus
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                WA_Auftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null && Module1.WA_Auftrag_GetMonitoringPlus(pAuftrag) == (byte)1)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns the raw pointer without TObject_AddRef, so the caller shares this wrapper's
        /// reference rather than owning one. After Dispose it returns null.
        /// WirtschaftsauftragContainer.DeleteAuftrag uses it to hand the order to native code.
        /// </summary>
        public unsafe WA_Auftrag* GetObject()
        {
            return this.m_pAuftrag;
        }

        /// <summary>
        /// Both branches reach base.Dispose through finally, so the base class is disposed even
        /// when releasing the native reference throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose(true) goes through Destroy, and the finalizer path calls ReleaseNative
            // directly. Both drop the same single reference.
            if (disposing)
            {
                try
                {
                    this.Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

    }

    /// <summary>
    /// Wraps a native container of credit-report orders. The pointer is released through TObject_Release on
    /// dispose, like the single order.
    /// </summary>
    public partial class WirtschaftsauftragContainer : DorrinexConnectObject, IWirtschaftsauftragContainer
    {
        /// <summary>
        /// Owned container reference. After ReleaseNative it is null, which sends every method
        /// below to its fallback result.
        /// </summary>
        protected unsafe WA_AuftraegeContainer* m_pAuftraege;

        /// <summary>
        /// Nulls the field after releasing, so a repeated call skips TObject_Release and the
        /// reference is dropped only once.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            WA_AuftraegeContainer* pauftraegeContainer = this.m_pAuftraege;
            if (pauftraegeContainer != null)
                Module1.TObject_Release((TObject*)pauftraegeContainer);
            this.m_pAuftraege = null;
        }

        private void Destroy()
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Returns -1 when the container pointer is null, or when auftrag is null or is not a
        /// Wirtschaftsauftrag, because the as cast yields null in both cases. For example, passing
        /// another IWirtschaftsauftrag implementation gives -1 without any native call.
        /// </summary>
        public virtual unsafe int DeleteAuftrag(IWirtschaftsauftrag auftrag)
        {
            WA_AuftraegeContainer* pauftraegeContainer = this.m_pAuftraege;
            Wirtschaftsauftrag wirtschaftsauftrag = auftrag as Wirtschaftsauftrag;
            if (pauftraegeContainer != null && wirtschaftsauftrag != null)
            {
                WA_AuftraegeContainer* auftraege = pauftraegeContainer;
                // The order's pointer is passed without a new reference, and the order wrapper
                // keeps its own. If that order is already disposed, GetObject returns null, and
                // the native call receives null.
                WA_Auftrag* pAuftrag = wirtschaftsauftrag.GetObject();
                // The trailing 0 is passed to WA_AuftraegeContainer_DeleteAuftrag unchanged, and the native result is returned as
                // is.
                int num = Module1.WA_AuftraegeContainer_DeleteAuftrag(auftraege, pAuftrag, 0);
                GC.KeepAlive(this);
                return num;
            }
            else
            {
                GC.KeepAlive(this);
                return -1;
            }
        }

        /// <summary>
        /// The native count arrives as an int and is cast to uint, so 0 stays 0. In the default
        /// unchecked context a negative value such as -1 would become 4294967295. With no container
        /// the result is 0.
        /// </summary>
        public virtual unsafe uint GetCount()
        {
            int num = 0;
            WA_AuftraegeContainer* pauftraegeContainer = this.m_pAuftraege;
            if (pauftraegeContainer != null)
                num = Module1.WA_AuftraegeContainer_GetCount(pauftraegeContainer);
            GC.KeepAlive(this);
            return (uint)num;
        }

        public virtual unsafe int SortBy(WA_AuftragSortBy sortBy, [MarshalAs(UnmanagedType.U1)] bool descending)
        {
            // Starts at -1, so a missing container pointer reports -1. Any other value is the
            // result of WA_AuftraegeContainer_SortBy, passed on unchanged.
            int num = -1;
            WA_AuftraegeContainer* pauftraegeContainer = this.m_pAuftraege;
            if (pauftraegeContainer != null)
                num = Module1.WA_AuftraegeContainer_SortBy(pauftraegeContainer, sortBy, (byte)(descending ? 1 : 0));
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// Same shape as the single order: Destroy or ReleaseNative runs first, and base.Dispose
        /// runs in finally either way.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public partial class Auftrag : DorrinexConnectObject, IAuftrag
    {
        /// <summary>
        /// Private, so derived classes such as Bescheid reach it only through GetTAuftrag.
        /// </summary>
        private unsafe TAuftrag* m_pAuftrag;

        protected uint _mandantNr;

        /// <summary>
        /// Cached string values keyed by uint. Refresh empties this map in place.
        /// </summary>
        protected System.Collections.Generic.Dictionary<uint, string> _dataString;

        /// <summary>
        /// Cached double values keyed by uint. Refresh clears this map together with the string
        /// map.
        /// </summary>
        protected System.Collections.Generic.Dictionary<uint, double> _dataDouble;

        /// <summary>
        /// Pairs of byte arrays keyed by uint. Refresh leaves this map untouched.
        /// </summary>
        protected System.Collections.Generic.Dictionary<uint, Tuple<byte[],byte[]>> _verarbAuftragData;

        /// <summary>
        /// Handed out as is by Bescheide. Refresh does not clear it.
        /// </summary>
        protected System.Collections.Generic.List<IBescheid> _bescheidAuftraege;

        /// <summary>
        /// Releases the one owned reference and nulls the field, so IsNull turns true and repeated
        /// calls do nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            TAuftrag* pAuftrag = this.m_pAuftrag;
            if (pAuftrag != null)
                Module1.TObject_Release((TObject*)pAuftrag);
            this.m_pAuftrag = null;
        }

        private void Destroy()
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Raw pointer with no TObject_AddRef. It is null after Dispose, which is the case
        /// Bescheid.Status tests for.
        /// </summary>
        public unsafe TAuftrag* GetTAuftrag()
        {
            return this.m_pAuftrag;
        }

        /// <summary>
        /// True both for an order built around null and for one that has been disposed, because
        /// ReleaseNative nulls the field.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsNull()
        {
            return this.m_pAuftrag == null;
        }

        /// <summary>
        /// The native ushort widens to uint, so the range is 0 to 65535. The value 0 also comes
        /// back when no pointer is held.
        /// </summary>
        public virtual unsafe uint AuftragForm
        {
            get
            {
                TAuftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    ushort num = Module1.TAuftrag_GetAuftragForm(pAuftrag);
                    GC.KeepAlive(this);
                    return (uint)num;
                }
                GC.KeepAlive(this);
                return 0U;
            }
        }

        /// <summary>
        /// Getter and setter cast between EnumAuftStatus and AuftragStatus by numeric value, so
        /// each member maps to the one with the same number in the other enum. Created is the
        /// fallback when no pointer is held.
        /// </summary>
        public virtual unsafe AuftragStatus Status
        {
            get
            {
                TAuftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    EnumAuftStatus enumAuftStatus = Module1.TAuftrag_GetStatus(pAuftrag);
                    GC.KeepAlive(this);
                    return (AuftragStatus)enumAuftStatus;
                }
                GC.KeepAlive(this);
                return AuftragStatus.Created;
            }
            set
            {
                TAuftrag* pAuftrag = this.m_pAuftrag;
                // With no pointer the assigned status is dropped without any error.
                if (pAuftrag != null)
                    Module1.TAuftrag_SetStatus(pAuftrag, (EnumAuftStatus)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The native project id is a ushort cast to ProjektSachgebiet. __iUnset marks a missing
        /// pointer.
        /// </summary>
        public virtual unsafe ProjektSachgebiet Projekt
        {
            get
            {
                TAuftrag* pAuftrag = this.m_pAuftrag;
                if (pAuftrag != null)
                {
                    ushort num = Module1.TAuftrag_GetPrjId(pAuftrag);
                    GC.KeepAlive(this);
                    return (ProjektSachgebiet)num;
                }
                GC.KeepAlive(this);
                return ProjektSachgebiet.__iUnset;
            }
        }

        /// <summary>
        /// The setter body is empty, so assigned values are discarded. The Obsolete attribute makes
        /// the compiler warn at each use.
        /// </summary>
        [Obsolete("Use WkDwDocId instead")]
        public virtual int DocId
        {
            set
            {
            }
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so callers that add or remove items change
        /// this order's own list.
        /// </summary>
        public virtual System.Collections.Generic.List<IBescheid> Bescheide
        {
            get
            {
                return this._bescheidAuftraege;
            }
        }

        /// <summary>
        /// Clears the cached string and double maps in place and keeps the dictionary instances. A
        /// null map is skipped, and the native order is not touched.
        /// </summary>
        public virtual void Refresh()
        {
            Dictionary<uint, double> dataDouble;
            Dictionary<uint, string> dataString = this._dataString;
            if (dataString != null)
            {
                dataString.Clear();
            }
            dataDouble = this._dataDouble;
            if (dataDouble != null)
            {
                dataDouble.Clear();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both branches release the owned reference, with Destroy on the disposing path and
        /// ReleaseNative on the finalizer path, before base.Dispose runs in finally.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

    public partial class AuftragContainer : DorrinexConnectObject, IAuftragContainer, IAuftragValidator
    {
        /// <summary>
        /// Owned native container reference, released only by ReleaseNative.
        /// </summary>
        protected unsafe TAuftraege* m_pAuftraege;

        /// <summary>
        /// GetCount returns this field without calling native code. The count therefore reflects
        /// whatever was last stored here, not the native container's current size.
        /// </summary>
        protected uint _count;

        /// <summary>
        /// Nulls the field after releasing, so a second call skips TObject_Release.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            TAuftraege* pAuftraege = this.m_pAuftraege;
            if (pAuftraege != null)
                Module1.TObject_Release((TObject*)pAuftraege);
            this.m_pAuftraege = null;
        }

        public virtual uint GetCount()
        {
            return this._count;
        }

        /// <summary>
        /// Only the disposing branch releases the native reference. On the finalizer path this
        /// override passes straight to base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseNative();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// An Auftrag whose Status reads as text. Pointer handling and Dispose are inherited from
    /// Auftrag unchanged.
    /// </summary>
    public class Bescheid : Auftrag, IBescheid
    {
        /// <summary>
        /// Forwards the pointer to the Auftrag constructor.
        /// </summary>
        public unsafe Bescheid(TAuftrag* pAuftrag)
          : base(pAuftrag)
        {
        }

        /// <summary>
        /// It has the same name as Auftrag.Status, so it hides that property. Code holding the
        /// object as Bescheid gets a string, and code holding it as Auftrag still sees the
        /// AuftragStatus property.
        /// </summary>
        public virtual unsafe string Status
        {
            get
            {
                TAuftrag* tauftrag = this.GetTAuftrag();
                // Only the Uebernommen state maps to text. Every other state, and a released
                // pointer, gives an empty string.
                if (tauftrag != null && Module1.TAuftrag_GetStatus(tauftrag) == EnumAuftStatus.Uebernommen)
                {
                    GC.KeepAlive(this);
                    return "übernommen";
                }
                else
                    return string.Empty;
            }
        }

    }

    public partial class ElsterCliBase : DorrinexConnectObject
    {
        /// <summary>
        /// Native certificate info held for this wrapper.
        /// </summary>
        protected unsafe CertInfo* m_pCertInfo;

        /// <summary>
        /// Native Elster object, handed out raw by GetBOElster.
        /// </summary>
        protected unsafe BOElster* m_pElster;

        /// <summary>
        /// Native Datego object held next to the other two pointers.
        /// </summary>
        protected unsafe BODatego* m_pDatego;

        /// <summary>
        /// Returns the stored pointer without TObject_AddRef, so the caller does not gain its own
        /// reference.
        /// </summary>
        public unsafe BOElster* GetBOElster()
        {
            return this.m_pElster;
        }

        /// <summary>
        /// DestroyBase runs only when disposing. The finalizer path goes straight to
        /// base.Dispose(false).
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyBase();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// Entry point for transfers; cleanup is layered on ElsterCliBase.
    /// </summary>
    public class ElsterCli : ElsterCliBase, IElster
    {
        public ElsterCli()
        {
        }

        /// <summary>
        /// Runs first in Dispose(true), ahead of the ElsterCliBase cleanup reached through
        /// base.Dispose.
        /// </summary>
        private void DestroyElster()
        {
        }

        /// <summary>
        /// Builds a filter with auftragForm "1101", vj "0" and prjid "0", asks a new
        /// AuftragContainer for the matching orders, and reads Count only to discard it. The method
        /// returns -1 on every call, whatever the query finds.
        /// </summary>
        public virtual int Uebertragung(IList<IAuftrag> auftraege, ref IList<string> meldungen, int modus)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("auftragForm", "1101");
            dictionary.Add("vj", "0");
            dictionary.Add("prjid", "0");
            IDictionary<string, string> filter = dictionary;
            _ = new AuftragContainer().GetAuftraege(filter).Count;
            GC.KeepAlive(this);
            return -1;
        }

        /// <summary>
        /// DestroyElster runs first, and base.Dispose follows in finally, so
        /// ElsterCliBase.DestroyBase still runs if DestroyElster throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyElster();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
