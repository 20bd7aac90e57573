using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: die Auswertung eines Kreises, eine Zeile je Zeile des Kreises in ihrer
    /// Reihenfolge mit Nummer, Bezeichnung und der Summe ihrer Werte in der Wertart und dem
    /// Alternativplan der Definition über alle Kostenstellen und Jahre.
    /// </summary>
    public partial class Auswertung
    {
        public unsafe Auswertung(AuswertungsTyp typ, AuswertungsDefinition definition, TBasisKostKreis* pTKK)
        {
            _zeilen = new List<IAuswertungsZeile>();
            TKostSpaltenCalc* pTCalc = Module1.TKostSpaltenCalc_Create(pTKK);
            try
            {
                TKostZeile* p;
                for (int i = 0; (p = Module1.Kind<TKostZeile>(pTKK, "Zeile", i)) != null; i++)
                {
                    AuswertungsZeile zeile = new AuswertungsZeile();
                    using (Zeile tmp = new Zeile(p))
                    {
                        double wert = 0.0;
                        Module1.TKostSpaltenCalc_Calc(pTCalc, tmp.Nummer, 0, (int)definition.Wertart, (int)BetragMenge.FixVariabel, DateTime.MaxValue, (int)Periode.AlleJahre, definition.AlternativPlanIndex, &wert);
                        zeile.Werte.Add(new EinzelWert(tmp.Nummer));
                        zeile.Werte.Add(new EinzelWert(tmp.GetBezeichnung()));
                        zeile.Werte.Add(new EinzelWert(wert));
                    }
                    _zeilen.Add(zeile);
                }
            }
            finally
            {
                if (pTCalc != null)
                    VBConversions.TObject_DecUsage((TObject*)pTCalc);
            }
        }
    }
}
