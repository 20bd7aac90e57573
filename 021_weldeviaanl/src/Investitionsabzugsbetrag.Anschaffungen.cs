/*
 * Managed wrappers around a native project pointer and native IAB objects. Each constructor takes
 * a reference on every non-null pointer it stores. GetBelege and GetAnschaffungen walk the native
 * object by index and wrap each entry. An IabAnschaffung built here shares the parent's project
 * pointer and records the parent's ID, so it can report which IAB it belongs to. If a constructor
 * throws, the finally block disposes the partly built object.
 */
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;
using ANL;

namespace weldeviaanl
{
    public unsafe partial class Investitionsabzugsbetrag
    {
        /// <summary>
        /// This constructor should only be called within weldevia.anl.
        /// </summary>
        public Investitionsabzugsbetrag(TAnlProjectImp* pTAnlProjekt, TAnlInvestitionsabzugsbetrag* pTIAB)
        {
            // bSet turns true only after every step has run; if anything throws before that, the
            // finally block disposes the half-built object through the base class.
            bool bSet = false;
            try
            {
                m_pTAnlProjekt = pTAnlProjekt;
                if (pTAnlProjekt != null)
                    pTAnlProjekt->IncRefcount();
                m_pTIAB = pTIAB;
                if (pTIAB != null)
                    pTIAB->IncRefcount();
                // Keeps this object reachable until the native calls above have finished, so it
                // cannot be collected while they run.
                System.GC.KeepAlive(this);
                bSet = true;
            }
            finally
            {
                if (!bSet)
                    base.Dispose(true);
            }
        }

        public virtual List<IInvestitionsabzugsbetragBeleg> GetBelege()
        {
            List<IInvestitionsabzugsbetragBeleg> belege = new List<IInvestitionsabzugsbetragBeleg>();
            // The count is read again on every pass, and GibBeleg is called for 0 to count - 1: a
            // count of 3 gives wrappers for indices 0, 1 and 2. m_pTIAB must not be null here,
            // since it is dereferenced without a check.
            for (int i = 0; i < m_pTIAB->GibBelegAnzahl(); i++)
                belege.Add(new InvestitionsabzugsbetragBeleg(m_pTIAB->GibBeleg(i)));
            System.GC.KeepAlive(this);
            return belege;
        }

        public virtual List<IIabAnschaffung> GetAnschaffungen()
        {
            List<IIabAnschaffung> anschaffungen = new List<IIabAnschaffung>();
            for (int i = 0; i < m_pTIAB->GibAnschaffungAnzahl(); i++)
                anschaffungen.Add(new IabAnschaffung(m_pTAnlProjekt, m_pTIAB->GibAnschaffung(i), m_pTIAB->GibID()));
            System.GC.KeepAlive(this);
            return anschaffungen;
        }
    }

    public unsafe partial class IabAnschaffung
    {
        /// <summary>
        /// This constructor should only be called within weldevia.anl.
        /// </summary>
        public IabAnschaffung(TAnlProjectImp* pTAnlProjekt, TAnlIabAnschaffung* pTAnschaffung, uint ulIABId)
        {
            bool bSet = false;
            try
            {
                // The ID is stored before the pointers, so IABId holds the value passed in even
                // when both pointers are null.
                m_ulIABId = ulIABId;
                m_pTAnlProjekt = pTAnlProjekt;
                if (pTAnlProjekt != null)
                    pTAnlProjekt->IncRefcount();
                m_pTAnschaffung = pTAnschaffung;
                if (pTAnschaffung != null)
                    pTAnschaffung->IncRefcount();
                System.GC.KeepAlive(this);
                bSet = true;
            }
            finally
            {
                if (!bSet)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Nummer des IAB, zu dem die Anschaffung gehört.
        /// </summary>
        public virtual uint IABId
        {
            get
            {
                return m_ulIABId;
            }
        }
    }
}
