/*
 * VastRecht wraps a reference-counted native TVastRecht pointer: the constructor takes a reference
 * and both Dispose paths release it through ReleaseNativeObject. Many setters only store values in
 * managed fields. Aenderungstyp, MandantNr and Status instead read from the native object on first
 * access and cache the result, using -1, 0 and -1 as their "not yet loaded" markers. DisplayName
 * is built from Name and Vorname on each read.
 */
using Dorrinex;
using WeldeVia.Definitions;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
#nullable disable

namespace weldevia;

public partial class VastRecht : DorrinexConnectObject, IVastRecht
{
  private unsafe TVastRecht* m_pVastRecht;
  private AntragsStatus _status;
  private int _aenderungstyp;
  private uint _mandantNr;
  private string _antragsId;
  private DateTime? _antragsDatum;
  private string _artDesRechts;
  private DateTime _bearbeitetAm;
  private string _bearbeitetVon;
  private string _certGuid;
  private string _freischaltcode;
  private string _name;
  private string _vorname;
  private DateTime? _geburtstag;
  private DateTime? _gueltigkeitsdauer;
  private string _transferticket;
  private string _fehler;
  private string _itemId;
  private DateTime _letzterBelegabruf;

  public unsafe VastRecht(TVastRecht* vastRecht)
  {
    m_pVastRecht = null;
    // The value -1 marks Aenderungstyp as not yet fetched, so the first read goes to the native
    // object.
    _aenderungstyp = -1;
    bool flag = false;
    try
    {
      _status = (AntragsStatus) (-1);
      // The field was just set to null, so a null argument leaves it null and TObject_Release is never reached
      // here. Every pointer taken with TObject_AddRef is later passed to TObject_Release by ReleaseNativeObject.
      TVastRecht* pVastRecht = m_pVastRecht;
      if (pVastRecht != vastRecht)
      {
        if (pVastRecht != null)
          Module1.TObject_Release((TObject*) pVastRecht);
        m_pVastRecht = vastRecht;
        if (vastRecht != null)
          Module1.TObject_AddRef((TObject*) vastRecht);
      }
      GC.KeepAlive(this);
      flag = true;
    }
    finally
    {
      // If any step threw before flag was set, the base object is disposed so the failed
      // construction is not left undisposed.
      if (!flag)
        base.Dispose(true);
    }
  }

  private unsafe void ReleaseNativeObject()
  {
    TVastRecht* p = m_pVastRecht;
    if (p != null)
      Module1.TObject_Release((TObject*) p);
    // Clearing the field makes a second call a no-op instead of releasing the same reference
    // twice.
    m_pVastRecht = null;
  }

  private void DisposeManagedResources() => this.ReleaseNativeObject();

  [HandleProcessCorruptedStateExceptions]
  protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      // The finally runs base.Dispose(true) even if the release throws, and the return keeps
      // control from reaching the finalizer branch below.
      try
      {
        this.DisposeManagedResources();
        return;
      }
      finally
      {
        base.Dispose(true);
      }
    }
    // The finalizer path releases the native reference the same way but disposes the base with
    // false.
    try
    {
      this.ReleaseNativeObject();
    }
    finally
    {
      base.Dispose(false);
    }
  }

  public virtual unsafe int Delete()
  {
    int num = -1;
    TVastRecht* p = m_pVastRecht;
    // Without a native object the method returns -1; otherwise it returns the native result
    // unchanged.
    if (p != null)
      num = Module1.TVastRecht_Delete(p);
    // KeepAlive stops this object from being finalized, and the pointer released, while the native
    // call is still running.
    GC.KeepAlive(this);
    return num;
  }

  /// <summary>
  /// No reference is added here, so the pointer stays valid only until this object releases it.
  /// </summary>
  public unsafe TVastRecht* GetTVastRecht() => m_pVastRecht;

  public virtual DateTime? Antragsdatum
  {
    set => _antragsDatum = value;
  }

  public virtual unsafe int Aenderungstyp
  {
    get
    {
      // If the native call itself returns -1, the value is fetched again on every read.
      if (_aenderungstyp == -1)
      {
        TVastRecht* p = m_pVastRecht;
        if (p != null)
          _aenderungstyp = Module1.TVastRecht_GetAenderungstyp(p);
      }
      GC.KeepAlive(this);
      return _aenderungstyp;
    }
    set => _aenderungstyp = value;
  }

  public virtual string AntragsId
  {
    set => _antragsId = value;
  }

  public virtual string ArtdesRechts
  {
    set => _artDesRechts = value;
  }

  public virtual string CertGuid
  {
    set => _certGuid = value;
  }

  public virtual string Fehler
  {
    set => _fehler = value;
  }

  public virtual string Freischaltcode
  {
    set => _freischaltcode = value;
  }

  public virtual DateTime Geburtstag
  {
    set
    {
      DateTime? nullable = new DateTime?(value);
      _geburtstag = nullable;
      GC.KeepAlive(this);
    }
  }

  public virtual unsafe uint MandantNr
  {
    get
    {
      // A native value of 0 is indistinguishable from "not loaded", so it is fetched again on the
      // next read.
      if (_mandantNr == 0U)
      {
        TVastRecht* p = m_pVastRecht;
        if (p != null)
          _mandantNr = Module1.TVastRecht_GetMandantNr(p);
      }
      GC.KeepAlive(this);
      return _mandantNr;
    }
    set
    {
      // The native object is written only while the cache is still zero. After construction,
      // setting 5 writes 5 through; setting 7 afterwards changes only the cached field.
      if (_mandantNr == 0U)
      {
        TVastRecht* p = m_pVastRecht;
        if (p != null)
          Module1.TVastRecht_SetMandantNr(p, value);
      }
      _mandantNr = value;
    }
  }

  public virtual string Name
  {
    get => _name;
    set
    {
    }
  }

  public virtual string Ordnungsbegriff
  {
    set
    {
    }
  }

  public virtual unsafe AntragsStatus Status
  {
    get
    {
      if (_status == (AntragsStatus) (-1))
      {
        TVastRecht* p = m_pVastRecht;
        if (p != null)
        {
          int num = Module1.TVastRecht_GetStatus(p);
          _status = (AntragsStatus) num;
          // A native status of 4 is reported as 7, and every other value is cast unchanged.
          if (num == 4)
            _status = (AntragsStatus) 7;
        }
      }
      return _status;
    }
    set => _status = value;
  }

  public virtual string Transferticket
  {
    set => _transferticket = value;
  }

  public virtual string Vorname
  {
    get => _vorname;
    set
    {
    }
  }

  public virtual string ItemId
  {
    set => _itemId = value;
  }

  public virtual bool IsKanzlei
  {
    [return: MarshalAs(UnmanagedType.U1)] get => false;
    [param: MarshalAs(UnmanagedType.U1)] set
    {
    }
  }

  public virtual string Titel
  {
    set
    {
    }
  }

  public virtual string DisplayName
  {
    get
    {
      string str = this.Name;
      // With Name "A" and Vorname "B" the result is "A, B". A null or empty Vorname yields Name
      // alone.
      if (!string.IsNullOrEmpty(this.Vorname))
        str = $"{str}, {this.Vorname}";
      GC.KeepAlive(this);
      return str;
    }
    set
    {
    }
  }
}
