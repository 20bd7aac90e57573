/*
 * Collects the portal messages of one client or firm from a native inbox into managed records,
 * copying each message's fields and deleting the native message afterwards.
 */
using WeldeVia.Definitions;
using System;
using System.Collections.Generic;
using Dorrinex.CLI.Base;

namespace weldevia;

public partial class PortalNachrichtenVerwaltung
{
    /// <summary>
    /// The portal messages of the client (or firm) in the inbox; typ, if given, selects one kind.
    /// </summary>
    public virtual unsafe List<IPortalNachrichtDaten> GetPortalNachrichten(uint mandant, bool kanzlei, string typ)
    {
        List<IPortalNachrichtDaten> list = new List<IPortalNachrichtDaten>();
        if (this.m_pKorb == null)
            this.m_pKorb = Module1.WFKorb_Open();
        TPortalNachricht* p;
        for (int i = 0; this.m_pKorb != null && (p = Module1.WFKorb_GetNachricht(this.m_pKorb, mandant, kanzlei, typ, i)) != null; i++)
        {
            PortalNachrichtDaten daten = new PortalNachrichtDaten(Kontakt.Feld(p, "Referenz"));
            daten.MandantNr = mandant;
            daten.IsKanzlei = kanzlei;
            daten.Id = Module1.TPortalNachricht_GetId(p);
            daten.Typ = Kontakt.Feld(p, "Typ");
            daten.Beschreibung = Kontakt.Feld(p, "Beschreibung");
            daten.Datei = Kontakt.Feld(p, "Datei");
            // A message without a received date gets DateTime.MinValue.
            daten.Empfangen = Module1.TPortalNachricht_GetDatum(p, "Empfangen") ?? DateTime.MinValue;
            daten.IsVerarbeitet = Module1.TPortalNachricht_GetFlag(p, "Verarbeitet");
            list.Add(daten);
            // Deleted only after every field has been copied.
            CLI.CppDelete_t(p);
        }
        GC.KeepAlive(this);
        return list;
    }
}
