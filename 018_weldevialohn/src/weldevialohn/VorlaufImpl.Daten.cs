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
    /// <summary>Die Glieder von VorlaufImpl, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class VorlaufImpl
    {
        public virtual DateTime GetAbrMonat() => Module1.Wert<DateTime>(m_pVorlauf, "AbrMonat");
        public virtual List<uint> GetSelectedMandanten() => Module1.Zahlen(m_pVorlauf, "Mandanten");
    }
}
