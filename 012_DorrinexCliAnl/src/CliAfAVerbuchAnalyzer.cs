/*
 * Holds four lists of posting wrappers, the full set and three subsets, and returns them unchanged
 * through the base class's list properties. Both disposal paths do the same work: Dispose() goes
 * through Dispose(true) and DisposeManaged, while Dispose(false) calls ReleaseResources directly.
 * That routine disposes every element of each non-null list and then empties the list, so the
 * properties return empty lists afterwards.
 */
using Dorrinex.Business.Anl.Auswertungen;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Dorrinex.Cli.Anl
{
  public class CliAfAVerbuchAnalyzer : AfAVerbuchAnalyzer, IDisposable
  {
    private List<AfAVerbuchBuchung> _listBuchungen;
    private List<AfAVerbuchBuchung> _listBuchungenMitAlterFibuAnbindung;
    private List<AfAVerbuchBuchung> _listBuchungenNichtGefundenInFibu;
    private List<AfAVerbuchBuchung> _listBuchungenFailed;

    private void DisposeManaged() => this.ReleaseResources();

    public override List<AfAVerbuchBuchung> Buchungen => this._listBuchungen;

    public override List<AfAVerbuchBuchung> BuchungenMitAlterFibuAnbindung
    {
      get => this._listBuchungenMitAlterFibuAnbindung;
    }

    public override List<AfAVerbuchBuchung> BuchungenNichtGefundenInFibu
    {
      get => this._listBuchungenNichtGefundenInFibu;
    }

    public override List<AfAVerbuchBuchung> BuchungenFehlgeschlagen
    {
      get => this._listBuchungenFailed;
    }

    private void ReleaseResources()
    {
      // Each element is cast to IDisposable. A null element casts to null and is skipped. An
      // element whose type does not implement IDisposable makes the cast throw
      // InvalidCastException, and the lists after it are then left undisposed.
      List<AfAVerbuchBuchung> listBuchungen = this._listBuchungen;
      if (listBuchungen != null)
      {
        foreach (AfAVerbuchBuchung item in listBuchungen)
        {
          IDisposable current = (IDisposable) item;
          if (current != null)
            current.Dispose();
        }
        // The four lists are handled independently, so an object held in more than one of them
        // gets Dispose called once for each list it appears in.
        this._listBuchungen.Clear();
      }
      List<AfAVerbuchBuchung> mitAlterFibuAnbindung = this._listBuchungenMitAlterFibuAnbindung;
      if (mitAlterFibuAnbindung != null)
      {
        foreach (AfAVerbuchBuchung item in mitAlterFibuAnbindung)
        {
          IDisposable current = (IDisposable) item;
          if (current != null)
            current.Dispose();
        }
        this._listBuchungenMitAlterFibuAnbindung.Clear();
      }
      List<AfAVerbuchBuchung> nichtGefundenInFibu = this._listBuchungenNichtGefundenInFibu;
      if (nichtGefundenInFibu != null)
      {
        foreach (AfAVerbuchBuchung item in nichtGefundenInFibu)
        {
          IDisposable current = (IDisposable) item;
          if (current != null)
            current.Dispose();
        }
        this._listBuchungenNichtGefundenInFibu.Clear();
      }
      List<AfAVerbuchBuchung> listBuchungenFailed = this._listBuchungenFailed;
      if (listBuchungenFailed != null)
      {
        foreach (AfAVerbuchBuchung item in listBuchungenFailed)
        {
          IDisposable current = (IDisposable) item;
          if (current != null)
            current.Dispose();
        }
        this._listBuchungenFailed.Clear();
      }
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        this.DisposeManaged();
      else
        this.ReleaseResources();
    }

    public sealed override void Dispose()
    {
      // GC.SuppressFinalize runs only after Dispose(true) has returned, so the runtime skips
      // finalization of an object whose lists are already released.
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
