using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
    /// <summary>Die Glieder von LohnartImpl, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class LohnartImpl
    {
        public virtual DateTime GetAsDateTime(string Feldname) => Module1.Wert<DateTime>(m_pLohnart, Feldname);
        public virtual string GetDaten(int FeldID) => Module1.Wert<string>(m_pLohnart, "Feld" + FeldID);
        public virtual string GetDaten(String Feldname) => Module1.Wert<string>(m_pLohnart, Feldname);
        public virtual DateTime GetGueltigAb() => Module1.Wert<DateTime>(m_pLohnart, "GueltigAb");
        public virtual ILohnart GetVerknuepfteLohnart() => Module1.Wrap(Module1.Verknuepft(m_pLohnart), p => new LohnartImpl((Lohnart*)p));
        public virtual void Refresh() { } // die Daten stehen schon im Speicher
        public virtual void SetDaten(String Feldname, String Wert) => Module1.Setze(m_pLohnart, Feldname, Wert);
        public virtual void Store() { } // die Daten stehen schon im Speicher
    }
}
