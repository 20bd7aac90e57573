/*
 * Wraps native objects (WA_Auskunft, WA_AuskuenfteContainer, WA_DbZugangsdaten) behind managed
 * classes derived from DorrinexConnectObject, and also defines MigrationResponse, a plain data
 * contract. Each wrapper keeps one native pointer and reads it through Module1 functions. Each
 * Dispose override drops its reference with Module1.TObject_Release and then runs base.Dispose.
 * Wirtschaftsauskunft caches its string properties but reads its numeric ones again on every call.
 * WirtschaftsauskunftContainer hands entries back to native code by taking the pointer from
 * Wirtschaftsauskunft.GetObject.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using WeldeVia.Definitions;
using Dorrinex.CLI.Base;

namespace weldevia {
  /// <summary>
  /// Serializable record holding a state code, an email, four confirmation flags and a timestamp;
  /// only the DataMember properties take part in serialization, not the backing fields.
  /// </summary>
  [DataContract(Name = "MigrationResponse",
                Namespace = "http://contracts.vendor.example/MessageGateway")]
  public class MigrationResponse 
  {
    int m_state;
    string m_email;
    bool m_confirmConditions;
    bool m_confirmLegalNotice;
    bool m_confirmMigration;
    bool m_confirmDataService;
    /// <summary>
    /// Stays DateTime.MinValue until set; nothing here sets or checks DateTime.Kind, despite the
    /// Utc suffix.
    /// </summary>
    System.DateTime m_confirmedOnUtc;

    [DataMember]
    public virtual int State 
    { get { return m_state; }
      set { m_state = value; }
    }

    [DataMember]
    public virtual string Email 
    { get { return m_email; }
      set { m_email = value; }
    }

    [DataMember]
    public virtual bool ConfirmConditions 
    { [return: MarshalAs(UnmanagedType.U1)] get { return m_confirmConditions; }
      [param: MarshalAs(UnmanagedType.U1)] set { m_confirmConditions = value; }
    }

    [DataMember]
    public virtual bool ConfirmLegalNotice 
    { [return: MarshalAs(UnmanagedType.U1)] get { return m_confirmLegalNotice; }
      [param: MarshalAs(UnmanagedType.U1)] set { m_confirmLegalNotice = value; }
    }

    [DataMember]
    public virtual bool ConfirmMigration 
    { [return: MarshalAs(UnmanagedType.U1)] get { return m_confirmMigration; }
      [param: MarshalAs(UnmanagedType.U1)] set { m_confirmMigration = value; }
    }

    [DataMember]
    public virtual bool ConfirmDataService 
    { [return: MarshalAs(UnmanagedType.U1)] get { return m_confirmDataService; }
      [param: MarshalAs(UnmanagedType.U1)] set { m_confirmDataService = value; }
    }

    [DataMember]
    public virtual System.DateTime ConfirmedOnUtc 
    { get { return m_confirmedOnUtc; }
      set { m_confirmedOnUtc = value; }
    }

  }
}
namespace weldevia {
  /// <summary>
  /// Managed view of one native WA_Auskunft entry; numeric getters ask native code on each call,
  /// while string getters read once and keep the result.
  /// </summary>
  public class Wirtschaftsauskunft : DorrinexConnectObject, IWirtschaftsauskunft
  {
    /// <summary>
    /// May be null, either from the constructor argument or after Dispose; every getter checks it
    /// before calling into Module1.
    /// </summary>
    unsafe protected WA_Auskunft* m_pAuskunft;

    /// <summary>
    /// String caches: null means not yet read. Once filled they are never refreshed, so they still
    /// return their values after Dispose has cleared the pointer.
    /// </summary>
    protected string _identNummer;
    protected string _name;
    protected string _strasse;
    protected string _plzOrt;
    protected string _referencenumber;
    protected string _pdfPfad;


    /// <summary>
    /// The constructor takes the handle and pairs Module1.TObject_AddRef with the Module1.TObject_Release in FreeAuskunft.
    /// The field is cleared first so the comparison below sees no earlier handle. A null pointer is
    /// accepted, and every getter then returns its unset value.
    /// </summary>
    unsafe public Wirtschaftsauskunft(WA_Auskunft* pAuskunft) {
      m_pAuskunft = null;
      // Set only after the reference is taken; if anything above throws, the finally block runs
      // base.Dispose(true) so the half-built object is torn down.
      bool constructed = false;
      try {
        if (m_pAuskunft != pAuskunft) {
          if (m_pAuskunft != null) {
            Module1.TObject_Release((TObject*)m_pAuskunft);
          }
          m_pAuskunft = pAuskunft;
          if (pAuskunft != null) {
            Module1.TObject_AddRef((TObject*)pAuskunft);
          }
        }
        // Keeps the object reachable until the reference has been recorded, so a finalizer cannot
        // run while the constructor is still working.
        GC.KeepAlive(this);
        constructed = true;
      } finally {
        if (!constructed) {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Reads the field into a local, releases it, then nulls the field, so a second call (Dispose
    /// after finalization, or Dispose twice) finds null and releases nothing.
    /// </summary>
    unsafe private void FreeAuskunft() {
      WA_Auskunft* t = m_pAuskunft;
      if (t != null) {
        Module1.TObject_Release((TObject*)t);
      }
      m_pAuskunft = null;
    }

    private void DisposeAuskunft() {
      FreeAuskunft();
    }

    /// <summary>
    /// The native WA_DbAuskunftData.WA_Modus is cast straight to WA_Modus, so the two enums must
    /// share numeric values; without a handle the result is Unset.
    /// </summary>
    public virtual unsafe WA_Modus Modus {
      get {
        WA_Auskunft* t = m_pAuskunft;
        if (t != null) {
          WA_DbAuskunftData.WA_Modus result = Module1.WA_Auskunft_GetModus(t);
          // Placed after the native call so the finalizer cannot release the pointer while
          // WA_Auskunft_GetModus is still using it.
          GC.KeepAlive(this);
          return (WA_Modus)result;
        }
        GC.KeepAlive(this);
        return WA_Modus.Unset;
      }
    }

    public virtual unsafe uint Mandant {
      get {
        WA_Auskunft* t = m_pAuskunft;
        if (t != null) {
          uint result = Module1.WA_Auskunft_GetMandant(t);
          GC.KeepAlive(this);
          return result;
        }
        GC.KeepAlive(this);
        return 0u;
      }
    }

    public virtual unsafe ProjektSachgebiet Projekt {
      get {
        WA_Auskunft* t = m_pAuskunft;
        if (t != null) {
          int result = Module1.WA_Auskunft_GetProjekt(t);
          GC.KeepAlive(this);
          return (ProjektSachgebiet)result;
        }
        GC.KeepAlive(this);
        return ProjektSachgebiet.__iUnset;
      }
    }

    /// <summary>
    /// The native result goes through Module1.dba and the double it returns is passed on; without a
    /// handle the result is 0.
    /// </summary>
    public virtual unsafe double KontoNummer {
      get {
        WA_Auskunft* t = m_pAuskunft;
        if (t != null) {
          double result = Module1.dba(Module1.WA_Auskunft_GetKontoNummer(t));
          GC.KeepAlive(this);
          return result;
        }
        GC.KeepAlive(this);
        return (double)0;
      }
    }

    /// <summary>
    /// First read converts the native string through StringConvert's conversion to string and
    /// disposes the converter in a finally block, even if the conversion throws. A missing handle
    /// caches string.Empty, so later calls skip both checks. The other string getters follow the
    /// same pattern.
    /// </summary>
    public virtual unsafe string IdentNummer {
      get {
        if (_identNummer == null) {
          WA_Auskunft* t = m_pAuskunft;
          if (t != null) {
            StringConvert converter = new StringConvert(Module1.WA_Auskunft_GetIdentNummer(t));
            try {
              _identNummer = converter;
            } finally {
              converter.Dispose();
            }
          }
          else {
            _identNummer = string.Empty;
          }
        }
        return _identNummer;
      }
    }

    public virtual unsafe string Name {
      get {
        if (_name == null) {
          WA_Auskunft* t = m_pAuskunft;
          if (t != null) {
            StringConvert converter = new StringConvert(Module1.WA_Auskunft_GetName(t));
            try {
              _name = converter;
            } finally {
              converter.Dispose();
            }
          }
          else {
            _name = string.Empty;
          }
        }
        return _name;
      }
    }

    public virtual unsafe string Strasse {
      get {
        if (_strasse == null) {
          WA_Auskunft* t = m_pAuskunft;
          if (t != null) {
            StringConvert converter = new StringConvert(Module1.WA_Auskunft_GetStrasse(t));
            try {
              _strasse = converter;
            } finally {
              converter.Dispose();
            }
          }
          else {
            _strasse = string.Empty;
          }
        }
        return _strasse;
      }
    }

    public virtual unsafe string PLZOrt {
      get {
        if (_plzOrt == null) {
          WA_Auskunft* t = m_pAuskunft;
          if (t != null) {
            StringConvert converter = new StringConvert(Module1.WA_Auskunft_GetPLZOrt(t));
            try {
              _plzOrt = converter;
            } finally {
              converter.Dispose();
            }
          }
          else {
            _plzOrt = string.Empty;
          }
        }
        return _plzOrt;
      }
    }

    /// <summary>
    /// Returns -1 without a handle, unlike Mandant and KontoNummer, which return 0.
    /// </summary>
    public virtual unsafe short AuskunftVersion {
      get {
        WA_Auskunft* t = m_pAuskunft;
        if (t != null) {
          short result = Module1.WA_Auskunft_GetAuskunftVersion(t);
          GC.KeepAlive(this);
          return result;
        }
        GC.KeepAlive(this);
        return -1;
      }
    }

    public virtual unsafe string Referencenumber {
      get {
        if (_referencenumber == null) {
          WA_Auskunft* t = m_pAuskunft;
          if (t != null) {
            StringConvert converter = new StringConvert(Module1.WA_Auskunft_GetReferencenumber(t));
            try {
              _referencenumber = converter;
            } finally {
              converter.Dispose();
            }
          }
          else {
            _referencenumber = string.Empty;
          }
        }
        return _referencenumber;
      }
    }

    public virtual unsafe string PDFPfad {
      get {
        if (_pdfPfad == null) {
          WA_Auskunft* t = m_pAuskunft;
          if (t != null) {
            StringConvert converter = new StringConvert(Module1.WA_Auskunft_GetPDFPfad(t));
            try {
              _pdfPfad = converter;
            } finally {
              converter.Dispose();
            }
          }
          else {
            _pdfPfad = string.Empty;
          }
        }
        return _pdfPfad;
      }
    }

    /// <summary>
    /// Returns the raw pointer without AddRef. It stays valid only while this wrapper is alive and
    /// undisposed, and callers must not release it.
    /// </summary>
    unsafe public WA_Auskunft* GetObject() {
      return m_pAuskunft;
    }

    /// <summary>
    /// With disposing true, the managed path runs DisposeAuskunft; with false (the finalizer path)
    /// it calls FreeAuskunft directly. In both cases base.Dispose runs in a finally block even if
    /// the release throws.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    unsafe protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
      if (disposing) {
        try {
          DisposeAuskunft();
        } finally {
          base.Dispose(true);
        }
      }
      else {
        try {
          FreeAuskunft();
        } finally {
          base.Dispose(false);
        }
      }
    }
  }
}
namespace weldevia {
  public partial class WirtschaftsauskunftContainer : DorrinexConnectObject, IWirtschaftsauskunftContainer
  {
    /// <summary>
    /// Native container handle; every method checks it for null and returns its fallback value when
    /// it is missing.
    /// </summary>
    unsafe protected WA_AuskuenfteContainer* m_pAuskuenfte;

    unsafe private void FreeAuskuenfte() {
      WA_AuskuenfteContainer* t = m_pAuskuenfte;
      if (t != null) {
        Module1.TObject_Release((TObject*)t);
      }
      m_pAuskuenfte = null;
    }

    private void DisposeAuskuenfte() {
      FreeAuskuenfte();
    }

    public virtual int CopyAuskunft(WA_AuskunftsData fromData, WA_AuskunftsData toData) {
      return -1;
    }

    /// <summary>
    /// Only Wirtschaftsauskunft instances expose a native pointer. Null or any other
    /// IWirtschaftsauskunft implementation yields -1, as does a missing container; otherwise the
    /// native result is returned unchanged.
    /// </summary>
    public virtual unsafe int DeleteAuskunft(IWirtschaftsauskunft auskunft) {
      Wirtschaftsauskunft wa = auskunft as Wirtschaftsauskunft;
      WA_AuskuenfteContainer* t;
      t = m_pAuskuenfte;
      if (t != null && wa != null) {
        int result = Module1.WA_AuskuenfteContainer_DeleteAuskunft(t, wa.GetObject(), 0);
        GC.KeepAlive(this);
        return result;
      }
      GC.KeepAlive(this);
      return -1;
    }

    /// <summary>
    /// The native int is cast to uint. A count of 0 or no handle gives 0, and a native -1 would
    /// come back as 4294967295.
    /// </summary>
    public virtual unsafe uint GetCount() {
      int count = 0;
      WA_AuskuenfteContainer* t = m_pAuskuenfte;
      if (t != null) {
        count = Module1.WA_AuskuenfteContainer_GetCount(t);
      }
      GC.KeepAlive(this);
      return (uint)count;
    }

    /// <summary>
    /// Returns -1 without a handle; otherwise it passes on whatever WA_AuskuenfteContainer_SortBy
    /// returns.
    /// </summary>
    public virtual unsafe int SortBy(WA_SortBy sortBy, [MarshalAs(UnmanagedType.U1)]bool descending) {
      int result = -1;
      WA_AuskuenfteContainer* t = m_pAuskuenfte;
      if (t != null) {
        result = Module1.WA_AuskuenfteContainer_SortBy(t, sortBy, descending);
      }
      GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// Moves an entry to a new mode, Mandant, account number and project. Like DeleteAuskunft, it
    /// needs both the container handle and a Wirtschaftsauskunft argument, and returns -1
    /// otherwise.
    /// </summary>
    public virtual unsafe int UebertrageInteressent(IWirtschaftsauskunft auskunft, WA_Modus modusNeu, uint mandantNeu, double kontonummerNeu, ProjektSachgebiet projektNeu) {
      WA_DbAuskunftData.WA_Modus dbModus;
      WA_AuskuenfteContainer* t;
      int result = -1;
      Wirtschaftsauskunft wa = auskunft as Wirtschaftsauskunft;
      t = m_pAuskuenfte;
      if (t != null && wa != null) {
        // Maps each WA_Modus to the native enum by name rather than by cast; any value outside the
        // five named cases is sent as Unset.
        switch (modusNeu) {
          case WA_Modus.Einzelabfrage:
            dbModus = WA_DbAuskunftData.WA_Modus.Einzelabfrage;
            break;
          case WA_Modus.Massenabfrage:
            dbModus = WA_DbAuskunftData.WA_Modus.Massenabfrage;
            break;
          case WA_Modus.Ueberwachung:
            dbModus = WA_DbAuskunftData.WA_Modus.Ueberwachung;
            break;
          case WA_Modus.Unset:
            dbModus = WA_DbAuskunftData.WA_Modus.Unset;
            break;
          case WA_Modus.Browser:
            dbModus = WA_DbAuskunftData.WA_Modus.Browser;
            break;
          default:
            dbModus = WA_DbAuskunftData.WA_Modus.Unset;
            break;
        }
        // ProjektSachgebiet.__iUnset is sent as 6, and every other value as its own integer; for
        // example, a project whose enum value is 2 is sent as 2.
        int projekt = projektNeu != ProjektSachgebiet.__iUnset ? (int)projektNeu : 6;
        result = Module1.WA_AuskuenfteContainer_UebertrageInteressent(t, wa.GetObject(), dbModus, mandantNeu, kontonummerNeu, projekt);
      }
      GC.KeepAlive(this);
      return result;
    }

    /// <summary>
    /// Same split as Wirtschaftsauskunft.Dispose: the managed path goes through DisposeAuskuenfte,
    /// the finalizer path calls FreeAuskuenfte, and base.Dispose runs in a finally block either
    /// way.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    unsafe protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
      if (disposing) {
        try {
          DisposeAuskuenfte();
        } finally {
          base.Dispose(true);
        }
      }
      else {
        try {
          FreeAuskuenfte();
        } finally {
          base.Dispose(false);
        }
      }
    }
  }
}
namespace weldevia {
  /// <summary>
  /// Holds a native login-data handle and only releases it; the field is private, so derived
  /// classes cannot reach the pointer.
  /// </summary>
  public class WA_Zugangsdaten : DorrinexConnectObject, IWirtschaftsauskunftZugangsdaten
  {
    unsafe private WA_DbZugangsdaten* m_pZugangsdaten;

    unsafe private void FreeZugangsdaten() {
      WA_DbZugangsdaten* t = m_pZugangsdaten;
      if (t != null) {
        Module1.TObject_Release((TObject*)t);
      }
      m_pZugangsdaten = null;
      // Unlike the other Free methods, this one keeps the object reachable until after the release
      // and the clearing of the field.
      GC.KeepAlive(this);
    }

    private void DisposeZugangsdaten() {
      FreeZugangsdaten();
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    unsafe protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
      // Matches the other wrappers: the managed path goes through DisposeZugangsdaten, the
      // finalizer path calls FreeZugangsdaten, and base.Dispose is guaranteed by finally.
      if (disposing) {
        try {
          DisposeZugangsdaten();
        } finally {
          base.Dispose(true);
        }
      }
      else {
        try {
          FreeZugangsdaten();
        } finally {
          base.Dispose(false);
        }
      }
    }
  }
}
