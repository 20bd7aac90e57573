/*
 * Wraps one IAB origin of a posting: a native IAB posting, a document record pointer and an
 * amount. Only the posting pointer is reference counted; the constructor AddRefs it when it is
 * non-null, and ReleaseResources releases it.
 */
using Dorrinex.Business.Anl.Auswertungen;
using ANL;
using System;
using System.Runtime.ExceptionServices;

namespace Dorrinex.Cli.Anl
{
  public class CliAfAVerbuchHerkunftIAB : AfAVerbuchHerkunftIAB, IDisposable
  {
    /// <summary>
    /// This pointer is stored without TObject_AddRef and is never released here. The record it
    /// points to must therefore stay valid for as long as the wrapper uses it.
    /// </summary>
    private unsafe TAnlFibuBuchungIAB.DBBeleg* m_pDBBeleg;
    private unsafe TAnlFibuBuchungIAB* m_pTAnlFibuBuchung;
    private double m_dBetrag;
    private bool m_bEnableChildNodes;

    public unsafe CliAfAVerbuchHerkunftIAB(
      TAnlFibuBuchungIAB* pAnlFibuBuchung,
      TAnlFibuBuchungIAB.DBBeleg* pDBBeleg,
      double dBetrag,
      bool bEnableChildNodes)
    {
      this.m_bEnableChildNodes = bEnableChildNodes;
      this.m_pDBBeleg = pDBBeleg;
      this.m_dBetrag = dBetrag;
      this.m_pTAnlFibuBuchung = pAnlFibuBuchung;
      if (pAnlFibuBuchung != null)
        NativeMethods.TObject_AddRef((TObject*) pAnlFibuBuchung);
      GC.KeepAlive(this);
    }

    private void DisposeManaged() => this.ReleaseResources();

    public override double Betrag => this.m_dBetrag;

    private unsafe void ReleaseResources()
    {
      if (this.m_pTAnlFibuBuchung != null)
        NativeMethods.TObject_Release((TObject*) this.m_pTAnlFibuBuchung);
      // Zeroed so that a second Dispose does not call TObject_Release twice.
      this.m_pTAnlFibuBuchung = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // Either flag leads to the same single release, so Dispose(false) also drops the native
      // reference.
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
