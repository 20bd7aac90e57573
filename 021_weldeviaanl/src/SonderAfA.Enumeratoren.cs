/*
 * Reads native data into managed values. SonderAfA starts an update on its native object in that
 * object's own context. Each enumerator's Current getter reads the entry at m_nCurrentPos from its
 * native source on every access and builds a fresh managed item. SchichtItem only stores the four
 * values it is given.
 */
using System;

using ANL;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public partial class SonderAfA
    {
        /// <summary>
        /// Beginnt eine Änderung; 0 oder der Fehlercode.
        /// </summary>
        unsafe private int BeginUpdate()
        {
            // The context passed to BeginUpdate is read from the same object, so the update always
            // runs in that object's own context.
            int nRes = TAnlObject.TAnlBaseObject_BeginUpdate((TAnlObject*)m_pTAnlSonderAfA, TAnlObject.TAnlBaseObject_GetContext((TAnlObject*)m_pTAnlSonderAfA));
            GC.KeepAlive(this);
            return nRes;
        }
    }

    public partial class KostVerteilungEnumerator
    {
        unsafe public virtual WeldeVia.Definitions.Anl.KostVerteilungItem Current
        {
            get
            {
                uint nummer;
                double prozent;
                // There is no bounds check here: m_nCurrentPos must name an existing entry, and
                // every read queries the native side again and builds a new item.
                TAnlKostVerteilung.GetAufteilung(m_pTKostVerteilung, m_nCurrentPos, out nummer, out prozent);
                GC.KeepAlive(this);
                return new WeldeVia.Definitions.Anl.KostVerteilungItem { Nummer = nummer, Prozent = prozent };
            }
        }
    }

    public partial class KostVerteilungListEnumerator
    {
        unsafe public virtual WeldeVia.Definitions.Anl.IKostVerteilung Current
        {
            get
            {
                // Each read wraps GetAt(m_nCurrentPos) in a new KostVerteilung, so two reads give
                // distinct wrappers for the same entry.
                KostVerteilung verteilung = new KostVerteilung(m_pTVerteilungen->GetAt(m_nCurrentPos));
                GC.KeepAlive(this);
                return verteilung;
            }
        }
    }

    public partial class SchichtNutzungEnumerator
    {
        unsafe public virtual WeldeVia.Definitions.Anl.ISchichtItem Current
        {
            get
            {
                DateTime von;
                // bis is nullable, so an entry can come back without an end date.
                DateTime? bis;
                int art;
                double satz;
                TAnlAfA.GetSchichtZugang(m_pTAnlAfA, m_nCurrentPos, out von, out bis, out art, out satz);
                GC.KeepAlive(this);
                // The native int is cast straight to SchichtNutzungArt with no range check, so a
                // value that matches no member still passes through.
                return new SchichtItem(von, bis, (WeldeVia.Definitions.Anl.SchichtNutzungArt)art, satz);
            }
        }
    }

    public partial class SchichtItem
    {
        public SchichtItem(System.DateTime von, System.Nullable<System.DateTime> bis, WeldeVia.Definitions.Anl.SchichtNutzungArt schichtNutzungArt, double dSatz)
        {
            _von = von;
            _bis = bis;
            _schichtNutzungArt = schichtNutzungArt;
            m_dSatz = dSatz;
        }
    }
}
