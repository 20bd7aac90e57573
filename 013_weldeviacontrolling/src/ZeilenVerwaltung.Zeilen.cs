/*
 * Manages the Kreis's general rows under the child name "Zeile": lookups by number and position,
 * count, creation, deletion and saving. Wrap is the one place that turns a native row into a
 * wrapper, and the liquidity containers share it. It picks the wrapper class from the row's native
 * type, which is why CreateZeile sets that type before wrapping.
 */
using System;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: die Zeilen des Kreises nach Nummer und Position, Anlegen und Löschen.
    /// Kostenarten (nativer Typ 0) kommen als Kostenart, alle anderen als Zeile.
    /// </summary>
    public partial class ZeilenVerwaltung
    {
        /// <summary>
        /// Type 0 gives a Kostenart and any other type a Zeile; for example, type 4 for a text row
        /// gives a plain Zeile. A null pointer gives null.
        /// </summary>
        internal static unsafe IZeile Wrap(TKostZeile* p)
        {
            if (p == null)
                return null;
            if (p->TKostZeile_get_Typ() == 0)
                return new Kostenart(p);
            return new Zeile(p);
        }

        public virtual unsafe int Get(int nummer, out IZeile zeile)
        {
            zeile = Wrap(Module1.Suche<TKostZeile>(m_pTZeilen, "Zeile", nummer));
            GC.KeepAlive(this);
            return zeile == null ? -1 : 0;
        }

        public virtual unsafe IZeile GetAt(int position)
        {
            IZeile result = Wrap(Module1.Kind<TKostZeile>(m_pTZeilen, "Zeile", position));
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe int GetCount()
        {
            int result = Module1.Anzahl(m_pTZeilen, "Zeile");
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Legt eine Zeile an; -1, wenn die Nummer vergeben ist oder der Typ eine Liquiditätszeile
        /// ist (die gibt es nur in ihren eigenen Containern).
        /// </summary>
        public virtual unsafe int CreateZeile(int nummer, Zeilentyp typ, string bezeichnung, out IZeile zeile)
        {
            zeile = null;
            int m_typ_;
            // Maps the enum to native type numbers 0..5. Any other value returns -1 before
            // anything is created.
            switch (typ)
            {
                case Zeilentyp.Kostenart:
                    m_typ_ = 0;
                    break;
                case Zeilentyp.Ergebniszeile:
                    m_typ_ = 1;
                    break;
                case Zeilentyp.Umlagezeile:
                    m_typ_ = 2;
                    break;
                case Zeilentyp.Statistikzeile:
                    m_typ_ = 3;
                    break;
                case Zeilentyp.Textzeile:
                    m_typ_ = 4;
                    break;
                case Zeilentyp.Bilanz:
                    m_typ_ = 5;
                    break;
                default:
                    return -1;
            }
            TKostZeile* p = Module1.Neu<TKostZeile>(m_pTZeilen, "Zeile", nummer);
            // A null from Neu returns -1 with zeile still null.
            if (p == null)
                return -1;
            // Typ must be set before Wrap, because Wrap chooses the class from it. Erstellt gets
            // DateTime.Today, which is today's date at midnight.
            Module1.SetFeld(p, "Typ", m_typ_);
            Module1.SetFeld(p, "Name", bezeichnung);
            Module1.SetFeld(p, "Erstellt", DateTime.Today);
            zeile = Wrap(p);
            GC.KeepAlive(this);
            return 0;
        }

        public virtual unsafe int Delete(int nummer)
        {
            // Loeschen's result is returned unchanged.
            int result = Module1.Loeschen(m_pTZeilen, "Zeile", nummer);
            GC.KeepAlive(this);
            return result;
        }

        public int SaveZeile(IZeile zeile)
        {
            // Returns -1 for null without calling anything. Otherwise it returns the row's own
            // Save result, for any IZeile whether or not it came from this container.
            int result = -1;
            if (zeile != null)
            {
                result = zeile.Save();
            }
            return result;
        }
    }
}
