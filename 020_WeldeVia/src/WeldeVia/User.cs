/*
 * Exposes a native user record as managed properties: names, login, e-mail, exit status and a user
 * type. String getters copy native text fields through StringConvert, which is disposed in finally
 * blocks. KeepAlive then holds the wrapper until the native read is done. IsDeactivated builds on
 * Austrittsdatum, which encodes a nonzero fired flag as DateTime.MinValue. Bank holds plain bank
 * data behind an optional native pointer. Mitarbeiter wraps a native employee pointer: its getters
 * return empty or false values when the pointer is null, and most setters throw.
 */
namespace weldevia {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using Dorrinex.CLI.Base;
  public partial class User: DorrinexConnectObject, global::WeldeVia.Definitions.IUser {
    /// <summary>
    /// The getters dereference this pointer without a null check, so it must be valid before any
    /// property is read.
    /// </summary>
    private unsafe BbsUser* m_pBbsUser;
    /// <summary>
    /// Finalizer path passes true to ReleaseResources; the dispose path passes false.
    /// </summary>
    private void OnFinalize() {
      ReleaseResources(true);
    }
    private void OnDispose() {
      ReleaseResources(false);
    }
    /// <summary>
    /// Both identifiers are fixed at zero rather than read from the native record.
    /// </summary>
    public virtual int UserId {
      get {
        return 0;
      }
    }
    public virtual uint UserNr {
      get {
        return 0u;
      }
    }
    public virtual unsafe String Anmeldename {
      get {
        // The converter is built over the address of the native field; disposing it in finally
        // releases it even when ToString throws.
        StringConvert converter = new StringConvert(&m_pBbsUser->MD_PcUsername);
        try {
          return converter.ToString();
        } finally {
          converter.Dispose();
          System.GC.KeepAlive(this);
        }
      }
    }
    public virtual unsafe String WinUser {
      get {
        StringConvert converter = new StringConvert(&m_pBbsUser->MD_WinUsername);
        try {
          return converter.ToString();
        } finally {
          converter.Dispose();
          System.GC.KeepAlive(this);
        }
      }
    }
    public virtual unsafe String Name {
      get {
        StringConvert converter = new StringConvert(&m_pBbsUser->MD_PcName);
        try {
          return converter.ToString();
        } finally {
          converter.Dispose();
          System.GC.KeepAlive(this);
        }
      }
    }
    public virtual unsafe String Vorname {
      get {
        StringConvert converter = new StringConvert(&m_pBbsUser->PcVorname);
        try {
          return converter.ToString();
        } finally {
          converter.Dispose();
          System.GC.KeepAlive(this);
        }
      }
    }
    public virtual unsafe Nullable<DateTime> Austrittsdatum {
      get {
        // A nonzero fired flag yields DateTime.MinValue as a marker, not a real date; otherwise
        // the result is null.
        if (m_pBbsUser->MD_Fired != 0)
          return DateTime.MinValue;
        System.GC.KeepAlive(this);
        Nullable<DateTime> exitDate;
        exitDate = null;
        return exitDate;
      }
    }
    public virtual unsafe Int32 UserType {
      get {
        // Any nonzero admin flag maps to type 1024, a zero flag to 0.
        if (m_pBbsUser->PortalAdmin == 0U)
          return 0;
        return 1024;
      }
    }
    public virtual bool IsDeactivated {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        // DateTime.MinValue always compares at or before DateTime.Now, so a fired user is reported
        // as deactivated and any other user as not.
        if (Austrittsdatum != null) {
          return ((DateTime)Austrittsdatum).CompareTo(DateTime.Now) <= 0;
        }
        System.GC.KeepAlive(this);
        return false;
      }
    }
    public virtual unsafe String EMailAddress {
      get {
        StringConvert converter = new StringConvert(&m_pBbsUser->EmailAdresse);
        try {
          return converter.ToString();
        } finally {
          converter.Dispose();
          System.GC.KeepAlive(this);
        }
      }
    }
    /// <summary>
    /// OnDispose and OnFinalize choose the flag for ReleaseResources; base disposal runs in finally
    /// either way.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        try {
          OnDispose();
        } finally {
          base.Dispose(true);
        }
      } else {
        try {
          OnFinalize();
        } finally {
          base.Dispose(false);
        }
      }
    }
  }
  /// <summary>
  /// Holds bank code, name and BIC passed to the constructor, next to an optional native pointer
  /// that the dispose path frees.
  /// </summary>
  internal class Bank: global::WeldeVia.Definitions.IBank, IDisposable {
    private unsafe TBank* m_pBank;
    private ulong _Bankleitzahl;
    private string _Bezeichnung;
    private string _SwiftBic;
    /// <summary>
    /// Clears the pointer and the bank code but leaves both strings untouched.
    /// </summary>
    private unsafe void Init() {
      m_pBank = null;
      _Bankleitzahl = (ulong)0;
    }
    public unsafe Bank(ulong bankleitzahl, String bezeichnung, String swiftBic) {
      m_pBank = null;
      _Bankleitzahl = bankleitzahl;
      _Bezeichnung = bezeichnung;
      _SwiftBic = swiftBic;
    }
    /// <summary>
    /// Clearing the pointer after deletion makes a second call harmless.
    /// </summary>
    private unsafe void ReleaseNative() {
      if (m_pBank != null) {
        TObject.op_delete_ToIdb8((TObject*)m_pBank);
      }
      m_pBank = null;
    }
    private void OnDispose() {
      ReleaseNative();
    }
    public virtual ulong Bankleitzahl {
      get {
        return _Bankleitzahl;
      }
    }
    public virtual string Bezeichnung {
      get {
        return _Bezeichnung;
      }
    }
    public virtual string SwiftBic {
      get {
        return _SwiftBic;
      }
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      ReleaseNative();
    }
    /// <summary>
    /// Disposes and suppresses finalization; KeepAlive holds the object until both calls finish.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
  public class Mitarbeiter: DorrinexConnectObject, global::WeldeVia.Definitions.IMitarbeiter {
    private unsafe TMitarbeiter* m_pTMitarbeiter;
    /// <summary>
    /// A null pointer is accepted and makes every getter fall back to empty or false values.
    /// </summary>
    public unsafe Mitarbeiter(TMitarbeiter* pTMitarbeiter) {
      m_pTMitarbeiter = null;
      bool constructed = false;
      try {
        m_pTMitarbeiter = pTMitarbeiter;
        if (pTMitarbeiter != null) {
          // Registers an indirect reference on the native employee for this wrapper.
          pTMitarbeiter->AddIndirectRef();
        }
        System.GC.KeepAlive(this);
        constructed = true;
      } finally {
        if (!constructed) {
          base.Dispose(true);
        }
      }
    }
    private void OnDispose() {
      ReleaseNative();
    }
    /// <summary>
    /// Deletes through the shared TObject delete and nulls the pointer, so later getters see null
    /// and return defaults.
    /// </summary>
    private unsafe void ReleaseNative() {
      if (m_pTMitarbeiter != null) {
        TObject.op_delete_ToIdb8((TObject*)m_pTMitarbeiter);
      }
      m_pTMitarbeiter = null;
    }
    public virtual unsafe uint MitarbeiterNr {
      get {
        if (m_pTMitarbeiter != null) {
          // The native field is cast to uint; zero also stands for "no native object".
          return (uint)m_pTMitarbeiter->PmMnr;
        }
        return 0U;
      } set {
        // Every setter in this class that has a body throws System.Exception, so callers must
        // treat these properties as read-only.
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual string Kurzbezeichnung {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual unsafe String Vorname {
      get {
        StringConvert converter = null;
        String result = "";
        if (m_pTMitarbeiter != null) {
          // The using block disposes the converter before the result is returned; a null pointer
          // leaves the result as the empty string.
          using (converter = new StringConvert(&m_pTMitarbeiter->PmVorname)) {
            result = converter.ToString();
          }
          converter = null;
        }
        System.GC.KeepAlive(this);
        return result;
      } set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual unsafe String Nachname {
      get {
        StringConvert converter = null;
        String result = "";
        if (m_pTMitarbeiter != null) {
          using (converter = new StringConvert(&m_pTMitarbeiter->PmNachname)) {
            result = converter.ToString();
          }
          converter = null;
        }
        System.GC.KeepAlive(this);
        return result;
      } set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual string Titel {
      get {
        return "";
      }
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual global::WeldeVia.Definitions.Enums.Geschlecht Geschlecht {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual Nullable<DateTime> Geburtstag {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual Nullable<DateTime> Eintritt {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual Nullable<DateTime> Austritt {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual unsafe String Kostenstelle {
      get {
        StringConvert converter = null;
        String result = "";
        if (m_pTMitarbeiter != null) {
          using (converter = new StringConvert(&m_pTMitarbeiter->PmKst)) {
            result = converter.ToString();
          }
          converter = null;
        }
        System.GC.KeepAlive(this);
        return result;
      } set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual string Bundesland {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual string Team {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual string Standort {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual Nullable<Guid> NetworkmemberId {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual string LoginName {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual Nullable<Guid> GUID {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual unsafe bool IsPortalAdmin {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        if (m_pTMitarbeiter != null) {
          // Permission checks are delegated to Module1 with the native pointer; without a native
          // object every check reports false.
          bool result = Module1.MitarbeiterIsPortalAdmin(m_pTMitarbeiter);
          System.GC.KeepAlive(this);
          return result;
        }
        System.GC.KeepAlive(this);
        return false;
      } [param: MarshalAs(UnmanagedType.U1)]
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual unsafe bool HasRightAOKonfigurator {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        if (m_pTMitarbeiter != null) {
          bool result = Module1.MitarbeiterHasRightAOKonfigurator(m_pTMitarbeiter);
          System.GC.KeepAlive(this);
          return result;
        }
        System.GC.KeepAlive(this);
        return false;
      }
    }
    public virtual unsafe bool HasRightAOKommunikation {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        if (m_pTMitarbeiter != null) {
          bool result = Module1.MitarbeiterHasRightAOKommunikation(m_pTMitarbeiter);
          System.GC.KeepAlive(this);
          return result;
        }
        System.GC.KeepAlive(this);
        return false;
      }
    }
    public virtual unsafe bool HasRightAOVorerfassung {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        if (m_pTMitarbeiter != null) {
          bool result = Module1.MitarbeiterHasRightAOVorerfassung(m_pTMitarbeiter);
          System.GC.KeepAlive(this);
          return result;
        }
        System.GC.KeepAlive(this);
        return false;
      }
    }
    public virtual bool IsAspMandantUser {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        return false;
      } [param: MarshalAs(UnmanagedType.U1)]
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool HatBenutzerrecht(global::WeldeVia.Definitions.Enums.Benutzerrechte benutzerrecht) {
      if (m_pTMitarbeiter != null) {
        bool result = Module1.MitarbeiterHatBenutzerrecht(m_pTMitarbeiter, benutzerrecht);
        System.GC.KeepAlive(this);
        return result;
      }
      System.GC.KeepAlive(this);
      return false;
    }
    public virtual global::System.Collections.Generic.List<global::WeldeVia.Definitions.MitarbeiterArbeitszeiten> MitarbeiterArbeitszeiten {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual global::System.Collections.Generic.List<global::WeldeVia.Definitions.Kommunikation> Kommunikation {
      set {
        throw new System.Exception("invalid operation, not (yet?) implemented");
      }
    }
    public virtual global::System.Collections.Generic.List<global::WeldeVia.Definitions.Bankverbindung> Bankverbindungen {
      get {
        // A new empty list is returned on each call, so items added to it are not kept.
        return new System.Collections.Generic.List<global::WeldeVia.Definitions.Bankverbindung>();
      }
    }
    /// <summary>
    /// The dispose path goes through OnDispose while the finalizer path calls ReleaseNative
    /// directly; both end up deleting the native employee before the base is disposed.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        try {
          OnDispose();
        } finally {
          base.Dispose(true);
        }
      } else {
        try {
          ReleaseNative();
        } finally {
          base.Dispose(false);
        }
      }
    }
  }
}
