/*
 * Wraps one native cost allocation of a WG posting for the managed report model. The constructor
 * takes a reference on both native objects with TObject_AddRef. ReleaseResources gives each
 * reference back with TObject_Release and nulls the pointer, so a second disposal does nothing.
 * Nummer and KostKreisBez query the native allocation on every read, while Betrag returns the
 * amount passed at construction.
 */
using Dorrinex.Business.Anl.Auswertungen;
using ANL;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Dorrinex.Cli.Anl
{
  public class CliAfAVerbuchAufteilungKost : AfAVerbuchAufteilungKost, IDisposable
  {
    private List<AfAVerbuchHerkunftWG> _herkunftList;
    private List<AfAVerbuchHerkunftIAB> _herkunftIABList;
    private unsafe TAnlFibuKostAufteilung* m_pTKostAufteilung;
    private double m_dBetrag;
    private unsafe TAnlFibuBuchungWG* m_pTBuchungWG;
    private bool m_bEnableChildNodes;

    /// <summary>
    /// Null pointers are accepted and stored as they are. They get no AddRef, and ReleaseResources
    /// skips them with the same check, so the reference counts stay balanced.
    /// </summary>
    public unsafe CliAfAVerbuchAufteilungKost(
      TAnlFibuBuchungWG* pBuchungWG,
      TAnlFibuKostAufteilung* pKostAufteilung,
      double dBetrag,
      bool bEnableChildNodes)
    {
      this.m_bEnableChildNodes = bEnableChildNodes;
      this.m_dBetrag = dBetrag;
      this.m_pTKostAufteilung = pKostAufteilung;
      if (pKostAufteilung != null)
        NativeMethods.TObject_AddRef((TObject*) pKostAufteilung);
      this._herkunftList = null;
      this._herkunftIABList = null;
      this.m_pTBuchungWG = pBuchungWG;
      if (pBuchungWG != null)
        NativeMethods.TObject_AddRef((TObject*) pBuchungWG);
      GC.KeepAlive(this);
    }

    private void DisposeManaged() => this.ReleaseResources();

    public override unsafe ulong Nummer
    {
      get
      {
        ulong num = NativeMethods.AnlFibuKostAufteilungGetNummer(this.m_pTKostAufteilung);
        // Keeps the wrapper reachable until AnlFibuKostAufteilungGetNummer has returned, so it is not collected while the
        // pointer is in use.
        GC.KeepAlive(this);
        return num;
      }
    }

    public override double Betrag => this.m_dBetrag;

    public override unsafe string KostKreisBez
    {
      get
      {
        string str = null;
        // Only the two listed cost circles map to a label; any other value leaves str null, and
        // null is returned.
        switch (NativeMethods.AnlFibuKostAufteilungGetKostKreis(this.m_pTKostAufteilung))
        {
          case eKostKreis.KostenStellen:
            str = "Kostenstellen";
            break;
          case eKostKreis.Kostentraeger:
            str = "Kostenträger";
            break;
        }
        GC.KeepAlive(this);
        return str;
      }
    }

    /// <summary>
    /// Releases the allocation first and the posting second. Both pointers are then set to null, so
    /// a repeated call finds nothing to release.
    /// </summary>
    private unsafe void ReleaseResources()
    {
      if (this.m_pTKostAufteilung != null)
        NativeMethods.TObject_Release((TObject*) this.m_pTKostAufteilung);
      this.m_pTKostAufteilung = null;
      if (this.m_pTBuchungWG != null)
        NativeMethods.TObject_Release((TObject*) this.m_pTBuchungWG);
      this.m_pTBuchungWG = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // Both branches end in the same release, so a call with false drops the native references
      // just as Dispose() does.
      if (disposing)
        this.DisposeManaged();
      else
        this.ReleaseResources();
    }

    public sealed override void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
