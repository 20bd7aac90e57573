/*
 * Wraps native cost-accounting objects: bank connections and their manager, cost-center layout
 * schemas, row schemas and column schemas. Each wrapper holds one native pointer, reads and writes
 * named fields through Module1, and keeps itself alive with GC.KeepAlive across each native call.
 * Schema item lists are converted both ways: GetZeilenItems unpacks native sListInfo entries into
 * ZeilenItem objects, and the SetList and SetZeilenItems methods build new native pointer lists
 * from managed items. ZeilenSchema caches its two lists once they have been read and writes them
 * back only in Save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Controlling.DataContainer;
using Dorrinex.CLI.Base;

namespace weldeviacontrolling
{
    // Zweite Hälften der Klassen aus WeldeVia.Controlling.cs: Konstruktoren und die übrigen
    // Interface-Member, über die nativen Objekte wie ihre Nachbarn.

    public partial class Bankverbindung
    {
        /// <summary>
        /// The name lives in the native field "Name". The return converts the StringConvert to a
        /// string before the using block disposes it.
        /// </summary>
        public virtual unsafe string Bezeichnung
        {
            get
            {
                using(StringConvert tmpStr = new StringConvert(Module1.Feld(m_pTKostBankverbindung, "Name")))
                {
                    GC.KeepAlive(this);
                    return tmpStr;
                }
            }
            set
            {
                Module1.SetFeld(m_pTKostBankverbindung, "Name", value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read through the numeric accessor Zahl and cast to ulong; the setter hands the ulong to
        /// SetFeld unchanged.
        /// </summary>
        public virtual unsafe ulong Fibukonto
        {
            get
            {
                ulong result=(ulong)Module1.Zahl(m_pTKostBankverbindung, "Fibukonto");
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.SetFeld(m_pTKostBankverbindung, "Fibukonto", value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Only sets the wrapper's _lock flag. The native object is not touched, and the result is
        /// always 0.
        /// </summary>
        public virtual int Lock()
        {
            this._lock=true;
            return 0;
        }

        /// <summary>
        /// Only clears _lock; always returns 0.
        /// </summary>
        public virtual int UnLock()
        {
            this._lock=false;
            return 0;
        }

        /// <summary>
        /// Module1.Speichern gets no reference to this connection, so nothing here limits it to
        /// this object. Its result is passed through unchanged.
        /// </summary>
        public virtual int Save()
        {
            return Module1.Speichern();
        }
    }

    public partial class KontenVerwaltung
    {
        /// <summary>
        /// The account manager of the project's cash management (its bank connections); a null
        /// pointer leaves the wrapper empty.
        /// </summary>
        public unsafe KontenVerwaltung(TBasisKostKreis* pTKK)
        {
            // The Kreis pointer is cast to the account manager type, so the manager is the Kreis
            // object itself rather than a child looked up in it.
            try
            {
                this.m_pTKontenverwaltung=(TKostCashKontenVerwaltung*)pTKK;
                if(pTKK!=null)
                {
                    DorrinexServer.dorrinex_tbx.DorrinexTobject(pTKK);
                }
            }
            catch
            {
                // If registration throws, the base part is disposed before the exception is
                // rethrown, so whatever it holds is released for a wrapper the caller never
                // receives.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>0 und die Bankverbindung; -1 und null, wenn es die Nummer nicht gibt.</summary>
        public virtual unsafe int Get(int nummer, out ICashBankverbindung bankverbindung)
        {
            // Searched by number among the "Bankverbindung" children; every hit gets a fresh
            // wrapper in the out value.
            TKostBankverbindung* p=Module1.Suche<TKostBankverbindung>(m_pTKontenverwaltung, "Bankverbindung", nummer);
            bankverbindung=p==null ? null : new Bankverbindung(p);
            GC.KeepAlive(this);
            return p==null ? -1 : 0;
        }

        public virtual unsafe ICashBankverbindung GetAt(int position)
        {
            // The position goes straight to Kind. A null result comes back as null, not as an
            // exception.
            TKostBankverbindung* p=Module1.Kind<TKostBankverbindung>(m_pTKontenverwaltung, "Bankverbindung", position);
            GC.KeepAlive(this);
            return p==null ? null : new Bankverbindung(p);
        }

        /// <summary>Neue Bankverbindung hinter den anderen; -1 und null, wenn die Nummer vergeben ist.</summary>
        public virtual unsafe int CreateBankverbindung(int nummer, string bezeichnung, out ICashBankverbindung bankverbindung)
        {
            bankverbindung=null;
            // Counted before Neu adds the new connection, so its position equals the number
            // already present. For example, it gets 3 when three exist, which places it after
            // them.
            int anzahl=Module1.Anzahl(m_pTKontenverwaltung, "Bankverbindung");
            TKostBankverbindung* p=Module1.Neu<TKostBankverbindung>(m_pTKontenverwaltung, "Bankverbindung", nummer);
            // When Neu fails, nothing has been named or positioned, and the out value stays null
            // from the first line.
            if(p==null)
            {
                return -1;
            }
            Module1.SetFeld(p, "Name", bezeichnung);
            RWrapperControling.CashBankverbindung_Set_ulPosition(p, (uint)anzahl);
            bankverbindung=new Bankverbindung(p);
            GC.KeepAlive(this);
            return 0;
        }

        public virtual unsafe int Delete(int nummer)
        {
            // Loeschen's result is returned unchanged, whatever it signals.
            int result=Module1.Loeschen(m_pTKontenverwaltung, "Bankverbindung", nummer);
            GC.KeepAlive(this);
            return result;
        }
    }

    public partial class KostenStellenSchema
    {
        /// <summary>
        /// Registers the native schema; its number at this moment is kept as OriginalCreatedNumber.
        /// </summary>
        public unsafe KostenStellenSchema(TKostLayoutSchema* pTKostLayoutSchema)
        {
            try
            {
                // _originalCreatedNumber is read once here, so renumbering the schema later leaves
                // it at the number seen at construction. With a null pointer it is never set.
                this.m_pTKostLayoutSchema=pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {
                    DorrinexServer.dorrinex_tbx.DorrinexTobject(pTKostLayoutSchema);
                    _originalCreatedNumber=RWrapperControling.KostenStellenschema_Get_ulNummer(pTKostLayoutSchema);
                }
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>Writes the list into the native schema; only the number and the display flags of each item are kept there.</summary>
        unsafe private TPtrList* SetList(IList<KostenStellenItem> items)
        {
            // A fresh native list is built on every call and returned to the caller. A null items
            // argument gives an empty native list rather than null.
            TPtrList* list=RWrapperControling.TPtrList_Create();
            foreach(KostenStellenItem item in items ?? new List<KostenStellenItem>())
            {
                // Each entry gets its own native block from Module1.@new, and the booleans are
                // stored as bytes 1 or 0.
                TKostLayoutSchema.sListInfo* pListInfo=(TKostLayoutSchema.sListInfo*)Module1.@new((uint)sizeof(TKostLayoutSchema.sListInfo));
                pListInfo->uiNummer=(uint)item.Nummer;
                pListInfo->iSchemaTraegerFunktion=item.TraegerFunktion;
                pListInfo->bDetailed=(byte)(item.IsDetailed ? 1 : 0);
                pListInfo->bExpanded=(byte)(item.IsExpanded ? 1 : 0);
                pListInfo->bWithoutRange=(byte)(item.IsWithoutRange ? 1 : 0);
                pListInfo->bAddParentBefore=(byte)(item.IsAddParentBefore ? 1 : 0);
                RWrapperControling.TPtrList_Add(list, pListInfo);
            }
            GC.KeepAlive(this);
            return list;
        }

        public virtual unsafe string Bezeichnung
        {
            get
            {
                // Same "Name" field and string conversion as the other wrappers; the string is
                // produced before StringConvert is disposed.
                using(StringConvert tmpStr = new StringConvert(Module1.Feld(m_pTKostLayoutSchema, "Name")))
                {
                    GC.KeepAlive(this);
                    return tmpStr;
                }
            }
            set
            {
                Module1.SetFeld(m_pTKostLayoutSchema, "Name", value);
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe string ChangeDate
        {
            get
            {
                // DateTime.MinValue means no change date and is returned as an empty string. Any
                // other date is formatted with the "g" pattern (short date and short time in the
                // current culture), so the text differs between cultures.
                DateTime result=Module1.Datum(m_pTKostLayoutSchema, "Geaendert");
                GC.KeepAlive(this);
                return result==DateTime.MinValue ? string.Empty : result.ToString("g");
            }
        }

        public virtual unsafe string ChangeUser
        {
            get
            {
                using(StringConvert tmpStr = new StringConvert(Module1.Feld(m_pTKostLayoutSchema, "Benutzer")))
                {
                    GC.KeepAlive(this);
                    return tmpStr;
                }
            }
        }

        /// <summary>Neu ist ein Schema, das noch nie gespeichert wurde.</summary>
        public virtual bool IsNew
        {
            // Rests only on ChangeDate being empty, that is, on the native "Geaendert" date being
            // DateTime.MinValue.
            get { return ChangeDate.Length==0; }
        }

        /// <summary>
        /// No locking is done; this and UnLockObject always return 0.
        /// </summary>
        public virtual int LockObject()
        {
            return 0;
        }

        public virtual int UnLockObject()
        {
            return 0;
        }
    }

    /// <summary>
    /// The row schema as 002 uses it (IZeilenSchema), over the same native layout schema as its
    /// IConfigData view.
    /// </summary>
    public partial class ZeilenSchema : IZeilenSchema
    {
        /// <summary>
        /// Same registration as KostenStellenSchema. It reads the original number through the same
        /// KostenStellenschema_Get_ulNummer accessor, since both wrap a TKostLayoutSchema.
        /// </summary>
        public unsafe ZeilenSchema(TKostLayoutSchema* pTKostLayoutSchema)
        {
            try
            {
                this.m_pTKostLayoutSchema=pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {
                    DorrinexServer.dorrinex_tbx.DorrinexTobject(pTKostLayoutSchema);
                    _originalCreatedNumber=RWrapperControling.KostenStellenschema_Get_ulNummer(pTKostLayoutSchema);
                }
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Flags in ulFlag1 as GetList reads them: bits 31..27 bold, italic, higher, grey, page
        /// break, bits 26..24 graphic, zero values, decimals, bits 23..20 empty line, bit 19
        /// collapsed; bFlag10 quantity as amount.
        /// </summary>
        unsafe private IList<ZeilenItem> GetZeilenItems(TPtrList* pTPtrList)
        {
            // Null entries in the native list are skipped, so the managed list can be shorter than
            // the native one.
            IList<ZeilenItem> list=new List<ZeilenItem>();
            foreach(IntPtr d in Module1.Daten(pTPtrList))
            {
                TKostLayoutSchema.sListInfo* pListInfo=(TKostLayoutSchema.sListInfo*)d;
                if(pListInfo==null)
                {
                    continue;
                }
                ZeilenItem tmpItem=new ZeilenItem();
                tmpItem.Nummer=(int)pListInfo->uiNummer;
                using(StringConvert tmpStr = new StringConvert(&pListInfo->sArt))
                {
                    tmpItem.Bezeichnung=tmpStr;
                }
                // Entries with number 0 get an empty Typ, and GetType is not called for them.
                tmpItem.Typ=pListInfo->uiNummer>0 ? GetType(pListInfo->uiTyp) : string.Empty;
                // Each flag is one bit, read by shifting it down and masking with 1. For example,
                // ulFlag1 0x80080000 gives IsBold and IsCollapsed and no other flag.
                uint flags=pListInfo->ulFlag1;
                tmpItem.IsBold=(flags>>31 & 1)!=0;
                tmpItem.IsItalic=(flags>>30 & 1)!=0;
                tmpItem.IsHigher=(flags>>29 & 1)!=0;
                tmpItem.IsGrey=(flags>>28 & 1)!=0;
                tmpItem.IsChangePage=(flags>>27 & 1)!=0;
                tmpItem.IsGraphic=(flags>>26 & 1)!=0;
                tmpItem.IsNullValue=(flags>>25 & 1)!=0;
                tmpItem.IsDecimal=(flags>>24 & 1)!=0;
                // True if any of bits 23..20 is set. SetZeilenItems writes back only bit 20, so
                // 0x00300000 reads as an empty line and is saved as 0x00100000.
                tmpItem.IsEmptyLine=(flags & 0X00F00000)!=0;
                tmpItem.IsCollapsed=(flags>>19 & 1)!=0;
                tmpItem.IsQuantityAsAmount=pListInfo->bFlag10!=0;
                list.Add(tmpItem);
            }
            GC.KeepAlive(this);
            return list;
        }

        unsafe private TPtrList* SetZeilenItems(IList<ZeilenItem> items)
        {
            // Only uiNummer, ulFlag1, bFlag10 and sArt are written; uiTyp is not. A null list
            // gives an empty native list, and each call returns a new one.
            TPtrList* list=RWrapperControling.TPtrList_Create();
            foreach(ZeilenItem item in items ?? new List<ZeilenItem>())
            {
                TKostLayoutSchema.sListInfo* pListInfo=(TKostLayoutSchema.sListInfo*)Module1.@new((uint)sizeof(TKostLayoutSchema.sListInfo));
                pListInfo->uiNummer=(uint)item.Nummer;
                // Uses the bits GetZeilenItems reads. Bold plus collapsed gives 1u<<31 | 1u<<19 =
                // 0x80080000.
                pListInfo->ulFlag1=(item.IsBold ? 1u<<31 : 0)|(item.IsItalic ? 1u<<30 : 0)|(item.IsHigher ? 1u<<29 : 0)|(item.IsGrey ? 1u<<28 : 0)
                    |(item.IsChangePage ? 1u<<27 : 0)|(item.IsGraphic ? 1u<<26 : 0)|(item.IsNullValue ? 1u<<25 : 0)|(item.IsDecimal ? 1u<<24 : 0)
                    |(item.IsEmptyLine ? 1u<<20 : 0)|(item.IsCollapsed ? 1u<<19 : 0);
                pListInfo->bFlag10=(byte)(item.IsQuantityAsAmount ? 1 : 0);
                Module1.Set(&pListInfo->sArt, item.Bezeichnung);
                RWrapperControling.TPtrList_Add(list, pListInfo);
            }
            GC.KeepAlive(this);
            return list;
        }

        public virtual int Nummer
        {
            // Maps the IZeilenSchema number onto Number with no conversion.
            get { return Number; }
            set { Number=value; }
        }

        public virtual unsafe string Bezeichnung
        {
            get
            {
                using(StringConvert tmpStr = new StringConvert(Module1.Feld(m_pTKostLayoutSchema, "Name")))
                {
                    GC.KeepAlive(this);
                    return tmpStr;
                }
            }
            set
            {
                Module1.SetFeld(m_pTKostLayoutSchema, "Name", value);
                GC.KeepAlive(this);
            }
        }

        // The lists 002 edits in place (it binds them and moves their items); Save writes them.
        IList<ZeilenItem> _listIncluded, _listExcluded;

        unsafe IList<ZeilenItem> IZeilenSchema.ListIncluded
        {
            // Null when there is no native schema. Otherwise the list is loaded from the native
            // included list on first read and then kept, so the caller's edits stay in memory
            // until Save. Setting null makes the next read load from the native list again.
            get { return m_pTKostLayoutSchema==null ? null : _listIncluded ?? (_listIncluded=GetZeilenItems(RWrapperControling.KostenStellenschema_Get_pIncludedList(m_pTKostLayoutSchema))); }
            set { _listIncluded=value; }
        }

        unsafe IList<ZeilenItem> IZeilenSchema.ListExcluded
        {
            // Same caching as ListIncluded, over the native excluded list.
            get { return m_pTKostLayoutSchema==null ? null : _listExcluded ?? (_listExcluded=GetZeilenItems(RWrapperControling.KostenStellenschema_Get_pExcludedList(m_pTKostLayoutSchema))); }
            set { _listExcluded=value; }
        }

        public virtual unsafe string ChangeDate
        {
            get
            {
                DateTime result=Module1.Datum(m_pTKostLayoutSchema, "Geaendert");
                GC.KeepAlive(this);
                return result==DateTime.MinValue ? string.Empty : result.ToString("g");
            }
        }

        public virtual unsafe string ChangeUser
        {
            get
            {
                using(StringConvert tmpStr = new StringConvert(Module1.Feld(m_pTKostLayoutSchema, "Benutzer")))
                {
                    GC.KeepAlive(this);
                    return tmpStr;
                }
            }
        }

        public virtual bool IsNew
        {
            get { return ChangeDate.Length==0; }
        }

        public virtual unsafe int Save(IKostkreis kostkreis)
        {
            // Only a list that was read or set is written back, each time as a newly built native
            // list. Both writes happen before SaveLegacyObject, so the native schema already holds
            // them when it runs. With neither list touched, only SaveLegacyObject runs.
            if(m_pTKostLayoutSchema!=null && _listIncluded!=null)
                RWrapperControling.KostenStellenschema_Set_pIncludedList(m_pTKostLayoutSchema, SetZeilenItems(_listIncluded));
            if(m_pTKostLayoutSchema!=null && _listExcluded!=null)
                RWrapperControling.KostenStellenschema_Set_pExcludedList(m_pTKostLayoutSchema, SetZeilenItems(_listExcluded));
            return SaveLegacyObject();
        }
    }

    public partial class SpaltenSchema
    {
        /// <summary>
        /// Copies every column field one to one into a new native sSpalte: strings go through
        /// Module1.Set and IsHide becomes byte 1 or 0. A null list gives an empty native list, and
        /// the caller gets a new list on every call.
        /// </summary>
        unsafe private TPtrList* SetList(IList<SpaltenItem> items)
        {
            TPtrList* list=RWrapperControling.TPtrList_Create();
            foreach(SpaltenItem item in items ?? new List<SpaltenItem>())
            {
                TKostSpaltenSchema.sSpalte* pSpaltenItem=(TKostSpaltenSchema.sSpalte*)Module1.@new((uint)sizeof(TKostSpaltenSchema.sSpalte));
                pSpaltenItem->uiWertart=item.Wertart;
                pSpaltenItem->uiIstPlan=item.IstPlan;
                pSpaltenItem->uiIstPlanOp=item.IstPlanOp;
                pSpaltenItem->iPlanIdx=item.PlanIdx;
                pSpaltenItem->iPlanIdxOp=item.PlanIdxOp;
                pSpaltenItem->uiBetragMenge=item.BetragMenge;
                pSpaltenItem->uiBetragMengeOp=item.BetragMengeOp;
                pSpaltenItem->uiPeriode=item.Periode;
                pSpaltenItem->uiPeriodeOp=item.PeriodeOp;
                pSpaltenItem->uiMonat=item.Monat;
                pSpaltenItem->uiMonatOp=item.MonatOp;
                pSpaltenItem->iMonatOffset=item.MonatOffset;
                pSpaltenItem->iMonatOffsetOp=item.MonatOffsetOp;
                Module1.Set(&pSpaltenItem->str_Formula, item.Formula);
                Module1.Set(&pSpaltenItem->str_FormulaOp, item.FormulaOp);
                pSpaltenItem->dKonstante=item.Konstante;
                pSpaltenItem->dKonstanteOp=item.KonstanteOp;
                pSpaltenItem->uiVorKomma=item.AnzVorkomma;
                pSpaltenItem->uiNachKomma=item.AnzNachkomma;
                pSpaltenItem->uiPotenz=item.Potenz;
                pSpaltenItem->uiGrafik=item.Grafik;
                Module1.Set(&pSpaltenItem->sTitel1, item.Titel1);
                Module1.Set(&pSpaltenItem->sTitel2, item.Titel2);
                Module1.Set(&pSpaltenItem->sTitel3, item.Titel3);
                Module1.Set(&pSpaltenItem->sTitel4, item.Titel4);
                pSpaltenItem->bHide=(byte)(item.IsHide ? 1 : 0);
                RWrapperControling.TPtrList_Add(list, pSpaltenItem);
            }
            GC.KeepAlive(this);
            return list;
        }

        public virtual unsafe string Bezeichnung
        {
            get
            {
                using(StringConvert tmpStr = new StringConvert(Module1.Feld(m_pTKostSpaltenSchema, "Name")))
                {
                    GC.KeepAlive(this);
                    return tmpStr;
                }
            }
            set
            {
                Module1.SetFeld(m_pTKostSpaltenSchema, "Name", value);
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe string ChangeDate
        {
            get
            {
                // Same MinValue rule as the other schemas: an unset date becomes empty text, which
                // is what IsNew checks.
                DateTime result=Module1.Datum(m_pTKostSpaltenSchema, "Geaendert");
                GC.KeepAlive(this);
                return result==DateTime.MinValue ? string.Empty : result.ToString("g");
            }
        }

        public virtual unsafe string ChangeUser
        {
            get
            {
                using(StringConvert tmpStr = new StringConvert(Module1.Feld(m_pTKostSpaltenSchema, "Benutzer")))
                {
                    GC.KeepAlive(this);
                    return tmpStr;
                }
            }
        }

        public virtual bool IsNew
        {
            get { return ChangeDate.Length==0; }
        }

        /// <summary>
        /// Nothing is locked; this and UnLockObject always return 0.
        /// </summary>
        public virtual int LockObject()
        {
            return 0;
        }

        public virtual int UnLockObject()
        {
            return 0;
        }
    }
}
