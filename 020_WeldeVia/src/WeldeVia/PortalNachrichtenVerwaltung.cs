/*
 * Holds two native pointers, a TPortalExtension and a WFKorb, and frees both when the object is
 * disposed explicitly. The message getters in this file either return directly or pass the call on
 * to overloads in another part of this partial class. Access to the message management type comes
 * from a helper that builds it through a new QuarinexBoLibrary instance each time.
 */
using Dorrinex.QuarinexConnect;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace weldevia;

public partial class PortalNachrichtenVerwaltung : IPortalNachrichtenVerwaltung
{
    private unsafe WFKorb* m_pKorb;

    private unsafe TPortalExtension* _pPortalExtension;

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Each pointer is checked, freed and set to null on its own, so one pointer being null does
    /// not stop the other from being released, and repeated calls do nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        TPortalExtension* pportalExtension = _pPortalExtension;
        if (pportalExtension != null)
        {
            _ = CLI.CppDelete_t(pportalExtension);
        }
        _pPortalExtension = null;
        WFKorb* pkorb = m_pKorb;
        if (pkorb != null)
        {
            _ = CLI.CppDelete_t(pkorb);
        }
        m_pKorb = null;
    }

    public virtual List<IPortalNachrichtRueckBuchungen> GetPortalNachrichtenRueckBuchungen(uint mandantNr, bool isKanzlei, bool isVerarbeitet, List<PortalNachrichtErledigungsart> erledigungsarten)
    {
        return null;
    }

    public virtual List<IPortalNachrichtRueckBuchungen> GetPortalNachrichtenRueckBuchungen(uint mandantNr, bool isKanzlei, bool isVerarbeitet)
    {
        return null;
    }

    /// <summary>
    /// Passes null as the third argument to the three-argument overload.
    /// </summary>
    public virtual List<IPortalNachrichtDaten> GetPortalNachrichten(uint mandant, bool kanzlei)
    {
        return this.GetPortalNachrichten(mandant, kanzlei, null);
    }

    /// <summary>
    /// Creates a new library object on every call and returns the message management object it
    /// produces; no instance is cached between calls.
    /// </summary>
    private QuarinexPortalNachrichtenVerwaltung CreateQuarinexNachrichtenVerwaltung()
    {
        QuarinexPortalNachrichtenVerwaltung portalNachrichtenVerwaltung = new QuarinexBoLibrary().GetPortalNachrichtenVerwaltung();
        GC.KeepAlive(this);
        return portalNachrichtenVerwaltung;
    }
}
