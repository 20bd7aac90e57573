/*
 * Provides lookups by number and position and a count for the other liquidity rows. Unlike the
 * balance and structure containers, the child name is computed by VBConversions.ZeilenName from
 * m_pTZeilen on every call rather than fixed.
 */
using System;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: die sonstigen Liquiditätszeilen des Kreises nach Nummer und Position.
    /// </summary>
    public partial class ZeilenLiquiditaetSonstige
    {
        public virtual unsafe int Get(int nummer, out IZeile zeile)
        {
            // Wrap turns a missing row into null, which gives -1.
            zeile = ZeilenVerwaltung.Wrap(Module1.Suche<TKostZeile>(m_pTZeilen, VBConversions.ZeilenName(m_pTZeilen), nummer));
            GC.KeepAlive(this);
            return zeile == null ? -1 : 0;
        }

        public virtual unsafe IZeile GetAt(int position)
        {
            IZeile result = ZeilenVerwaltung.Wrap(Module1.Kind<TKostZeile>(m_pTZeilen, VBConversions.ZeilenName(m_pTZeilen), position));
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe int GetCount()
        {
            int result = Module1.Anzahl(m_pTZeilen, VBConversions.ZeilenName(m_pTZeilen));
            GC.KeepAlive(this);
            return result;
        }
    }
}
