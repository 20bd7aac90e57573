/*
 * Wraps a reference-counted native Einspruch object for managed callers. Constructors either adopt
 * an existing pointer with their own AddRef, or build a fresh native object through the current
 * BOManager's PtBase, and Dispose hands cleanup to ReleaseNativeObjects. Most properties are thin
 * getters and setters that pass m_pTeEinspruch to a Module1 accessor, often cast to
 * TeElsterNachricht* so the shared message accessors apply; several enum-typed reads clamp
 * out-of-range native values to 0. Three nested classes hold plain managed data built by the
 * GetNew factory methods and compare by content. SetAuftrag keeps a second native reference, on a
 * TAuftrag, with the same release-then-AddRef rule, while the managed Auftrag property is stored
 * apart from it.
 */
using System;
using Dorrinex.CLI.Base;
using Dorrinex.CLI.BO;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using WeldeVia.Kanzlei;


namespace weldeviakanzlei
{
    //
    // Managed Wrapper-Objekt
    //

    public partial class eEinspruch : IeEinspruch, IDisposable
    {
        /// <summary>
        /// Takes its own reference on pTEinspruch through TObject_AddRef, so the caller keeps and releases its
        /// own reference separately. A null pointer leaves the wrapper with no native object.
        /// </summary>
        public unsafe eEinspruch(TeEinspruch* pTEinspruch)
        {
            // All fields are cleared first, so the pointer swap below starts from a known null
            // state rather than from whatever the field held.
            m_pTeEinspruch = null;
            m_pTAuftrag = null;
            m_bIsLocked = false;
            m_Auftrag = null;

            // Because m_pTeEinspruch was just set to null, the release branch cannot run here, and
            // the block reduces to storing pTEinspruch and adding one reference when it is
            // non-null.
            TeEinspruch *pOldTeEinspruch = m_pTeEinspruch;
            
            if (pOldTeEinspruch != pTEinspruch) 
            {
                if (pOldTeEinspruch != null)
                        Module1.TObject_Release((TObject*)pOldTeEinspruch);                                  // release unmanaged object
 
                m_pTeEinspruch = pTEinspruch;
 
                if (pTEinspruch != null)
                        Module1.TObject_AddRef((TObject*)pTEinspruch);                                      // lock (AddRef) unmanaged object
         }

        }

