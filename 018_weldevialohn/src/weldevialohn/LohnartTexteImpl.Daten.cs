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
    /// <summary>Die Glieder von LohnartTexteImpl, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class LohnartTexteImpl
    {
        public virtual int GetLaText(UInt32 wLaNr, bool bStandard, out String sLaText)
        {
            XElement e = Module1.Eintrag(m_pEnum, "Text", "Nr", wLaNr);
            sLaText = Module1.Wert<string>(e, bStandard ? "Standard" : "Text");
            return e != null ? 0 : -1;
        }
    }
}
