/*
 * Looks up the balance-sheet liquidity rows under the fixed child name "LiqBilanz" of m_pTZeilen,
 * by number or position, and counts them. Results go through ZeilenVerwaltung.Wrap, so a type-0
 * row comes back as a Kostenart.
 */
using System;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: die Bilanzzeilen der Liquidität des Kreises nach Nummer und Position.
    /// </summary>
    public partial class ZeilenLiquiditaetBilanz
    {
        public virtual unsafe int Get(int nummer, out IZeile zeile)
        {
            // Returns -1 with a null out value when Suche finds no row.
            zeile = ZeilenVerwaltung.Wrap(Module1.Suche<TKostZeile>(m_pTZeilen, "LiqBilanz", nummer));
            GC.KeepAlive(this);
            return zeile == null ? -1 : 0;
        }

        public virtual unsafe IZeile GetAt(int position)
        {
            IZeile result = ZeilenVerwaltung.Wrap(Module1.Kind<TKostZeile>(m_pTZeilen, "LiqBilanz", position));
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe int GetCount()
        {
            int result = Module1.Anzahl(m_pTZeilen, "LiqBilanz");
            GC.KeepAlive(this);
            return result;
        }
    }
}
