/*
 * Wraps one WG origin of a posting: the native WG posting, its document record, the posting's cost
 * allocation list and an amount. The constructor fetches the allocation list through
 * AnlFibuBuchungGetKostAufteilungList and takes a reference on the posting. ReleaseResources first
 * disposes any wrappers held in _aufteilungKost and then releases the posting.
 */
using Dorrinex.Business.Anl.Auswertungen;
using ANL;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Dorrinex.Cli.Anl
{
  public class CliAfAVerbuchHerkunftWG : AfAVerbuchHerkunftWG, IDisposable
  {
    private List<AfAVerbuchAufteilungKost> _aufteilungKost;
    /// <summary>
    /// This is kept as a raw pointer with no AddRef. ReleaseResources leaves both it and
    /// m_pKostAufteilungen untouched.
    /// </summary>
    private unsafe TAnlFibuBuchungWG.DBBeleg* m_pDBBeleg;
    private unsafe TAnlFibuKostAufteilungList* m_pKostAufteilungen;
    private unsafe TAnlFibuBuchungWG* m_pTAnlFibuBuchung;
    private double m_dBetrag;
    private bool m_bEnableChildNodes;

    public unsafe CliAfAVerbuchHerkunftWG(
      TAnlFibuBuchungWG* pAnlFibuBuchung,
      TAnlFibuBuchungWG.DBBeleg* pDBBeleg,
      double dBetrag,
      bool bEnableChildNodes)
    {
      this.m_bEnableChildNodes = bEnableChildNodes;
      this.m_pDBBeleg = pDBBeleg;
      this._aufteilungKost = null;
      this.m_pKostAufteilungen = NativeMethods.AnlFibuBuchungGetKostAufteilungList(pAnlFibuBuchung);
      this.m_dBetrag = dBetrag;
      this.m_pTAnlFibuBuchung = pAnlFibuBuchung;
      // TObject_AddRef runs only for a non-null posting, and ReleaseResources makes the same null check
      // before TObject_Release, so the two calls stay paired.
      if (pAnlFibuBuchung != null)
        NativeMethods.TObject_AddRef((TObject*) pAnlFibuBuchung);
      GC.KeepAlive(this);
    }

    private void DisposeManaged() => this.ReleaseResources();

    public override double Betrag => this.m_dBetrag;

    private unsafe void ReleaseResources()
    {
      if (this._aufteilungKost != null)
      {
        // The allocation wrappers are disposed before the posting is released. The list is cleared
        // afterwards, so a repeated call disposes nothing.
        foreach (AfAVerbuchAufteilungKost item in this._aufteilungKost)
        {
          IDisposable current = (IDisposable) item;
          if (current != null)
            current.Dispose();
        }
        this._aufteilungKost.Clear();
      }
      if (this.m_pTAnlFibuBuchung != null)
        NativeMethods.TObject_Release((TObject*) this.m_pTAnlFibuBuchung);
      // Zeroing the pointer makes a repeated release skip TObject_Release.
      this.m_pTAnlFibuBuchung = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // Both flags reach ReleaseResources, so the same order applies either way: the child
      // wrappers are disposed first, then the posting is released.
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
