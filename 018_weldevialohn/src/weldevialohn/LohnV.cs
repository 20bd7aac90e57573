/*
 * Wraps native payroll objects (personnel records, lists of them, payroll movements, companies,
 * settlements, standing orders, wage types and their texts, general data) in managed classes that
 * the rest of the program uses through interfaces. Each wrapper holds a raw native pointer and,
 * where its constructor is shown, takes a reference with IncUse. Its Dispose override gives that
 * reference back with DecUse; most release methods do this only while BOHelper reports a current
 * BO manager. Accessors read the native object through its methods or at fixed byte offsets, and
 * call GC.KeepAlive(this) so the wrapper cannot be finalized mid-access. The two list classes are
 * walked through their own enumerator classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using DorrinexCLI;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
    // Personal

    #region PersonalCLR

    public partial class PersonalCLR : DorrinexConnectObject, IPersonal
    {
        // Attribute
        protected unsafe Personal* m_pPersonal;
        /// <summary>
        /// Native context paired with the personnel record. ReleasePersonal neutralizes it and then
        /// drops its reference, after the record's own reference is gone.
        /// </summary>
        protected unsafe TBaseContext* m_pContext;

        /// <summary>
        /// Reads the number from the native base object. A disposed or empty wrapper (null pointer)
        /// yields 0, not an exception, so 0 cannot tell "no record" apart from a stored 0.
        /// </summary>
        protected unsafe long GetNummer()
        {
            Personal* personal = m_pPersonal;
            if (personal != null)
            {
                ulong num = personal->BaseObject.Nr;
                GC.KeepAlive(this);
                return (long)num;
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Same null-to-0 pattern as GetNummer, but the value comes from the static
        /// Personal.GetNrAlt helper instead of a direct field read.
        /// </summary>
        protected unsafe long GetNummerAlt()
        {
            Personal* personal = m_pPersonal;
            if (personal != null)
            {
                ulong num = Personal.GetNrAlt(personal);
                GC.KeepAlive(this);
                return (long)num;
            }
            GC.KeepAlive(this);
            return 0;
        }

        protected unsafe long GetNummerNeu()
        {
            Personal* personal = m_pPersonal;
            if (personal != null)
            {
                ulong num = Personal.GetNrNeu(personal);
                GC.KeepAlive(this);
                return (long)num;
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Stores a new number straight into the native base data, then lets the native side
        /// recount database usage. Nothing happens when m_pPersonal is null.
        /// </summary>
        protected unsafe void SetNummerNeu(long value)
        {
            // The unchecked cast keeps only the low 32 bits of the long. For example,
            // 0x1_0000_0005 is stored as 5, so NummerNeu can read back a different value than was
            // set.
            Personal* personal = m_pPersonal;
            if (personal != null)
            {
                *(int*)((IntPtr)Personal.BaseDaten(personal) + 120) = unchecked((int)value);
                // Reads the 32-bit value at offset 68 of the record. The usage correction below
                // runs only when that value is non-zero.
                Personal* personal2 = m_pPersonal;
                uint num = (uint)(*(int*)((IntPtr)personal2 + 68));
                if (num != 0u)
                {
                    uint prodNr = num;
                    DbBase* table = Personal.BaseDaten(personal2);
                    TBaseObject.CorrectDBInUseCount(prodNr, table);
                    // The offset-68 value is read again through m_pPersonal rather than reusing
                    // num. Both reads see the same record because nothing in between replaces the
                    // pointer.
                    TBaseObject.ActiveCorrectionUpdate(*(int*)((IntPtr)m_pPersonal + 68), false);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads NuProPs from the record's PI part and returns 0 when there is no native record.
        /// </summary>
        protected unsafe long GetLaufendeNummer()
        {
            Personal* personal = m_pPersonal;
            if (personal != null)
            {
                // The cast to uint before widening means the result is always between 0 and
                // 4294967295. A 32-bit pattern of all ones comes out as 4294967295, not -1.
                ulong num = (uint)personal->PI.NuProPs;
                GC.KeepAlive(this);
                return (long)num;
            }
            GC.KeepAlive(this);
            return 0;
        }

        protected unsafe long GetPID()
        {
            Personal* personal = m_pPersonal;
            if (personal != null)
            {
                ulong num = personal->PI.PId;
                GC.KeepAlive(this);
                return (long)num;
            }
            GC.KeepAlive(this);
            return 0;
        }


        /// <summary>
        /// Drops both native references held by this wrapper. When no BO manager is current, the
        /// method does nothing and both pointers are kept, so a later call can still release them.
        /// </summary>
        private unsafe void ReleasePersonal()
        {
            // The release order is record first, then context. Both pointers are nulled after
            // their DecUse, so a second call (for example Dispose after a finalizer run) finds
            // null and does not decrement twice.
            if (BOHelper.GetCurrentBOManager() != null)
            {
                Personal* personal = m_pPersonal;
                if (personal != null)
                {
                    personal->BaseObject.DecUse();
                }
                m_pPersonal = null;
                TBaseContext* context = m_pContext;
                if (context != null)
                {
                    // The context is neutralized while it still holds our reference. The pointer
                    // is then re-read before DecUse, in case neutralizing changed the field.
                    context->NeutralizeBaseObject();
                    context = m_pContext;
                    if (context != null)
                    {
                        context->BaseObject.DecUse();
                    }
                    m_pContext = null;
                }
            }
        }

        /// <summary>
        /// Both branches release the native references. The early return sits inside try, so the
        /// finally still runs, and base.Dispose always receives the same disposing flag.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleasePersonal();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                this.ReleasePersonal();
                return;
            }
            finally
            {
                base.Dispose(false);
            }
        }

        // Properties
        public virtual long Nummer
        {
            get
            {
                return GetNummer();
            }
        }

        public virtual long NummerAlt
        {
            get
            {
                return GetNummerAlt();
            }
        }

        public virtual long NummerNeu
        {
            get
            {
                return GetNummerNeu();
            }
            set
            {
                SetNummerNeu(value);
            }
        }

        public virtual long LaufendeNummer
        {
            get
            {
                return GetLaufendeNummer();
            }
        }

        public virtual long PID
        {
            get
            {
                return GetPID();
            }
        }

        public virtual string Name
        {
            get
            {
                return GetName();
            }
        }

        public virtual string RvVersNr
        {
            get
            {
                return GetRvVersNr();
            }
        }

        // Methoden

        public virtual IPersonalVersion GetVersion(int version, int monat, int jahr, [MarshalAs(UnmanagedType.U1)] bool bNichtAbgerechnet)
        {
            // Forwards to the five-argument overload, adding false as the last argument.
            return GetVersion(version, monat, jahr, bNichtAbgerechnet, false);
        }

        /// <summary>
        /// Shortest overload. It fixes bNichtAbgerechnet to false and goes through the
        /// four-argument version, so both defaults apply.
        /// </summary>
        public virtual IPersonalVersion GetVersion(int version, int monat, int jahr)
        {
            return GetVersion(version, monat, jahr, false);
        }

        /// <summary>
        /// Wraps an existing native version pointer without looking it up. IntPtr.Zero gives null
        /// rather than a wrapper, and the wrapper is built with 0 as its second argument.
        /// </summary>
        public virtual unsafe IPersonalVersion GetVersion(IntPtr version)
        {
            PersonalVersion* ptr = (PersonalVersion*)version.ToPointer();
            if (ptr != null)
            {
                GC.KeepAlive(this);
                return new PersonalVersionImpl(ptr, 0);
            }
            return null;
        }

        /// <summary>
        /// Asks the native record, through Personal.GetStorniert, whether it is cancelled. Without
        /// a record the answer is false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsStorniert()
        {
            Personal* personal = m_pPersonal;
            if (personal != null)
            {
                bool flag = Personal.GetStorniert(personal);
                GC.KeepAlive(this);
                return flag;
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Uses Personal.bNrAlt to report whether an earlier record exists. False when the wrapper
        /// holds no record.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool HasPrevPersonal()
        {
            Personal* personal = m_pPersonal;
            if (personal != null)
            {
                bool flag = Personal.bNrAlt(personal);
                GC.KeepAlive(this);
                return flag;
            }
            GC.KeepAlive(this);
            return false;
        }
    }
    #endregion

    #region PersonalListe

    public partial class PersonalListe : DorrinexConnectObject, IPersonalListe
    {
        // Attribute
        protected unsafe PersonalEnum* m_pPersonalEnum;
        /// <summary>
        /// The personnel item reported as current. The constructor sets it to null, and
        /// PersonalEnumerator.Current returns exactly this field.
        /// </summary>
        protected IPersonal m_Current;

        // Konstruktoren

        public unsafe PersonalListe(PersonalEnum* pEnum)
        {
            // If anything before flag = true throws, the finally calls base.Dispose(true), so a
            // half-built wrapper is cleaned up by the base class. The IncUse only happens for a
            // non-null enum.
            bool flag = false;
            try
            {
                this.m_pPersonalEnum = pEnum;
                if (pEnum != null)
                {
                    pEnum->BaseObject.IncUse();
                }
                this.m_Current = null;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Gives back the enum reference taken in the constructor, but only while a BO manager is
        /// current. The pointer is nulled so repeated calls are harmless.
        /// </summary>
        private unsafe void ReleaseEnum()
        {
            if (BOHelper.GetCurrentBOManager() != null)
            {
                PersonalEnum* personalEnum = m_pPersonalEnum;
                if (personalEnum != null)
                {
                    personalEnum->BaseObject.DecUse();
                }
                m_pPersonalEnum = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseEnum();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                this.ReleaseEnum();
                return;
            }
            finally
            {
                base.Dispose(false);
            }
        }


        // Methoden

        public virtual unsafe int GetCount()
        {
            // Returns 0 for a released or null enum.
            PersonalEnum* personalEnum = m_pPersonalEnum;
            if (personalEnum != null)
            {
                uint num = personalEnum->GetCount();
                GC.KeepAlive(this);
                // The native count is unsigned. The unchecked cast turns values above int.MaxValue
                // into negative numbers, for example 4294967295 becomes -1.
                return unchecked((int)num);
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// Each call returns a new enumerator bound to this list, so separate foreach loops each
        /// start from position -1.
        /// </summary>
        public virtual IEnumerator GetEnumerator()
        {
            return new PersonalEnumerator(this);
        }

        public virtual IPersonal GetCurrent()
        {
            return m_Current;
        }
    }

    #endregion

    #region PersonalEnumerator

    /// <summary>
    /// Enumerator over a PersonalListe. It keeps its own position counter, but the items themselves
    /// come from the list's GetNext and GetCurrent.
    /// </summary>
    public class PersonalEnumerator : IEnumerator, IDisposable
    {
        // Attribute
        private int m_CurrentPos;

        /// <summary>
        /// The list being walked. Dispose sets it to null, and any MoveNext or Current after that
        /// throws NullReferenceException.
        /// </summary>
        private PersonalListe m_Liste;

        public PersonalEnumerator(PersonalListe personalliste)
        {
            this.m_Liste = personalliste;
            // Starts before the first element, as IEnumerator requires.
            this.m_CurrentPos = -1;
        }

        private void ReleaseListe()
        {
            this.m_Liste = null;
        }

        // Methoden
        public virtual object Current
        {
            get
            {
                // Does not use m_CurrentPos. It returns whatever the list currently reports
                // through GetCurrent.
                IPersonal current = this.m_Liste.GetCurrent();
                GC.KeepAlive(this);
                return current;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            // The position counter goes up on every call, even when GetNext returns null and
            // enumeration ends.
            this.m_CurrentPos++;
            // Enumeration continues as long as the list's GetNext produces a non-null result.
            bool flag = this.m_Liste.GetNext() != null;
            if (flag)
            {
                GC.KeepAlive(this);
            }
            return flag;
        }

        public virtual void Reset()
        {
            // Only the counter is reset. The list is not told, so what GetNext returns after Reset
            // depends on the list itself.
            this.m_CurrentPos = -1;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseListe();
        }

        /// <summary>
        /// Standard dispose pattern: release the list link, then suppress finalization, since there
        /// is nothing further to finalize.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
    #endregion

    #region LohnBewegung

    /// <summary>
    /// Managed wrapper for one native payroll movement. It holds one counted reference for its
    /// lifetime.
    /// </summary>
    public class LohnBewegungImpl : DorrinexConnectObject, ILohnBewegung
    {
        protected unsafe LohnBewegung* m_pBewegung;

        /// <summary>
        /// Takes a reference only for a non-null pointer. If the constructor throws before flag is
        /// set, the finally runs base.Dispose(true).
        /// </summary>
        public unsafe LohnBewegungImpl(LohnBewegung* pBewegung)
        {
            bool flag = false;
            try
            {
                m_pBewegung = pBewegung;
                if (pBewegung != null)
                {
                    pBewegung->BaseObject.IncUse();
                }
                GC.KeepAlive(this);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private unsafe void ReleaseBewegung()
        {
            if (BOHelper.GetCurrentBOManager() != null)
            {
                LohnBewegung* lohnBewegung = this.m_pBewegung;
                if (lohnBewegung != null)
                {
                    lohnBewegung->BaseObject.DecUse();
                }
                this.m_pBewegung = null;
            }
        }

        /// <summary>
        /// The disposing path returns inside try and the other path falls through. In both cases
        /// the finally passes the same flag on to base.Dispose after ReleaseBewegung.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseBewegung();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                ReleaseBewegung();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
    #endregion

    #region Betrieb

    public partial class BetriebImpl : DorrinexConnectObject, ILohnBetrieb
    {
        protected unsafe LohnBetrieb* m_pBetrieb;

        /// <summary>
        /// Same acquire pattern as the other wrappers: store the pointer, IncUse when non-null, and
        /// dispose through the base class if construction fails.
        /// </summary>
        public unsafe BetriebImpl(LohnBetrieb* pBetrieb)
        {
            bool flag = false;
            try
            {
                m_pBetrieb = pBetrieb;
                if (pBetrieb != null)
                {
                    pBetrieb->BaseObject.IncUse();
                }
                GC.KeepAlive(this);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private unsafe void ReleaseBetrieb()
        {
            if (BOHelper.GetCurrentBOManager() != null)
            {
                LohnBetrieb* lohnBetrieb = this.m_pBetrieb;
                if (lohnBetrieb != null)
                {
                    lohnBetrieb->BaseObject.DecUse();
                }
                this.m_pBetrieb = null;
            }
        }

        /// <summary>
        /// Turns the company's country code from GetLaenderkennzeichen into its three-letter form
        /// with LohnGlobal.GetISO3Laenderkennzeichen.
        /// </summary>
        public virtual string GetISO3Laenderkennzeichen()
        {
            string iSO3Laenderkennzeichen = LohnGlobal.GetISO3Laenderkennzeichen(GetLaenderkennzeichen());
            GC.KeepAlive(this);
            return iSO3Laenderkennzeichen;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseBetrieb();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                ReleaseBetrieb();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    #endregion

    #region PersonalAbrechnung

    public partial class PersonalAbrechnungImpl : DorrinexConnectObject, IPersonalAbrechnung
    {
        // Attribute
        protected unsafe PersonalAbrechnung* m_pAbr;
        /// <summary>
        /// Change date returned as-is by AenderungsDatum. Nothing shown here assigns it, so it
        /// keeps default(DateTime) unless set elsewhere in this class.
        /// </summary>
        protected DateTime m_AenderungsDatum;

        /// <summary>
        /// Releases the settlement reference only while a BO manager is current. Otherwise the
        /// pointer is left in place.
        /// </summary>
        private unsafe void ReleaseAbrechnung()
        {
            if (BOHelper.GetCurrentBOManager() != null)
            {
                PersonalAbrechnung* pAbr = m_pAbr;
                if (pAbr != null)
                {
                    pAbr->BaseObject.DecUse();
                }
                m_pAbr = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseAbrechnung();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                ReleaseAbrechnung();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        // Properties
        public virtual DateTime AenderungsDatum
        {
            // Returns the cached field and does not read the native settlement.
            get
            {
                return m_AenderungsDatum;
            }
        }
    }

    #endregion

    #region PersonalDauerauftrag

    public partial class PersonalDauerauftragCLR : DorrinexConnectObject, IPersonalDauerauftrag
    {
        // Attribute
        private unsafe PersonalDauerauftrag* m_pPersonalDauerauftrag;
        private unsafe PersonalVersion* m_pPersonalVersion;

        // Konstruktoren
        public unsafe PersonalDauerauftragCLR(PersonalDauerauftrag* pPersonalDauerauftrag)
        {
            // Acquire pattern: store the pointer, IncUse when non-null, and let base.Dispose(true)
            // clean up if an exception escapes before flag is set.
            bool flag = false;
            try
            {
                this.m_pPersonalDauerauftrag = pPersonalDauerauftrag;
                if (pPersonalDauerauftrag != null)
                {
                    pPersonalDauerauftrag->BaseObject.IncUse();
                }
                GC.KeepAlive(this);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Unlike most release methods in this file, this one does not check
        /// BOHelper.GetCurrentBOManager(). It drops the reference whenever the pointer is non-null.
        /// </summary>
        private unsafe void ReleaseDauerauftrag()
        {
            PersonalDauerauftrag* pPersonalDauerauftrag = this.m_pPersonalDauerauftrag;
            if (pPersonalDauerauftrag != null)
            {
                pPersonalDauerauftrag->BaseObject.DecUse();
            }
            this.m_pPersonalDauerauftrag = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseDauerauftrag();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                ReleaseDauerauftrag();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        // Methoden
        public virtual unsafe double GetArbeitnehmerbeitrag()
        {
            // These methods dereference m_pPersonalDauerauftrag without a null check, so they must
            // only be called before Dispose.
            double result = 0.0;
            // The employer share is returned only when the multiplier mode is PDAUFTRAG_AGUMLAGEN.
            // Every other mode gives 0.0.
            if (PersonalDauerauftrag.enum_AGAnteilMultiplikator.PDAUFTRAG_AGUMLAGEN == this.m_pPersonalDauerauftrag->GetAGbAVMultiplikator())
            {
                result = this.m_pPersonalDauerauftrag->bAv_GetAGAnteil();
            }
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe enum_bAVVetragGeprueft GetbAVVetragGeprueft()
        {
            // Starts from the state stored natively. It may be overridden below only when that
            // state is NichtGeprueft.
            enum_bAVVetragGeprueft geprueft = this.m_pPersonalDauerauftrag->GetbAVVetragGeprueftLage();
            // The override applies only when both conditions hold: the stored state is unchecked
            // and bAv_BRSGSVAG reports true.
            if (enum_bAVVetragGeprueft.NichtGeprueft == geprueft && this.m_pPersonalDauerauftrag->bAv_BRSGSVAG())
            {
                // BU100_VORSORGE maps to bAV_LAGE_NICHT_GEEIGNET and BU100_REMA maps to the
                // forwarding variant. Any other mode leaves the result at NichtGeprueft.
                if (PersonalDauerauftrag.enum_BerechnungUmHundert.BU100_VORSORGE == this.m_pPersonalDauerauftrag->GetBerechnungUm100())
                {
                    geprueft = enum_bAVVetragGeprueft.bAV_LAGE_NICHT_GEEIGNET;
                }
                else if (PersonalDauerauftrag.enum_BerechnungUmHundert.BU100_REMA == this.m_pPersonalDauerauftrag->GetBerechnungUm100())
                {
                    geprueft = enum_bAVVetragGeprueft.bAV_LAGE_NICHT_GEEIGNET_WEITERLEITEN_REMA;
                }
            }
            GC.KeepAlive(this);
            return geprueft;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool GetBRSGSVAG()
        {
            // Passes the native bAv_BRSGSVAG flag straight through. It needs a live pointer.
            bool flag = this.m_pPersonalDauerauftrag->bAv_BRSGSVAG();
            GC.KeepAlive(this);
            return flag;
        }

        public virtual unsafe WeldeVia.Definitions.Lohn.ZahlungsPeriode GetZahlungsPeriode()
        {
            // The payment period is the single byte at offset 132 of the native base data, cast
            // directly to the enum. Unknown byte values become unnamed enum values.
            WeldeVia.Definitions.Lohn.ZahlungsPeriode zahlungsPeriode = (WeldeVia.Definitions.Lohn.ZahlungsPeriode)(*(byte*)((IntPtr)this.m_pPersonalDauerauftrag->GetBaseDaten() + 132));
            GC.KeepAlive(this);
            return zahlungsPeriode;
        }

        public virtual unsafe string GetArbeitgeberLohnArt()
        {
            // Takes the wage type from GetLohnArt first and falls back to base data only when that
            // result is zero or negative.
            int num = (int)this.m_pPersonalDauerauftrag->GetLohnArt();
            if (num <= 0)
            {
                // The fallback is the unsigned 16-bit value at offset 128 of the base data, used
                // only when it is greater than zero.
                if (*(ushort*)((IntPtr)m_pPersonalDauerauftrag->GetBaseDaten() + 128) > 0)
                {
                    num = (int)(*(ushort*)((IntPtr)m_pPersonalDauerauftrag->GetBaseDaten() + 128));
                }
            }
            string result = string.Empty;
            // Positive numbers become their decimal text and anything else gives string.Empty. For
            // example, GetLohnArt 0 and a stored 4711 give "4711", while 0 and 0 give "".
            if (num > 0)
            {
                result = num.ToString();
            }
            GC.KeepAlive(this);
            return result;
        }
    }

    #endregion

    #region Lohnart

    public partial class LohnartImpl : DorrinexConnectObject, ILohnart
    {
        // Attribute
        protected int m_Version;
        protected unsafe Lohnart* m_pLohnart;
        protected unsafe TObjectData* m_pDaten;
        protected readonly Dictionary<string, string> m_GeleseneDaten;

        // Konstruktoren
        public unsafe LohnartImpl(Lohnart* pVersion)
        {
            // The dictionary is created before the try, so it exists even when construction fails
            // and base.Dispose(true) runs.
            m_GeleseneDaten = new Dictionary<string, string>();
            bool flag = false;
            try
            {
                m_pLohnart = pVersion;
                if (pVersion != null)
                {
                    pVersion->BaseObject.IncUse();
                }
                GC.KeepAlive(this);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Releases both the wage-type pointer and the data pointer, but only while a BO manager is
        /// current. Each is nulled after DecUse so a repeat call does not decrement again.
        /// </summary>
        private unsafe void ReleaseLohnart()
        {
            if (BOHelper.GetCurrentBOManager() != null)
            {
                Lohnart* pLohnart = this.m_pLohnart;
                if (pLohnart != null)
                {
                    pLohnart->BaseObject.DecUse();
                }
                this.m_pLohnart = null;
                TObjectData* pDaten = this.m_pDaten;
                if (pDaten != null)
                {
                    pDaten->BaseObject.DecUse();
                }
                this.m_pDaten = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseLohnart();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                ReleaseLohnart();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        // Properties
        public virtual unsafe bool Modified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The modified flag is the byte at offset 73 of the native wage type, and any
                // non-zero byte counts as true.
                bool flag = *(byte*)((IntPtr)this.m_pLohnart + 73) != 0;
                GC.KeepAlive(this);
                return flag;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Only true is acted on. Assigning false leaves the native byte unchanged, so this
                // property can set the flag but never clear it.
                if (value)
                {
                    Lohnart* pLohnart = this.m_pLohnart;
                    *(sbyte*)((IntPtr)pLohnart + 73) = 1;
                    // A non-zero 32-bit value at offset 68 is needed before any update is pushed.
                    // With 0 only the flag byte changes.
                    uint prodNr = (uint)(*(int*)((IntPtr)pLohnart + 68));
                    if (prodNr != 0u)
                    {
                        // ActiveCorrectionUpdate is called only when IsObjectInUse reports the
                        // object as not in use.
                        bool flag = TBaseObject.IsObjectInUse(prodNr, false, pLohnart);
                        if (!flag)
                        {
                            TBaseObject.ActiveCorrectionUpdate(*(int*)((IntPtr)this.m_pLohnart + 68), this.m_pLohnart, 0, 0, false);
                        }
                    }
                }
                GC.KeepAlive(this);
            }
        }

        // Methoden
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsProgrammLA()
        {
            // Checks the wage-type number against LohnGlobal.IsSystemLohnart. It dereferences
            // m_pLohnart without a null check.
            bool systemLohnart = LohnGlobal.IsSystemLohnart(m_pLohnart->GetNummer());
            GC.KeepAlive(this);
            return systemLohnart;
        }

        /// <summary>
        /// Returns 0 when the wrapper holds no native wage type.
        /// </summary>
        public virtual unsafe int GetNummer()
        {
            Lohnart* pLohnart = this.m_pLohnart;
            if (pLohnart != null)
            {
                uint nummer = pLohnart->GetNummer();
                GC.KeepAlive(this);
                // Unsigned numbers above int.MaxValue come back negative because of the unchecked
                // cast.
                return unchecked((int)nummer);
            }
            GC.KeepAlive(this);
            return 0;
        }

        public virtual unsafe int GetPlan()
        {
            Lohnart* pLohnart = this.m_pLohnart;
            if (pLohnart != null)
            {
                // Returns the plan from the native object cast to int, and 0 when the pointer is
                // null.
                int plan = (int)pLohnart->GetPlan();
                GC.KeepAlive(this);
                return plan;
            }
            GC.KeepAlive(this);
            return 0;
        }
    }

    #endregion

    #region LohnartTexte

    public partial class LohnartTexteImpl : DorrinexConnectObject, ILohnartTexte
    {
        // Attribute
        private unsafe LohnartTextEnum* m_pEnum;

        /// <summary>
        /// Acquire pattern written as a pointer swap: release the old reference, store the new one
        /// and take a reference.
        /// </summary>
        public unsafe LohnartTexteImpl(LohnartTextEnum* pEnum)
        {
            // m_pEnum is cleared first. The swap below therefore only stores pEnum and calls
            // IncUse when pEnum is non-null, and a null pEnum leaves the field null.
            m_pEnum = null;
            bool flag = false;
            try
            {
                LohnartTextEnum* pEnum2 = this.m_pEnum;
                if (pEnum2 != pEnum)
                {
                    if (pEnum2 != null)
                    {
                        pEnum2->BaseObject.DecUse();
                    }
                    this.m_pEnum = pEnum;
                    if (pEnum != null)
                    {
                        pEnum->BaseObject.IncUse();
                    }
                }
                GC.KeepAlive(this);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private unsafe void ReleaseEnum()
        {
            LohnartTextEnum* pEnum = this.m_pEnum;
            if (pEnum != null)
            {
                pEnum->BaseObject.DecUse();
            }
            this.m_pEnum = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseEnum();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                ReleaseEnum();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        // Properties
        public virtual unsafe uint LohnartenTextTyp
        {
            get
            {
                // Gives 0 when the enum has been released or was never set.
                LohnartTextEnum* pEnum = this.m_pEnum;
                if (pEnum != null)
                {
                    uint lohnartenTextTyp = pEnum->LohnartenTextTyp;
                    GC.KeepAlive(this);
                    return lohnartenTextTyp;
                }
                GC.KeepAlive(this);
                return 0U;
            }
        }
    }

    #endregion

    #region LohnartListe

    public partial class LohnartListe : DorrinexConnectObject, ILohnartListe
    {
        // Attribute
        protected unsafe LohnartEnumPure* m_pLohnartEnum;
        // Konstruktoren
        public unsafe LohnartListe(LohnartEnumPure* pEnum)
        {
            // If construction throws before flag is set, base.Dispose(true) runs. A null pEnum is
            // stored without taking a reference.
            bool flag = false;
            try
            {
                m_pLohnartEnum = pEnum;
                if (pEnum != null)
                {
                    pEnum->BaseObject.IncUse();
                }
                GC.KeepAlive(this);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Drops the enum reference regardless of whether a BO manager is current, then nulls the
        /// field.
        /// </summary>
        private unsafe void ReleaseEnum()
        {
            LohnartEnumPure* pLohnartEnum = this.m_pLohnartEnum;
            if (pLohnartEnum != null)
            {
                pLohnartEnum->BaseObject.DecUse();
            }
            this.m_pLohnartEnum = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseEnum();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                ReleaseEnum();
            }
            finally
            {
                base.Dispose(false);
            }
        }


        // Methoden
        public virtual IEnumerator GetEnumerator()
        {
            // A new enumerator per call. It reads items by index through GetAt.
            return new LohnartEnumerator(this);
        }

        public virtual unsafe string GetName()
        {
            // StringConvert wraps the native name. It is disposed in finally, after the converted
            // string has been taken, so the result does not depend on it afterwards.
            StringConvert stringConvert = null;
            string result;
            try
            {
                stringConvert = new StringConvert(m_pLohnartEnum->GetName());
                // The implicit conversion from StringConvert yields the managed string before
                // disposal.
                result = stringConvert;
                GC.KeepAlive(this);
            }
            finally
            {
                if (stringConvert != null)
                {
                    ((IDisposable)stringConvert).Dispose();
                }
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsBasislohnartenplan()
        {
            // The base-plan flag is the byte at offset 216 of the native enum, and any non-zero
            // value means true.
            bool flag = *(byte*)((IntPtr)m_pLohnartEnum + 216) != 0;
            GC.KeepAlive(this);
            return flag;
        }
    }

    #endregion

    #region LohnartEnumerator

    /// <summary>
    /// Index-based enumerator over a LohnartListe. The position starts at -1 and each step asks the
    /// list for the element at the next index.
    /// </summary>
    public class LohnartEnumerator : IEnumerator, IDisposable
    {
        // Attribute
        private int m_CurrentPos;

        private LohnartListe m_Liste;

        public LohnartEnumerator(LohnartListe lohnartliste)
        {
            this.m_Liste = lohnartliste;
            this.m_CurrentPos = -1;
        }

        private void ReleaseListe()
        {
            m_Liste = null;
        }

        // Methoden
        public virtual object Current
        {
            get
            {
                // Each read of Current calls GetAt again with the current position, so repeated
                // reads each return the result of a separate GetAt call.
                ILohnart result = m_Liste.GetAt(m_CurrentPos);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            // The position advances before the lookup and stays advanced when the lookup fails.
            // For a list of two, positions 0 and 1 return true, and position 2 returns false and
            // stays at 2.
            int num = m_CurrentPos + 1;
            m_CurrentPos = num;
            ILohnart lohnart = m_Liste.GetAt(num);
            // The object fetched here only tests whether an element exists. It is disposed right
            // away, and the item itself is fetched again through Current.
            if (lohnart != null)
            {
                ((IDisposable)lohnart).Dispose();
                GC.KeepAlive(this);
                return true;
            }
            return false;
        }

        public virtual void Reset()
        {
            // Resets only the index, so the next MoveNext probes index 0 again.
            this.m_CurrentPos = -1;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.ReleaseListe();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    #endregion

    #region AllgDaten

    public partial class AllgemeineDatenImpl : DorrinexConnectObject, IAllgemeineDaten
    {
        // Attribute
        protected unsafe LohnAllgDaten* m_pAllg;

        /// <summary>
        /// Releases the general-data reference only while a BO manager is current. The pointer is
        /// nulled after DecUse.
        /// </summary>
        private unsafe void ReleaseAllgDaten()
        {
            if (BOHelper.GetCurrentBOManager() != null)
            {
                LohnAllgDaten* pAllg = this.m_pAllg;
                if (pAllg != null)
                {
                    pAllg->BaseObject.DecUse();
                }
                this.m_pAllg = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseAllgDaten();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                ReleaseAllgDaten();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        // Methoden
        public virtual unsafe double GetKVMonatBBG()
        {
            // Each getter in this group reads one numbered field through GetAllgDatenFeldwert with
            // false as the second argument. Without native data it returns 0.0.
            LohnAllgDaten* pAllg = this.m_pAllg;
            if (pAllg != null)
            {
                double allgDatenFeldwert = pAllg->GetAllgDatenFeldwert(13, false);
                GC.KeepAlive(this);
                return allgDatenFeldwert;
            }
            GC.KeepAlive(this);
            return 0.0;
        }

        public virtual unsafe double GetSatzPV()
        {
            LohnAllgDaten* pAllg = this.m_pAllg;
            if (pAllg != null)
            {
                // Same lookup as GetKVMonatBBG, using field number 10.
                double allgDatenFeldwert = pAllg->GetAllgDatenFeldwert(10, false);
                GC.KeepAlive(this);
                return allgDatenFeldwert;
            }
            GC.KeepAlive(this);
            return 0.0;
        }

        public virtual unsafe double GetZuschlagKinderlos()
        {
            LohnAllgDaten* pAllg = this.m_pAllg;
            if (pAllg != null)
            {
                // Same lookup, using field number 19.
                double allgDatenFeldwert = pAllg->GetAllgDatenFeldwert(19, false);
                GC.KeepAlive(this);
                return allgDatenFeldwert;
            }
            GC.KeepAlive(this);
            return 0.0;
        }

        public virtual unsafe double GetZuschlagAN()
        {
            LohnAllgDaten* pAllg = this.m_pAllg;
            if (pAllg != null)
            {
                // Same lookup, using field number 86.
                double allgDatenFeldwert = pAllg->GetAllgDatenFeldwert(86, false);
                GC.KeepAlive(this);
                return allgDatenFeldwert;
            }
            GC.KeepAlive(this);
            return 0.0;
        }
    }

    #endregion
}
