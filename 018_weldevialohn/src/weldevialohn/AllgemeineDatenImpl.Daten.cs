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
    /// <summary>Die Glieder von AllgemeineDatenImpl, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class AllgemeineDatenImpl
    {
        /// <summary>Beginn der geltenden Daten; setzen wählt die Daten, die an dem Tag gelten.</summary>
        public virtual DateTime GueltigAb
        {
            get => Module1.Wert<DateTime>(m_pAllg, "GueltigAb");
            set
            {
                ReleaseAllgDaten();
                m_pAllg = Module1.GetAllgDaten(value);
                if (m_pAllg != null)
                {
                    m_pAllg->BaseObject.IncUse();
                }
            }
        }

        /// <summary>Die allgemeinen Daten, die am Stichtag gelten.</summary>
        public AllgemeineDatenImpl(DateTime gueltigAb)
        {
            m_pAllg = Module1.GetAllgDaten(gueltigAb);
            if (m_pAllg != null)
            {
                m_pAllg->BaseObject.IncUse();
            }
        }
    }
}