        /// <summary>
        /// Builds a new native Einspruch owned by this wrapper. When there is no current BOManager,
        /// its PtBase is null, or the allocation returns null, m_pTeEinspruch stays null and every
        /// native-backed property then passes a null pointer to Module1.
        /// </summary>
        public unsafe eEinspruch ()
        {
            m_pTeEinspruch = null;
            m_pTAuftrag = null;
            m_bIsLocked = false;
            m_Auftrag = null;
            
            TeEinspruch* pNew;
            // The BOManager and its PtBase are looked up at construction time, so the new object
            // is bound to whichever manager is current on this call.
            BOManager* pBOManager1 = Module1.GetCurrentBOManager();

            if (pBOManager1 != null)
            {
                PtBase* pPtBase1 = pBOManager1->pPtBase;

                if (pPtBase1 != null)
                { 
                    // Raw storage is allocated first and then initialised by ConstructTeEinspruch against the
                    // current PtBase.
                    pNew = (TeEinspruch*)Module1.@new((uint)sizeof(TeEinspruch));
                    {
                        if (pNew != null)
                        { 
                            try
                            {
                                // If ConstructTeEinspruch throws, the raw block is freed with the same size it was
                                // allocated with, and the exception is rethrown. Otherwise the
                                // block would leak.
                                m_pTeEinspruch = Module1.ConstructTeEinspruch(pNew, pPtBase1);
                            }
                            catch
                            {
                                Module1.delete(pNew, (uint)sizeof(TeEinspruch));
                                throw;
                            }
                        }
                        else
                        { 
                            // Keeps the failed-allocation case in the same state as the paths
                            // where no BOManager or PtBase was found.
                            m_pTeEinspruch = null;
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Both paths end in ReleaseNativeObjects, so native cleanup runs whether or not managed disposal was
        /// requested.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
                pbCleanUp();
            else
                ReleaseNativeObjects();
        }

        /// <summary>
        /// Managed-side cleanup for the disposing path; it must keep calling ReleaseNativeObjects,
        /// since Dispose(true) reaches native cleanup only through this method.
        /// </summary>
        void pbCleanUp()
        {
            ReleaseNativeObjects();
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run by this point, so the GC is told not to finalize this
            // instance again.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Creates only a managed Begruendung filled with the three values; the native Einspruch is
        /// not read or changed.
        /// </summary>
        public virtual IBegruendung GetNewBegruendung(string schlagwort, string text, bool bAdv)
        {
            IBegruendung pBegruendung = new Begruendung();
            pBegruendung.Schlagwort = schlagwort;
            pBegruendung.Text       = text;
            pBegruendung.AdV        = bAdv;

            return pBegruendung;
        }

        /// <summary>
        /// Creates only a managed Zustaendigkeit; to reach the native object the result has to be
        /// assigned to Mitarbeiter, Hauptansprechpartner or Partner.
        /// </summary>
        public virtual IZustaendigkeit GetNewZustaendiger(int kanzleiNr, int mitarbeiterNr)
        {
            IZustaendigkeit pZustaendigkeit = new Zustaendigkeit();

            pZustaendigkeit.KanzleiNr       = kanzleiNr;
            pZustaendigkeit.MitarbeiterNr   = mitarbeiterNr;

            return pZustaendigkeit;
        }

        /// <summary>
        /// Creates only a managed Verknuepfung from the three strings; nothing is written to the
        /// native Einspruch.
        /// </summary>
        public virtual IVerknuepfung GetNewVerbundeneEintrag(string bezeichnung, string art, string betreff)
        {
            IVerknuepfung pVerknuepfung = new Verknuepfung();

            pVerknuepfung.Bezeichnung   = bezeichnung;
            pVerknuepfung.Art           = art;
            pVerknuepfung.Betreff       = betreff;

            return pVerknuepfung;
        }

        //
        // Properties 
        //

        // Nr
        public virtual int EinspruchsNr
        { 
            
            get 
            { 
                unsafe 
                {
                    // The native number is unsigned. In an unchecked context, values above
                    // Int32.MaxValue come back negative, and the setter's uint cast restores the
                    // same bits, so 4294967295 reads as -1 and writes back as 4294967295.
                    return (int)Module1.GetEinspruchsNr((TeElsterNachricht*)m_pTeEinspruch);
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetEinspruchsNr((TeElsterNachricht*)m_pTeEinspruch, (uint)value);
                }
            }
        }


        // Auftrag
        protected IAuftrag m_Auftrag;
        /// <summary>
        /// Purely managed reference, independent of m_pTAuftrag; setting either one does not change
        /// the other.
        /// </summary>
        public virtual IAuftrag Auftrag
        { 
            get
            { 
                return m_Auftrag;
            }
            set
            {
                m_Auftrag = value;
            }
        }

        public virtual int KanzleiNr
        { 
            get 
            { 
                unsafe 
                {
                    return (int)Module1.GetKanzleiNr((TeElsterNachricht*)m_pTeEinspruch);
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetKanzleiNr((TeElsterNachricht*)m_pTeEinspruch, (uint)value);
                }
            }
        }

        public virtual int KanzleiStandortNr
        { 
            get 
            { 
                unsafe
                {
                    KanzleiStandort* pKanzleiStandort;
                    // The Standort is looked up on every read; when the native side has none, the
                    // property falls through to 0.
                    pKanzleiStandort = Module1.GetKanzleiStandort((TeElsterNachricht*)m_pTeEinspruch);

                    if (pKanzleiStandort != null)
                       return (int)pKanzleiStandort->Nr;
                }
        
                return 0;
            }
        }

        // Mandantennr
        public virtual int MandantNr
        { 
            get 
            { 
                unsafe 
                {
                    return (int)Module1.GetMandantNr((TeElsterNachricht*)m_pTeEinspruch);
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetMandantNr((TeElsterNachricht*)m_pTeEinspruch, (uint)value);
                }
            }
        }

        public virtual int MandantId
        { 
            get 
            { 
                return 0;   //wird nicht speziell implementiert
            }
      
            set 
            { 
                ;    //wird nicht speziell implementiert
            }
        }

        public virtual eEinspruchsBeteiligte Emfangsbevollmaechtigter
        { 
            set 
            { 
                unsafe 
                {
                    Module1.SetEmpfangsbevollmaechtigter(m_pTeEinspruch, value);
                }
            }
        }

        public virtual eEinspruchsAdressTyp EmfangsbevollmaechtigterAdressTyp
        { 
            get 
            { 
                unsafe 
                {
                    // The uint cast sends negative values above 2 as well, so only 0, 1 and 2
                    // pass: a native -1 becomes 4294967295 and reads as 0, and a native 3 also
                    // reads as 0.
                    int t = (int)Module1.GetEmpfangsbevollmaechtigterAdressTyp(m_pTeEinspruch);

                    if ((uint)t > 2)
                        t = 0;

                    return (eEinspruchsAdressTyp)t;
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetEmpfangsbevollmaechtigterAdressTyp(m_pTeEinspruch, value);
                }
            }
        }

        public virtual eEinspruchsBeteiligte Einspruchsfuehrer
        { 
            set 
            { 
                unsafe 
                {
                    Module1.SetEinspruchsfuehrer(m_pTeEinspruch, value);
                }
            }
        }

        public virtual eEinspruchsAdressTyp EinspruchsfuehrerAdressTyp
        { 
            get 
            { 
                unsafe 
                {
                    // Same clamping as the Empfangsbevollmaechtigter address type: only native
                    // values 0 to 2 survive, and anything else reads as 0.
                    int t = (int)Module1.GetEinspruchsfuehrerAdressTyp(m_pTeEinspruch);

                    if ((uint)t > 2)
                        t = 0;

                    return (eEinspruchsAdressTyp)t;
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetEinspruchsfuehrerAdressTyp(m_pTeEinspruch, value);
                }
            }
        }

        public virtual IZustaendigkeit Mitarbeiter
        { 
            set 
            {
                unsafe 
                {
                    // A null value throws before any native call, so the native Mitarbeiter is
                    // left unchanged; MitarbeiterNr is passed as int and KanzleiNr as uint.
                    if (value != null)
                        Module1.SetMitarbeiter((TeElsterNachricht*)m_pTeEinspruch, value.MitarbeiterNr, (uint)value.KanzleiNr);
                    else
                        throw new ArgumentNullException("Mitarbeiter ist nicht definiert");
            
                }
            }
        }

        public virtual IZustaendigkeit Hauptansprechpartner
        { 
            set 
            { 
                unsafe 
                {

                    // Same null rule as Mitarbeiter: null throws and the native
                    // Hauptansprechpartner stays as it was.
                    if (value != null)
                        Module1.SetHauptansprechpartner((TeElsterNachricht*)m_pTeEinspruch, value.MitarbeiterNr, (uint)value.KanzleiNr);
                    else
                        throw new ArgumentNullException("Hauptansprechpartner ist nicht definiert");

                    return;
                }
            }
        }

        public virtual IZustaendigkeit Partner
        { 
            set 
            {
                unsafe 
                {
                    // Same null rule as Mitarbeiter: null throws and the native Partner stays as
                    // it was.
                    if (value != null)
                        Module1.SetPartner((TeElsterNachricht*)m_pTeEinspruch, value.MitarbeiterNr, (uint)value.KanzleiNr);
                    else
                        throw new ArgumentNullException("Partner ist nicht definiert");
                    
                }
            }
        }

        public virtual int FristenkontrollbuchNr
        { 
            get 
            { 
                unsafe 
                {
                    // Uses the same int/uint round trip as EinspruchsNr, so large native numbers
                    // show up as negative ints.
                    return (int)Module1.GetFristenkontrollbuchNr(m_pTeEinspruch);
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetFristenkontrollbuchNr(m_pTeEinspruch, (uint)value);
                }
            }
        }

        public virtual int Veranlagungsjahr
        { 
            get 
            { 
                unsafe 
                {
                    // The year is passed through as int in both directions, with no cast or range
                    // check.
                    return Module1.GetVeranlagungsjahr(m_pTeEinspruch);
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetVeranlagungsjahr(m_pTeEinspruch, value);
                }
            }
        }

        public virtual unsafe string Steuernummer
        { 
            get 
            { 
                // The implicit conversion to string runs while the return expression is evaluated,
                // before the using block disposes the StringConvert, so the returned string
                // outlives the converter.
                using (StringConvert tmpSteuernummer = new StringConvert(Module1.GetSteuernummer((TeElsterNachricht*)m_pTeEinspruch)))
                {
                    return tmpSteuernummer;
                }
            }
        }

        public virtual unsafe string Finanzamt
        {
            get
            {
                // Same conversion pattern as Steuernummer; the property is read-only.
                using (StringConvert tmpFinanzamt = new StringConvert(Module1.GetFinanzamt((TeElsterNachricht*)m_pTeEinspruch)))
                {
                    return tmpFinanzamt;
                }
            }
        }



        public virtual eEinspruchsAktenzeichentyp Aktenzeichentyp
        { 
            get 
            {     
                unsafe 
                {
                    // Clamped like the address types: a native value below 0 or above 2 reads as
                    // 0. The setter writes the enum's int value without any check.
                    int eAktenzeichenTyp = Module1.GetAktenzeichentyp(m_pTeEinspruch);

                    if ((uint)eAktenzeichenTyp > 2)
                        eAktenzeichenTyp = 0;

                    return (eEinspruchsAktenzeichentyp)eAktenzeichenTyp;
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetAktenzeichentyp(m_pTeEinspruch, (int)value);
                }
            }
        }

        public virtual eEinspruchAussetzungstyp AussetzungVollziehung
        { 
            get 
            { 
                unsafe 
                {
                    // Any native value outside 0 to 2 reads as 0; for example, a native 5 reads as
                    // 0.
                    int eZahlungsaufschub= Module1.GetAussetzungVollziehung(m_pTeEinspruch);
                    
                    if ((uint)eZahlungsaufschub > 2)
                        eZahlungsaufschub = 0;

                    return (eEinspruchAussetzungstyp)eZahlungsaufschub;
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetAussetzungVollziehung(m_pTeEinspruch, (int)value);
                }
            }
        }

        public virtual string Einspruchstatus
        {


            get 
            { 
                
                unsafe 
                {
                    // The native status is exposed as a decimal string; a status of 3 reads as
                    // "3".
                    int status = (int)Module1.GetNachrichtenStatus((TeElsterNachricht*)m_pTeEinspruch);
                    return status.ToString();
                }
            }
      
            set 
            { 

                unsafe 
                {                
                    int iValue = 0;
                    // When parsing fails, iValue is 0, so null, "" or "abc" all store status 0; a
                    // parsed value outside 0 to 4, such as "7" or "-1", is also stored as 0, while
                    // "3" stores 3.
                    Int32.TryParse(value, out iValue);
                    if (0 > iValue || 4 < iValue)
                        iValue = 0;
                    
                    Module1.SetNachrichtenStatus((TeElsterNachricht*)m_pTeEinspruch, (TeElsterNachricht.NachrichtenStatus)iValue);
                }

            }
        }

        public virtual eEinspruchMerker Einspruchstatusinfo
        { 
            get 
            { 
                
                unsafe 
                {
                    // The getter reports Gelesen only when Bearbeitungsstand equals Gesendet and
                    // Ungelesen for every other stage. The setter passes the enum to
                    // SetEinspruchMerker, a different native accessor, so a written value is not
                    // necessarily what is read back.
                    if (Module1.GetBearbeitungsstand((TeElsterNachricht*)m_pTeEinspruch) == TeElsterNachricht.Bearbeitungsstaende.Gesendet)	
                        return eEinspruchMerker.Gelesen;
                    else
                        return eEinspruchMerker.Ungelesen;
                }
            }
      
            set 
            { 
                
                unsafe 
                {
                    Module1.SetEinspruchMerker((TeElsterNachricht*)m_pTeEinspruch, value);
                }
            }
        }

        public virtual void OeffneVerbundenEintrag(IVerknuepfung verbundenerEintrag)
        {
            // Both linked-entry operations throw on every call, whatever the argument.
            throw new NotSupportedException("Die Funktion OeffneVerbundenEintrag wird nicht unterstützt.");
        }

        public virtual void LoescheVerbundenenEintrag(IVerknuepfung verbundenerEintrag)
        {
            throw new NotSupportedException("Die Funktion LoescheVerbundenEintrag wird nicht unterstützt.");
        }
        
        public virtual IeEinspruch Clone()
        {
            // The clone gets its own native object from the default constructor, so it depends on
            // the current BOManager in the same way.
            eEinspruch newStubObject = new eEinspruch();

            // die komplexen Attribute "kopieren"
            unsafe
            {
                // Target comes first and source second. Only native state is copied: the clone's
                // managed Auftrag and its TAuftrag pointer stay null. If allocation failed, the
                // target pointer is null.
                Module1.CopyEinspruch(newStubObject.m_pTeEinspruch, m_pTeEinspruch);
            }
                 
            return newStubObject;
        }         

        public virtual int Bescheidtyp
        { 
            get 
            { 
                unsafe 
                {
                    return Module1.GetBescheidtyp(m_pTeEinspruch);
                }
            }
      
            set 
            { 
                unsafe 
                {
                    Module1.SetBescheidtyp(m_pTeEinspruch, value);
                }
            }
        }

 
        //
        // Unmanaged protected stuff
        //

        protected unsafe TeEinspruch* m_pTeEinspruch;
        /// <summary>
        /// Second native reference held by the wrapper; it changes only through SetAuftrag, which
        /// keeps the reference count balanced.
        /// </summary>
        protected unsafe TAuftrag* m_pTAuftrag;
        protected bool m_bIsLocked;

        public unsafe void SetAuftrag(TAuftrag* pTAuftrag)
        {           
            // The equality check makes repeated calls with the same pointer a no-op, so the
            // reference is not added twice. When the pointer differs, the old one is released
            // before the new one is stored and AddRef'd, and passing null simply drops the current
            // reference.
            TAuftrag* pOldTAuftrag = m_pTAuftrag;
            if (pOldTAuftrag != pTAuftrag) 
            {
                if (pOldTAuftrag != null)
                    Module1.TObject_Release((TObject*)pOldTAuftrag);      // release unmanaged object
 
                m_pTAuftrag = pTAuftrag;
 
                if (pTAuftrag != null)
                    Module1.TObject_AddRef((TObject*)pTAuftrag);         // lock (AddRef) unmanaged object
            }
        }

        
        /// <summary>
        /// Managed value holder built by GetNewBegruendung; its Equals and GetHashCode compare
        /// content rather than identity.
        /// </summary>
        public class Begruendung : IBegruendung
        {

            private string  m_Schlagwort;
            private string  m_Text;
            private bool    m_AdV;

            public virtual string Schlagwort
            {
                get { return m_Schlagwort; }
                set { m_Schlagwort = value; }

            }

            public virtual string Text
            {
                get { return m_Text; }
                set { m_Text = value; }
            }

            public virtual bool AdV
            {
                get { return m_AdV; }
                set { m_AdV = value; }
            }

            //Equals- Methode überschreiben 
            //sagt aus, ob Objekte gleichen Inhalt haben, nicht nur
            //ob beide Objektreferenzen auf gleiche Objektinstanzen zeigen
            public override bool Equals(object obj) 
            {
                // The exact-type check means a subclass instance never equals a Begruendung, even
                // when all fields match.
                if (obj == null || GetType() != obj.GetType())
                    return false;

                Begruendung begruendung = obj as Begruendung;

                return (Schlagwort.Equals(begruendung.Schlagwort) &&
                       Text.Equals(begruendung.Text) &&
                       AdV == begruendung.AdV);
            }

            public override int GetHashCode() 
            {
                // The AdV flag only flips the lowest bit of the combined string hash, so two
                // entries that differ only in AdV get hashes that differ by one bit.
                int hashCode = Schlagwort.GetHashCode() ^ Text.GetHashCode();
                return (AdV ? 1 : 0) ^ hashCode;
            }
        }

        /// <summary>
        /// Managed value holder built by GetNewZustaendiger, pairing a Kanzlei number with a
        /// Mitarbeiter number.
        /// </summary>
        public class Zustaendigkeit : IZustaendigkeit 
        {
            private int m_KanzleiNr;
            private int m_MitarbeiterNr;

            public virtual int KanzleiNr
            {
                get { return m_KanzleiNr; }
                set { m_KanzleiNr = value; }
            }

            public virtual int MitarbeiterNr
            {
                get { return m_MitarbeiterNr; }
                set { m_MitarbeiterNr = value; }
            }

            public override bool Equals(object obj)
            {
                if (obj == null || GetType() != obj.GetType())
                    return false;

                Zustaendigkeit zustaendigkeit = obj as Zustaendigkeit;

                return (KanzleiNr == zustaendigkeit.KanzleiNr && 
                        MitarbeiterNr == zustaendigkeit.MitarbeiterNr);
            }

            public override int GetHashCode() 
            {
                // XOR of the two numbers: KanzleiNr 3 and MitarbeiterNr 5 give 6, and swapping
                // them gives the same 6, while Equals still tells the two apart.
                int hashCode = KanzleiNr ^ MitarbeiterNr;
                return hashCode;
            }
        }

        /// <summary>
        /// Managed value holder built by GetNewVerbundeneEintrag, describing a linked entry by Art,
        /// Bezeichnung and Betreff.
        /// </summary>
        public class Verknuepfung : IVerknuepfung 
        { 
            private string  m_Art;
            private string  m_Bezeichnung;
            private string  m_Betreff;

            public virtual string Art
            {
                get { return m_Art; }
                set { m_Art = value; }
            }

            public virtual string Bezeichnung
            {
                get { return m_Bezeichnung; }
                set { m_Bezeichnung = value; }
            }

            public virtual string Betreff
            {
                get { return m_Betreff; }
                set { m_Betreff = value; }
            }

            public override bool Equals(object obj)
            {
                if (obj == null || GetType() != obj.GetType())
                    return false;

                Verknuepfung verknuepfung = obj as Verknuepfung; 

                // string.Equals compares ordinally and case-sensitively, so "Bescheid" and
                // "bescheid" count as different links.
                return (Art.Equals(verknuepfung.Art) &&
                        Bezeichnung.Equals(verknuepfung.Bezeichnung) &&
                        Betreff.Equals(verknuepfung.Betreff));
            }

            public override int GetHashCode() 
            {
                // XOR of the three string hashes; the order does not matter, so permuted field
                // values give the same hash and Equals decides.
                int hashCode = Art.GetHashCode() ^ Bezeichnung.GetHashCode();
                return Betreff.GetHashCode() ^ hashCode;
            }
        }
    }
}
