/*
 * Wraps native controlling objects (a bank connection, an account list, cost-centre, row and
 * column schemas) as disposable managed objects. Each wrapper holds a raw pointer to its native
 * struct and forwards property reads, writes and saves to the static RWrapperControling functions,
 * mostly returning a neutral default when the pointer is null. The schema classes copy native
 * linked pointer lists into new managed item lists on every read, so edits to a returned list
 * reach the native side only through a list setter. Disposal hands the pointer to
 * RWrapperDrittertechnik.DorrinexTObject and nulls it, and each native access ends with
 * GC.KeepAlive(this).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using System.Runtime.ExceptionServices;
using System.Security;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Controlling.DataContainer;
using Dorrinex.CLI.Base;
using weldevia;
using BCTypes;
using GlobTypes;


namespace weldeviacontrolling
{
    public partial class Bankverbindung : DorrinexConnectObject, ICashBankverbindung
    {
        // Das Datenobjekt
        unsafe TKostBankverbindung* m_pTKostBankverbindung=null;
        private bool _lock = false;

        /// <summary>
        /// Binds the wrapper to an existing native bank connection; a null pointer is stored as is,
        /// and it is not registered.
        /// </summary>
        public unsafe Bankverbindung(TKostBankverbindung* pTKostBankverbindung)
        {
            try
            {
                this.m_pTKostBankverbindung=pTKostBankverbindung;
                // Only a real pointer is passed to DorrinexTobject; a null one would leave nothing
                // to register.
                if(pTKostBankverbindung!=null)
                {
                    DorrinexServer.dorrinex_tbx.DorrinexTobject(pTKostBankverbindung);
                }
                this._lock=false;
            }
            catch
            {
                // If registration throws, the base object is disposed before the exception is
                // rethrown, so a half-built wrapper does not stay alive with base resources held.
                base.Dispose(true);            
                throw;
            }
        }
        // -------------------------------- Private-Methoden --------------------------------
        void DisposeManaged()
        {
            // Managed and unmanaged disposal do the same thing here, because the only resource is
            // the native pointer.
            DisposeUnmanaged();
        }
        unsafe void DisposeUnmanaged()
        {
            // The pointer is copied to a local first, so the release call and the null check act
            // on the same value.
            TKostBankverbindung* tmp=m_pTKostBankverbindung;
            if((tmp!=null))
            {
                // The native object is handed back through DorrinexTObject, the same call the
                // other wrappers in this file use on release.
                RWrapperDrittertechnik.DorrinexTObject(tmp);
            }
            // Nulling the field makes a second Dispose a no-op: the null check above skips the
            // release the next time.
            m_pTKostBankverbindung=null;
        }

        // -------------------------------- ICashBankverbindung -----------------------------------

        public  virtual unsafe int Nummer
        {
            get 
            {
                // Unlike the schema wrappers, this getter does no null check and passes the
                // pointer straight through. The native unsigned number is cast to int, so in an
                // unchecked context a value such as 0x80000000 comes back as -2147483648.
                int result=(int)RWrapperControling.CashBankverbindung_Get_ulNummer(m_pTKostBankverbindung);
                // KeepAlive holds this wrapper reachable until the native call has returned, so a
                // finalizer running Dispose(false) cannot release the struct while it is still
                // being read.
                GC.KeepAlive(this);
                return result;
            }
        }

        public virtual unsafe int Position
        {
            get 
            {                    
                int result=(int)RWrapperControling.CashBankverbindung_Get_ulPosition(m_pTKostBankverbindung);
                GC.KeepAlive(this);
                return result;
            }
            set 
            {                    
                // The int is cast to uint before it is written, so in an unchecked context a value
                // of -1 is stored as 4294967295.
                RWrapperControling.CashBankverbindung_Set_ulPosition(m_pTKostBankverbindung, (uint)value);
                GC.KeepAlive(this);
            }
        }      
        public virtual unsafe double Kreditlimit
        {
            get 
            {                    
                // The credit limit passes through as a double with no conversion or range check in
                // either direction.
                double result=RWrapperControling.CashBankverbindung_Get_dKreditLimit(m_pTKostBankverbindung);
                GC.KeepAlive(this);
                return result;
            }
            set 
            {                    
                RWrapperControling.CashBankverbindung_Set_dKreditLimit(m_pTKostBankverbindung, value);
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool Default
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {                    
                // Marked U1, so the flag crosses the boundary as a single byte.
                bool result=RWrapperControling.CashBankverbindung_Get_bDefault(m_pTKostBankverbindung);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set 
            {                    
                RWrapperControling.CashBankverbindung_Set_bDefault(m_pTKostBankverbindung, value);
                GC.KeepAlive(this);
            }
        }
      
    

        [ HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag only picks the path: true goes through DisposeManaged, false
            // straight to DisposeUnmanaged, and both end up releasing the native pointer.
            if(disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    // Inside finally, so the base class is disposed even when releasing the native
                    // object throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // The finalizer path releases only the native pointer and then lets the base
                    // class finish with disposing false.
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }                
    
    }

    public partial class KontenVerwaltung : DorrinexConnectObject, ICashKontenVerwaltung
    {
        // Das Datenobjekt
        unsafe TKostCashKontenVerwaltung* m_pTKontenverwaltung=null;
        // -------------------------------- Private-Methoden --------------------------------
        void DisposeManaged()
        {
            DisposeUnmanaged();
        }
        unsafe void DisposeUnmanaged()
        {

            // Auf Dorrinex-Seite löschen
            TKostCashKontenVerwaltung* tmp=m_pTKontenverwaltung;
            if((tmp!=null))
            {
                RWrapperDrittertechnik.DorrinexTObject(tmp);
            }
            m_pTKontenverwaltung=null;
        }

        /// <summary>
        /// Saves one bank connection through its own Save method. A null argument is not an error;
        /// it returns -1 without any native call.
        /// </summary>
        public int SaveBankverbindung(ICashBankverbindung bankverbindung)
        {
            int result=-1;
            if(bankverbindung!=null)
            {
                result=bankverbindung.Save();
            }
            // KeepAlive keeps this account list alive until the save has returned.
            GC.KeepAlive(this);
            return result;
        }

        // -------------------------------- ICashKontenVerwaltung -----------------------------------

        public virtual IEnumerator<ICashBankverbindung> GetEnumerator()
        {
            // Each call returns a fresh enumerator at its start position, so separate foreach
            // loops do not share a position.
            return new KontenVerwaltungEnumerator(this);
        }   

        // 1. zur Verwendung im foreach - Block
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic form returns the same enumerator type, so a plain foreach and a
            // typed foreach behave alike.
            return new KontenVerwaltungEnumerator(this);
        }

        // -------------------------------- IDisposable ----------------------------------

        [ HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                try
                {
                    DisposeManaged();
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
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }          
      

    }

    /// <summary>
    /// Walks a KontenVerwaltung by index through GetAt. It owns nothing, and it stops at the first
    /// index for which GetAt returns null.
    /// </summary>
    internal class KontenVerwaltungEnumerator : IEnumerator<ICashBankverbindung>
    {
        /// <summary>
        /// The index of the current item; -1 means MoveNext has not run yet.
        /// </summary>
        int m_CurrentPos;
        ICashBankverbindung _current;
        KontenVerwaltung _KontenVerwaltung;
        
        public KontenVerwaltungEnumerator(KontenVerwaltung KontenVerwaltung)
        {
            _KontenVerwaltung=KontenVerwaltung;
            // The index starts at -1 because MoveNext increments it before reading, so the first
            // call asks for index 0.
            m_CurrentPos=-1;
            _current=null;
        }

        // -------------------------------- Private-Methoden --------------------------------
        void DisposeManaged()
        {
        }
        void DisposeUnmanaged()
        {
        }
        
        // -------------------------------- IEnumerator -----------------------------------
        public virtual ICashBankverbindung Current
        {
            // Returns null before the first MoveNext and after the end has been reached, since
            // _current then holds the last GetAt result.
            get { return _current; }
        }

        object IEnumerator.Current { get { return Current; } }

        [return: MarshalAs(UnmanagedType.U1)]
        public  virtual bool MoveNext()
        {
            // The pre-increment advances and reads in one step: from -1 the calls go to 0, 1, 2
            // and so on. A null result marks the end, so a null stored inside the list also ends
            // the loop.
            ICashBankverbindung nextTmp=_KontenVerwaltung.GetAt(++m_CurrentPos);
            _current=nextTmp;
            // The result is false once GetAt returns null. Each further call then raises the index
            // again and asks GetAt once more.
            return (nextTmp!=null);
        }

        public virtual void Reset()
        {
            // Only the index is reset, so Current keeps returning the last item until MoveNext is
            // called again.
            m_CurrentPos=-1;
        }
                        
        [ HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            /*
            kein Dispose da es sich um die Liste handelt, die im Konto-Objeckt enthalten ist
            */
        }   

        /// <summary>
        /// Calls the no-op Dispose(true) and suppresses finalization. Nothing is released, because
        /// the items belong to the account list.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class KostenStellenSchema : DorrinexConnectObject, IKostenStellenSchema
    {
        /// <summary>
        /// Starts at 0 and is exposed read-only through OriginalCreatedNumber; it is kept apart
        /// from the live Nummer.
        /// </summary>
        private uint _originalCreatedNumber=(uint)0;
        unsafe TKostLayoutSchema* m_pTKostLayoutSchema=null;

        /// <summary>
        /// Copies a native pointer list into a new managed list. Each node is read as an array of
        /// pointers: slot 0 points to the next node and slot 2 to the item data. A null list, a
        /// null first node or nodes with no data all yield an empty list, or skip that item, and
        /// never throw here.
        /// </summary>
        unsafe private IList<KostenStellenItem> GetList(TPtrList* pTPtrList)
        {
            IList<KostenStellenItem> list=new List<KostenStellenItem>();

            if(pTPtrList!=null)
            {
                // The list's m_ppArray field is used as the first node of the chain, not as a flat
                // array.
                void* zeiger=pTPtrList->m_ppArray;
                if(zeiger!=null)
                {
                    do
                    {                        
                        void* tmpVoid=zeiger;

                        KostenStellenItem tmpItem;
                        // The next node is read before the current one is processed, so the
                        // do-while ends right after the last node, whose slot 0 is null.
                        zeiger = ((void**)(zeiger))[0];

                        // hier den aktuellen holen
                        TKostLayoutSchema.sListInfo * pListInfo=((TKostLayoutSchema.sListInfo **)tmpVoid)[2];
                        // Nodes whose data slot is null are skipped, and the walk goes on with the
                        // next node.
                        if(pListInfo!=null)
                        {
                            tmpItem = new KostenStellenItem();
                            tmpItem.Nummer=(long)(pListInfo->uiNummer);

                            // StringConvert turns the native string into a managed one; the using
                            // block frees the converter once the value is assigned.
                            using(StringConvert tmpStr = new StringConvert(&pListInfo->sTitel))
                            {
                                tmpItem.Bezeichnung=tmpStr;
                            }

                            byte tmp;
                            // Any nonzero native type counts as a range, so uiTyp 0 gives Bereich
                            // false, and 1 or 7 both give true.
                            if(pListInfo->uiTyp==0)
                            {
                                tmp=(byte)0;
                            }
                            else
                            {
                                tmp=(byte)1;
                            }
                            tmpItem.Bereich = (byte)(tmp) != 0;


                            // Native byte flags become bool by comparing with zero, so any nonzero
                            // value means true.
                            tmpItem.Abgerechnet=(pListInfo->bAbgerechnet)!=0;
                                
                            using(StringConvert tmpStr = new StringConvert(&pListInfo->sName))
                            {
                                tmpItem.KurzBezeichnung=tmpStr;
                            }

                            /*SchemaTraegerFunktion*/
                            tmpItem.TraegerFunktion=(int)(pListInfo->iSchemaTraegerFunktion);

                            using(StringConvert tmpStr = new StringConvert(&pListInfo->sSBetr))
                            {
                                tmpItem.Verantwortlicher=tmpStr;
                            }

                            /*uLeitKst_NrOut*/
                            tmpItem.LeitKostenStelle=(long)(pListInfo->uLeitKst_NrOut);
                            
                            /* sAbrDat_Out */
                            using(StringConvert tmpStr = new StringConvert(&pListInfo->sAbrDat))
                            {
                                tmpItem.DatumAbgerechnetStr=tmpStr;
                            }

                            /* bVortrag */
                            tmpItem.Vortrag=(pListInfo->bVortrag)!=0;
                                
                            /* bHasChildren */
                            tmpItem.HasChildren=(pListInfo->bHasChildren)!=0;
                            /* bDetailed */
                            tmpItem.IsDetailed=(pListInfo->bDetailed)!=0;
                            /* bExpanded */
                            tmpItem.IsExpanded=(pListInfo->bExpanded)!=0;
                            // Same zero test as the other flags: for example bWithoutRange of 2
                            // still yields true.
                            tmpItem.IsWithoutRange=(pListInfo->bWithoutRange)!=0;
                            tmpItem.IsAddParentBefore=(pListInfo->bAddParentBefore)!=0;
                                
                                // in die Liste übernehmen
                            list.Add(tmpItem);

                        }
                    }
                    while(zeiger!=null);
                }
            }
            // KeepAlive keeps the schema, and with it the native list being walked, alive until
            // the copy is complete.
            GC.KeepAlive(this);
            return list;
        }
        // -------------------------------- Private-Methoden --------------------------------
        unsafe void DisposeUnmanaged()
        {

            // Auf Dorrinex-Seite löschen
            TKostLayoutSchema* tmp=m_pTKostLayoutSchema;
            if((tmp!=null))
            {
                RWrapperDrittertechnik.DorrinexTObject(tmp);
            }
            m_pTKostLayoutSchema=null;
        }
        void DisposeManaged()
        {
            DisposeUnmanaged();
        }
        // -------------------------------- IKostenStellenSchema -----------------------------------
        public virtual unsafe int Nummer
        {
            get 
            {
                // An unbound schema reports number 0 rather than throwing.
                int result=0;
                TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {                    
                    result=(int)RWrapperControling.KostenStellenschema_Get_ulNummer(pTKostLayoutSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            set 
            {                    
                TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {                    
                    // The number is cast to uint before it is written, and nothing is written when
                    // no native schema is attached.
                    RWrapperControling.KostenStellenschema_Set_ulNummer(pTKostLayoutSchema, (uint)value);
                }
                GC.KeepAlive(this);
                return;
            }
        }
        // interner Wert, kann sich bei Schema-Zusammenlegung ändern
        public virtual int OriginalCreatedNumber
        {
            // Returns the stored creation number cast to int; it does not follow later changes to
            // Nummer.
            get { return (int)_originalCreatedNumber; }
        }


        public virtual unsafe IList<KostenStellenItem> ListIncluded
        {
            get 
            {                    
                TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {                    
                    // Each read builds a new list from the native included list, so two reads give
                    // two separate list objects with equal content.
                    IList<KostenStellenItem> result=GetList(RWrapperControling.KostenStellenschema_Get_pIncludedList(pTKostLayoutSchema));
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return null;
            }
            // The managed list is converted with SetList and handed to the native schema; with no
            // native schema the assignment is dropped silently.
            set { if(m_pTKostLayoutSchema!=null) RWrapperControling.KostenStellenschema_Set_pIncludedList(m_pTKostLayoutSchema, SetList(value)); }
        }
      
        public virtual unsafe IList<KostenStellenItem> ListExcluded
        {
            get 
            {                    
                    TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                    if(pTKostLayoutSchema!=null)
                    {                    
                        // Same copy-on-read as ListIncluded, but taken from the native excluded
                        // list.
                        IList<KostenStellenItem> result=GetList(RWrapperControling.KostenStellenschema_Get_pExcludedList(pTKostLayoutSchema));
                        GC.KeepAlive(this);
                        return result;
                    }
                GC.KeepAlive(this);
                return null;
            }
            // Writes the excluded list back the same way, and also does nothing when the native
            // pointer is null.
            set { if(m_pTKostLayoutSchema!=null) RWrapperControling.KostenStellenschema_Set_pExcludedList(m_pTKostLayoutSchema, SetList(value)); }

        }

        public virtual unsafe int KStSelection
        {
        get 
            {
                int result=0;
                TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {                    
                    // The native selection value is cast to int; 0 stands in when there is no
                    // native schema.
                    result = (int)RWrapperControling.KostenStellenschema_Get_KSTSelection(pTKostLayoutSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            set 
            {                    
                TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {                    
                    RWrapperControling.KostenStellenschema_Set_KSTSelection(pTKostLayoutSchema, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Saves the native schema and returns its result cast to int, or -1 when no native schema
        /// is attached. The kostkreis argument is not used in the body, and the native call always
        /// gets 0 as its second argument.
        /// </summary>
        public virtual unsafe int Save(IKostkreis kostkreis)
        {
            int result=-1;
            TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
            if(pTKostLayoutSchema!=null)
            {                    
                result=(int)RWrapperControling.KostenStellenschema_Save(pTKostLayoutSchema,0);
            }
            GC.KeepAlive(this);
            return result;
        }

        // -------------------------------- IDisposable ----------------------------------

        [ HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Same disposal split as the other wrappers: both paths release the native schema
            // pointer and then dispose the base class in a finally.
            if(disposing)
            {
                try
                {
                    DisposeManaged();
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
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }        

    }


    public partial class ZeilenSchema : DorrinexConnectObject, IConfigData
    {
        // interner Wert, kann sich bei Schema-Zusammenlegung ändern
        private uint _originalCreatedNumber=(uint)0;
        // Das Datenobjekt
        unsafe TKostLayoutSchema* m_pTKostLayoutSchema=null;

        /// <summary>
        /// Maps a type abbreviation to its native code, 0 to 5, by exact and case-sensitive
        /// comparison. Any other string, including null or "koa", yields uint.MaxValue.
        /// </summary>
        private uint GetType(string strType)
        {
            uint ulType=new uint();
            // uint.MaxValue is the value for unknown text; every recognised abbreviation
            // overwrites it.
            ulType=uint.MaxValue;
            if(strType=="KoA")
            {
                ulType=0;
            }
            else if(strType=="Erg")
            {
                ulType=1;
            }
            else if(strType=="Uml")
            {
                ulType=2;
            }
            else if(strType=="Stat")
            {
                ulType=3;
            }
            else if(strType=="Text")
            {
                ulType=4;
            }
            else if(strType=="Bil")
            {
                ulType=5;
            }
            GC.KeepAlive(this);
            return ulType;
        }
        /// <summary>
        /// The reverse of the string overload. Codes 0 to 5 return the matching abbreviation, and
        /// any other code returns an empty string, so GetType(GetType("Uml")) gives back "Uml".
        /// </summary>
        private string GetType(uint ulType)
        {
            string strType=string.Empty;
            switch(ulType)
            {
            case 0: // KoA
                strType="KoA";
                break;
            case 1: // Erg
                strType="Erg";
                break;
            case 2: // Uml
                strType="Uml";
                break;
            case 3: // Stat
                strType="Stat";
                break;
            case 4: // Text
                strType="Text";
                break;
            case 5: // Bil
                strType="Bil";
                break;
            }
            return strType;
        }

        /// <summary>
        /// Walks the native list with the same node layout as the cost-centre version (next node in
        /// slot 0, record in slot 2) but builds ConfigDataItem rows, taking the row type and flag
        /// bits from the record.
        /// </summary>
        unsafe private IList<ConfigDataItem> GetList(TPtrList* pTPtrList)
        {
            IList<ConfigDataItem> list = new List<ConfigDataItem>();

            if (pTPtrList != null)
            {
                void* zeiger = pTPtrList->m_ppArray;
                if (zeiger != null)
                {
                    do
                    {
                        void* tmpVoid = zeiger;

                        ConfigDataItem tmpItem;
                        zeiger = ((void**)(zeiger))[0];

                        // hier den aktuellen holen
                        TKostLayoutSchema.sListInfo* pListInfo = ((TKostLayoutSchema.sListInfo**)tmpVoid)[2];
                        if (pListInfo != null)
                        {
                            tmpItem = new ConfigDataItem();
                            // The native unsigned number is cast to int, the same narrowing that
                            // Nummer applies elsewhere.
                            tmpItem.Number = (int)(pListInfo->uiNummer);

                            using (StringConvert tmpStr = new StringConvert(&pListInfo->sArt))
                            {
                                tmpItem.Name = tmpStr;
                            }

                            // Only rows with a positive number get a type mapped; rows numbered 0
                            // get an empty type whatever uiTyp holds.
                            if (pListInfo->uiNummer > 0)
                            {
                                tmpItem.Type = GetType(pListInfo->uiTyp);
                            }
                            else
                            {
                                tmpItem.Type = string.Empty;
                            }

                            byte tmp; // byte in bool wandeln

                            // Flags 1 to 5 come from bits 31 down to 27 of ulFlag1. The shift
                            // binds tighter than the mask, so each line isolates one bit: for
                            // 0x80000000 only IsFlag1 is true.
                            tmp = (byte)(pListInfo->ulFlag1 >> 31 & 0X00000001);
                            tmpItem.IsFlag1 = (byte)(tmp) != 0;
                            tmp = (byte)(pListInfo->ulFlag1 >> 30 & 0X00000001);
                            tmpItem.IsFlag2 = (byte)(tmp) != 0;
                            tmp = (byte)(pListInfo->ulFlag1 >> 29 & 0X00000001);
                            tmpItem.IsFlag3 = (byte)(tmp) != 0;
                            tmp = (byte)(pListInfo->ulFlag1 >> 28 & 0X00000001);
                            tmpItem.IsFlag4 = (byte)(tmp) != 0;
                            tmp = (byte)(pListInfo->ulFlag1 >> 27 & 0X00000001);
                            tmpItem.IsFlag5 = (byte)(tmp) != 0;

                            // IsFlag6 is set when any of bits 20 to 23 is set. For example,
                            // ulFlag1 0x80100000 gives IsFlag1 and IsFlag6 true and every other
                            // bit flag false.
                            tmp = (byte)((pListInfo->ulFlag1 & 0X00F00000) == 0 ? 0 : 1);
                            tmpItem.IsFlag6 = (byte)(tmp) != 0;

                            // Flags 7 to 9 come from bits 26, 25 and 24, so bits 27 down to 24 sit
                            // between the single-bit flags above and the bit 20–23 group.
                            tmp = (byte)(pListInfo->ulFlag1 >> 26 & 0X00000001);
                            tmpItem.IsFlag7 = (byte)(tmp) != 0;
                            tmp = (byte)(pListInfo->ulFlag1 >> 25 & 0X00000001);
                            tmpItem.IsFlag8 = (byte)(tmp) != 0;
                            tmp = (byte)(pListInfo->ulFlag1 >> 24 & 0X00000001);
                            tmpItem.IsFlag9 = (byte)(tmp) != 0;

                            // Flag 10 is not packed in ulFlag1; it comes from its own byte field
                            // and is tested against zero.
                            tmpItem.IsFlag10 = (pListInfo->bFlag10) != 0;


                            // in die Liste übernehmen
                            list.Add(tmpItem);

                        }
                    }
                    while (zeiger != null);
                }
            }
            // KeepAlive keeps the row schema and its native list alive until every row has been
            // copied.
            GC.KeepAlive(this);
            return list;
        }
        // -------------------------------- Private-Methoden --------------------------------
        unsafe void DisposeUnmanaged()
        {

            // Auf Dorrinex-Seite löschen
            TKostLayoutSchema* tmp=m_pTKostLayoutSchema;
            if((tmp!=null))
            {
                RWrapperDrittertechnik.DorrinexTObject(tmp);
            }
            m_pTKostLayoutSchema=null;
        }
        void DisposeManaged()
        {
            DisposeUnmanaged();
        }
        // -------------------------------- IConfigData -----------------------------------

        public virtual unsafe int Number
        {
            get 
            {
                int result=0;
                TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {                    
                    // The row schema stores the same native layout type as the cost-centre schema
                    // and so reads and writes its number through the same KostenStellenschema
                    // wrapper functions.
                    result = (int)RWrapperControling.KostenStellenschema_Get_ulNummer(pTKostLayoutSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            set 
            {                    
                TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {                    
                    // As in the cost-centre schema, the value is cast to uint before it is
                    // written, and the call is skipped when no native object is attached.
                    RWrapperControling.KostenStellenschema_Set_ulNummer(pTKostLayoutSchema, (uint)value);
                }
                GC.KeepAlive(this);
                return;
            }
        }
        public virtual int OriginalCreatedNumber
        {
            // The returned number is cast from the stored uint to int.
            get { return (int)_originalCreatedNumber; }
        }


        /// <summary>
        /// A get-only list: it is copied fresh on each read, and this class offers no way to write
        /// it back.
        /// </summary>
        public virtual unsafe IList<ConfigDataItem> ListIncluded
        {
            get 
            {                    
                TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {                    
                    IList<ConfigDataItem> result=GetList(RWrapperControling.KostenStellenschema_Get_pIncludedList(pTKostLayoutSchema));
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return null;
            }
        }
 
        /// <summary>
        /// Excluded rows come back as a new copy on each read, or null when no native schema is
        /// attached.
        /// </summary>
        public virtual unsafe IList<ConfigDataItem> ListExcluded
        {
            get 
            {                    
                TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
                if(pTKostLayoutSchema!=null)
                {                    
                    IList<ConfigDataItem> result=GetList(RWrapperControling.KostenStellenschema_Get_pExcludedList(pTKostLayoutSchema));
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return null;
            }
            
        }
   
        /// <summary>
        /// Saves through the same native schema save as the cost-centre schema, with second
        /// argument 0. It returns -1 when no native object is attached, otherwise the native
        /// result.
        /// </summary>
        public virtual unsafe int SaveLegacyObject()
        {
            int result=-1;
            TKostLayoutSchema* pTKostLayoutSchema = m_pTKostLayoutSchema;
            if(pTKostLayoutSchema!=null)
            {                    
                result=(int)RWrapperControling.KostenStellenschema_Save(pTKostLayoutSchema,0);
            }
            GC.KeepAlive(this);
            return result;
        }
      
        // -------------------------------- IDisposable ----------------------------------

        [ HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposal matches the other wrappers: the native layout pointer is released once and
            // the base class is always disposed afterwards.
            if(disposing)
            {
                try
                {
                    DisposeManaged();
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
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }         
      


    }


    public partial class SpaltenSchema : DorrinexConnectObject, ISpaltenSchema
    {
        // interner Wert, kann sich bei Schema-Zusammenlegung ändern
        private uint _originalCreatedNumber=(uint)0;
        // Das Datenobjekt
        unsafe TKostSpaltenSchema* m_pTKostSpaltenSchema=null;

        /// <summary>
        /// Builds a BindingList of column definitions from the native list, using the same
        /// next-in-slot-0 and data-in-slot-2 node layout. A BindingList is returned so the copy can
        /// be bound to a UI directly, but changes to it do not reach the native side by themselves.
        /// </summary>
        unsafe private BindingList<SpaltenItem> GetList(TPtrList* pTPtrList)
        {
            BindingList<SpaltenItem> list=new BindingList<SpaltenItem>();
            if(pTPtrList!=null)
            {
                void* zeiger=pTPtrList->m_ppArray;
                if(zeiger!=null)
                {
                    do
                    {
                        void* tmpVoid=zeiger;

                        SpaltenItem tmpItem;

                        zeiger = ((void**)(zeiger))[0];

                        // Slot 2 of the current node holds the column record; null records are
                        // skipped.
                        TKostSpaltenSchema.sSpalte* pSpaltenItem=((TKostSpaltenSchema.sSpalte**)tmpVoid)[2];
                        if(pSpaltenItem!=null)
                        {
                            tmpItem = new SpaltenItem();
                            // The numeric column settings are copied field for field, each with
                            // its own paired "Op" value and no conversion or checks.
                            tmpItem.Wertart=pSpaltenItem->uiWertart;
                            tmpItem.IstPlan=pSpaltenItem->uiIstPlan;
                            tmpItem.IstPlanOp=pSpaltenItem->uiIstPlanOp;
                            tmpItem.PlanIdx=pSpaltenItem->iPlanIdx;
                            tmpItem.PlanIdxOp=pSpaltenItem->iPlanIdxOp;
                            tmpItem.BetragMenge=pSpaltenItem->uiBetragMenge;
                            tmpItem.BetragMengeOp=pSpaltenItem->uiBetragMengeOp;
                            tmpItem.Periode=pSpaltenItem->uiPeriode;
                            tmpItem.PeriodeOp=pSpaltenItem->uiPeriodeOp;
                            tmpItem.Monat=pSpaltenItem->uiMonat;
                            tmpItem.MonatOp=pSpaltenItem->uiMonatOp;
                            tmpItem.MonatOffset=pSpaltenItem->iMonatOffset;
                            tmpItem.MonatOffsetOp=pSpaltenItem->iMonatOffsetOp;

                            // Both formula strings are copied through StringConvert, which is
                            // disposed as soon as the value has been assigned.
                            using(StringConvert tmpStr = new StringConvert(&pSpaltenItem->str_Formula))
                            {
                                tmpItem.Formula=tmpStr;
                            }

                            using(StringConvert tmpStr = new StringConvert(&pSpaltenItem->str_FormulaOp))
                            {
                                tmpItem.FormulaOp=tmpStr;
                            }

                            tmpItem.Konstante=pSpaltenItem->dKonstante;
                            tmpItem.KonstanteOp=pSpaltenItem->dKonstanteOp;
                            // The digit counts before and after the decimal point, the power and
                            // the graphic setting are copied as the native unsigned values.
                            tmpItem.AnzVorkomma=pSpaltenItem->uiVorKomma;
                            tmpItem.AnzNachkomma=pSpaltenItem->uiNachKomma;
                            tmpItem.Potenz=pSpaltenItem->uiPotenz;
                            tmpItem.Grafik=pSpaltenItem->uiGrafik;
                                
                            // The four title lines are copied one by one, each through its own
                            // short-lived converter.
                            using(StringConvert tmpStr = new StringConvert(&pSpaltenItem->sTitel1))
                            {
                                tmpItem.Titel1=tmpStr;
                            }
                            using(StringConvert tmpStr = new StringConvert(&pSpaltenItem->sTitel2))
                            {
                                tmpItem.Titel2=tmpStr;
                            }

                            using(StringConvert tmpStr = new StringConvert(&pSpaltenItem->sTitel3))
                            {
                                tmpItem.Titel3=tmpStr;
                            }

                            using(StringConvert tmpStr = new StringConvert(&pSpaltenItem->sTitel4))
                            {
                                tmpItem.Titel4=tmpStr;
                            }                                   

                            // The hide flag is a native byte, where any nonzero value means
                            // hidden.
                            tmpItem.IsHide=(pSpaltenItem->bHide)!=0;
                                
                            // in die Liste übernehmen
                            list.Add(tmpItem);

                        }
                    }
                    while(zeiger!=null);
                }
            }
            // KeepAlive keeps the native column list alive until the copy is finished.
            GC.KeepAlive(this);
            return list;
        }
        // -------------------------------- Konstruktor --------------------------------
        public unsafe SpaltenSchema(TKostSpaltenSchema* pTKostSpaltenSchema)
        {
            // Binds and registers the native column schema, asks the native controlling layer to
            // create the next number, and then records that number. The order matters: reading the
            // number before CreateNextNummer would store the value from before the new number was
            // assigned.
            try
            {
                // With a null pointer the wrapper stays unbound: getters return 0, false or null,
                // setters do nothing, and Save returns -1.
                if(pTKostSpaltenSchema==null)
                {
                    // Objekt wird nicht verwendet
                    return;
                }
                // init
                m_pTKostSpaltenSchema=pTKostSpaltenSchema;
                // Registration runs before the native object is changed, so the pointer is known
                // to the server before a number is generated for it.
                DorrinexServer.dorrinex_tbx.DorrinexTobject(pTKostSpaltenSchema);
                DorrinexServer.rcontrolling.RCTKostLayoutSchema_CreateNextNummer (m_pTKostSpaltenSchema);
                // The freshly assigned number is kept, so OriginalCreatedNumber still reports it
                // after Nummer has been changed.
                _originalCreatedNumber=RWrapperControling.SpaltenSchema_Get_ulNummer(m_pTKostSpaltenSchema);
                GC.KeepAlive(this);
            }
            catch(Exception)
            {
                // Any failure during binding disposes the base object and rethrows. The native
                // pointer may already be stored at that point; it is not released here.
                base.Dispose(true);            
                throw;
            }


        }
        // -------------------------------- Private-Methoden --------------------------------
        unsafe void DisposeUnmanaged()
        {

            // Auf Dorrinex-Seite löschen
            TKostSpaltenSchema* tmp=m_pTKostSpaltenSchema;
            if((tmp!=null))
            {
                RWrapperDrittertechnik.DorrinexTObject(tmp);
            }
            m_pTKostSpaltenSchema=null;
        }
        void DisposeManaged()
        {
            DisposeUnmanaged();
        }
        // -------------------------------- ISpaltenSchema -----------------------------------

        public virtual unsafe int Nummer
        {
            get 
            {
                int result=0;
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    // The number is read live from the native schema, so it reflects any later
                    // renumbering, unlike OriginalCreatedNumber.
                    result = (int)RWrapperControling.SpaltenSchema_Get_ulNummer(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            set 
            {                    
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    RWrapperControling.SpaltenSchema_Set_ulNummer(pTKostSpaltenSchema, (uint)value);
                }
                GC.KeepAlive(this);
                return;
            }
        }
        // interner Wert, kann sich bei Schema-Zusammenlegung ändern
        public virtual int OriginalCreatedNumber
        {
            get { return (int)_originalCreatedNumber; }
        }

        public virtual unsafe int Format
        {
            get 
            {                    
                int result=0;
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    // The native format is cast to int for the getter; the setter passes the int
                    // through unchanged.
                    result=(int)RWrapperControling.SpaltenSchema_Get_ulFormat(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            set 
            {                    
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    RWrapperControling.SpaltenSchema_Set_ulFormat(pTKostSpaltenSchema, value);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe uint BasisBereich
        {
            get 
            {                    
                int result=0;
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    // The native row value is read as int and returned as uint, so in an unchecked
                    // context -1 comes back as 4294967295.
                    result=(int)RWrapperControling.SpaltenSchema_Get_iBasisBereichZeile(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return (uint)result;
            }
            set 
            {                    
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    // The uint value is handed to the native setter unchanged; nothing is written
                    // when no native schema is attached.
                    RWrapperControling.SpaltenSchema_Set_iBasisBereichZeile(pTKostSpaltenSchema, value);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe uint VergleichsZeile
        {
            get 
            {                    
                int result=0;
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    // Same int-to-uint round trip as BasisBereich, applied to the comparison row.
                    result=(int)RWrapperControling.SpaltenSchema_Get_iVergleichsZeile(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return (uint)result;
            }
            set 
            {                    
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    RWrapperControling.SpaltenSchema_Set_iVergleichsZeile(pTKostSpaltenSchema, value);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe uint DurchschnittZeile
        {
            get 
            {                    
                int result=0;
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    // Same int-to-uint conversion for the average row, returning 0 when no native
                    // schema is attached.
                    result=(int)RWrapperControling.SpaltenSchema_Get_iDurchschnitsZeile(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return (uint)result;
            }
            set 
            {                    
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    RWrapperControling.SpaltenSchema_Set_iDurchschnitsZeile(pTKostSpaltenSchema, value);
                }
                GC.KeepAlive(this);
            }
        }
                              


        public virtual unsafe bool IsWaechter
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {                    
                
                bool result=false;
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    // Like the other bool flags, this defaults to false when unbound and crosses
                    // the boundary as one byte.
                    result=RWrapperControling.SpaltenSchema_Get_bWaechter(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set 
            {                    
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    RWrapperControling.SpaltenSchema_Set_bWaechter(pTKostSpaltenSchema, value);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool IsNrSpalte
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {                    
                
                bool result=false;
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    result=RWrapperControling.SpaltenSchema_Get_bNrSpalte(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set 
            {                    
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    RWrapperControling.SpaltenSchema_Set_bNrSpalte(pTKostSpaltenSchema, value);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe bool IsKStGrouping
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get 
            {                    
                
                bool result=false;
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    // The grouping flag follows the same pattern: read live, false when no native
                    // schema exists, and the setter is ignored in that case.
                    result=RWrapperControling.SpaltenSchema_Get_bKstGrppg(pTKostSpaltenSchema);
                }
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set 
            {                    
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    RWrapperControling.SpaltenSchema_Set_bKstGrppg(pTKostSpaltenSchema, value);
                }
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe BindingList<SpaltenItem> ListSpalten
        {
            get 
            {                    
                TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
                if(pTKostSpaltenSchema!=null)
                {                    
                    // The column list is not fetched through a wrapper function; it is read in
                    // place, 72 bytes past the start of the native schema struct, and that offset
                    // has to match the native layout.
                    TPtrList* zeiger=(TPtrList*)(((byte*)pTKostSpaltenSchema)+72L);
                    BindingList<SpaltenItem> result=GetList(zeiger);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return null;
            }
            // The managed list is converted with SetList and passed to the native setter; with no
            // native schema the assignment is ignored.
            set { if(m_pTKostSpaltenSchema!=null) RWrapperControling.SpaltenSchema_Set_Spalten(m_pTKostSpaltenSchema, SetList(value)); }
        }

        public virtual unsafe int Save()
        {
            int result=-1;
            TKostSpaltenSchema* pTKostSpaltenSchema = m_pTKostSpaltenSchema;
            if(pTKostSpaltenSchema!=null)
            {                    
                // Saves the native column schema with second argument 0; the result is cast to
                // int, and -1 is returned when no native object is attached.
                result=(int)RWrapperControling.SpaltenSchema_Save(pTKostSpaltenSchema,0);
            }
            GC.KeepAlive(this);
            return result;
        }

        // -------------------------------- IDisposable ----------------------------------

        [ HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Disposal follows the shared pattern: the native column schema is released once, the
            // field is nulled, and base.Dispose runs in a finally on both paths.
            if(disposing)
            {
                try
                {
                    DisposeManaged();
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
                    DisposeUnmanaged();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }        
    }
}
