/*
 * Wraps one native account assignment for the finance link and exposes its reference, movement,
 * account, counter account, status and standard flag. The reference, movement, account, counter
 * account and status getters return zero, or the enum value zero, when the pointer is null;
 * otherwise they read the native object. Disposal releases the pointer only once, guarded by
 * m_bDisposed, and only when Dispose is called with true.
 */
using ANL;
using Dorrinex.Business.Anl.FibuAnbindung;
using System;
using System.Runtime.InteropServices;
namespace Dorrinex.Cli.Anl
{
  public class CliAnlfibuZuordnung : AnlFibuZuordnung, IDisposable
  {
    private ValueType m_dtWJ;
    /// <summary>
    /// This field is public, so callers can read or replace the pointer. ReleaseResources releases
    /// whatever it holds at disposal time.
    /// </summary>
    public unsafe TAnlFibuKontenZuordnung* _zuordnung;
    protected bool m_bDisposed;

    private unsafe void ReleaseResources()
    {
      // The flag turns a second disposal into a no-op, even if _zuordnung was set again after the
      // first one.
      if (this.m_bDisposed)
        return;
      if (this._zuordnung != null)
        NativeMethods.TObject_Release((TObject*) this._zuordnung);
      this._zuordnung = null;
      this.m_bDisposed = true;
    }

    public override unsafe double ZuordnungReferenz
    {
      get
      {
        double num = 0.0;
        if (this.GetZuordnung() != null)
          num = (double) NativeMethods.AnlFibuKontenZuordnungGetReferenz(this.GetZuordnung());
        GC.KeepAlive(this);
        return num;
      }
    }

    public override unsafe AnlEnums.Bewegung Bewegung
    {
      get
      {
        int num = 0;
        if (this.GetZuordnung() != null)
          num = (int) NativeMethods.AnlFibuKontenZuordnungGetBewegung(this.GetZuordnung());
        GC.KeepAlive(this);
        return (AnlEnums.Bewegung) num;
      }
    }

    public override unsafe double KontoReferenz
    {
      get
      {
        double num = 0.0;
        if (this.GetZuordnung() != null)
          num = (double) NativeMethods.AnlFibuKontenZuordnungGetKonto(this.GetZuordnung());
        GC.KeepAlive(this);
        return num;
      }
    }

    public override unsafe double GegenKontoReferenz
    {
      get
      {
        double num = 0.0;
        if (this.GetZuordnung() != null)
          num = (double) NativeMethods.AnlFibuKontenZuordnungGetGegenKonto(this.GetZuordnung());
        GC.KeepAlive(this);
        return num;
      }
    }

    public override unsafe AnlEnums.ZuordnungsStatus ZuordnungsStatus
    {
      get
      {
        int num = 0;
        if (this.GetZuordnung() != null)
          num = (int) NativeMethods.AnlFibuKontenZuordnungGetStatus(this.GetZuordnung());
        GC.KeepAlive(this);
        return (AnlEnums.ZuordnungsStatus) num;
      }
    }

    public override unsafe bool StandardZuordnung
    {
      [return: MarshalAs(UnmanagedType.U1)] get
      {
        int num = NativeMethods.AnlFibuKontenZuordnungGetStandard(this.GetZuordnung()) ? 1 : 0;
        GC.KeepAlive(this);
        return num != 0;
      }
      [param: MarshalAs(UnmanagedType.U1)] set
      {
        NativeMethods.AnlFibuKontenZuordnungSetStandard(this.GetZuordnung(), value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Returns the stored pointer without taking a reference. After disposal it reads null.
    /// </summary>
    public unsafe TAnlFibuKontenZuordnung* GetZuordnung() => this._zuordnung;

    public override unsafe bool IsInUpdate
    {
      // The native in-update check runs first. IsLocked is read only when that check is true, and
      // the result is true only when both are true.
      [return: MarshalAs(UnmanagedType.U1)] get => NativeMethods.AnlObjektIsInUpdate((TAnlObject*) this.GetZuordnung()) && this.IsLocked;
    }

    protected virtual void Dispose(bool disposing)
    {
      // With false nothing is released, unlike the other wrappers, which release on both paths.
      if (disposing)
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
