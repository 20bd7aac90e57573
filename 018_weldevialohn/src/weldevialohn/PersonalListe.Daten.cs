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
    /// <summary>Die Glieder von PersonalListe, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class PersonalListe
    {
        public virtual IPersonal GetAt(int personalnummer) => PersonalCLR.Aus(Module1.Eintrag(m_pPersonalEnum, "Personal", "Nr", personalnummer));
        /// <summary>Der nächste Arbeitnehmer der Liste (null hinter dem letzten); er wird der aktuelle.</summary>
        public virtual IPersonal GetNext()
        {
            Personal* p = Module1.PersonalAt(m_pPersonalEnum, m_pPersonalEnum->Pos++);
            m_Current = p != null ? new PersonalCLR(p) : null;
            GC.KeepAlive(this);
            return m_Current;
        }
    }
}
