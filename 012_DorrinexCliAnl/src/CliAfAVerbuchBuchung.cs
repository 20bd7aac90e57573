/*
 * Represents one finance posting held as a native TAnlFibuBuchungBase pointer. BuchungsKreis and
 * Betrag query the native posting on every read, while BuchSchl and BuchKreisFarbe return stored
 * fields. Kost1, Kost2 and KostAufteilungen first run AnalyzeKostAufteilung, so the cost fields
 * and the list of cost allocation wrappers are filled on demand rather than at construction.
 * Disposal releases the native posting and then disposes each child wrapper in the allocation and
 * origin lists.
 */
using Dorrinex.Business.Anl.Auswertungen;
using ANL;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Dorrinex.Cli.Anl
{
  public partial class CliAfAVerbuchBuchung : AfAVerbuchBuchung, IDisposable
  {
    private string _sFibuBuchSchl;
    private string _sKost1;
    private string _sKost2;
    private long _buchungsKreisFarbe;
    private List<AfAVerbuchAufteilungKost> _kostAufteilungen;
    private List<AfAVerbuchHerkunftWG> _herkunftList;
    private List<AfAVerbuchHerkunftIAB> _herkunftIABList;
    private unsafe TAnlFibuBuchungBase* m_pTAnlFibuBuchung;
    private bool m_bKostAnalyzed;

    private void DisposeManaged() => this.ReleaseResources();

    public override unsafe int BuchungsKreis
    {
      get
      {
        int num = NativeMethods.AnlFibuBuchungGetKreis(this.m_pTAnlFibuBuchung);
        GC.KeepAlive(this);
        return num;
      }
    }

    public override string BuchSchl => this._sFibuBuchSchl;

    public override unsafe double Betrag
    {
      get
      {
        double num = NativeMethods.AnlFibuBuchungGetBetrag(this.m_pTAnlFibuBuchung);
        GC.KeepAlive(this);
        return num;
      }
    }

    /// <summary>
    /// The returned value depends on AnalyzeKostAufteilung having filled _sKost1. Code inside the
    /// class that reads the field directly, without going through this getter, may see it unset.
    /// </summary>
    public override string Kost1
    {
      get
      {
        this.AnalyzeKostAufteilung();
        return this._sKost1;
      }
    }

    public override string Kost2
    {
      get
      {
        this.AnalyzeKostAufteilung();
        return this._sKost2;
      }
    }

    public override long BuchKreisFarbe => this._buchungsKreisFarbe;

    public override List<AfAVerbuchAufteilungKost> KostAufteilungen
    {
      get
      {
        this.AnalyzeKostAufteilung();
        return this._kostAufteilungen;
      }
    }

    /// <summary>
    /// The pointer is set to null after TObject_Release, so a second disposal skips the release.
    /// Each list is cleared after its elements are disposed, so a second pass finds nothing to
    /// dispose.
    /// </summary>
    private unsafe void ReleaseResources()
    {
      if (this.m_pTAnlFibuBuchung != null)
        NativeMethods.TObject_Release((TObject*) this.m_pTAnlFibuBuchung);
      this.m_pTAnlFibuBuchung = null;
      List<AfAVerbuchAufteilungKost> kostAufteilungen = this._kostAufteilungen;
      if (kostAufteilungen != null)
      {
        foreach (AfAVerbuchAufteilungKost item in kostAufteilungen)
        {
          // A list element whose type does not implement IDisposable makes this cast throw. That
          // leaves this list and the origin lists after it undisposed.
          IDisposable current = (IDisposable) item;
          if (current != null)
            current.Dispose();
        }
        this._kostAufteilungen.Clear();
      }
      List<AfAVerbuchHerkunftWG> herkunftList = this._herkunftList;
      if (herkunftList != null)
      {
        foreach (AfAVerbuchHerkunftWG item in herkunftList)
        {
          IDisposable current = (IDisposable) item;
          if (current != null)
            current.Dispose();
        }
        this._herkunftList.Clear();
      }
      List<AfAVerbuchHerkunftIAB> herkunftIabList = this._herkunftIABList;
      if (herkunftIabList != null)
      {
        foreach (AfAVerbuchHerkunftIAB item in herkunftIabList)
        {
          IDisposable current = (IDisposable) item;
          if (current != null)
            current.Dispose();
        }
        this._herkunftIABList.Clear();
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

    /// <summary>
    /// Dispose() is sealed, so a subclass can change cleanup only by overriding Dispose(bool).
    /// </summary>
    public sealed override void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
