/*
 * Maps assessment document kinds and a numeric code to project numbers, and owns an optional
 * native archive object that is freed on dispose or finalize. A small helper class supplies
 * predicates that test an assessment's return code.
 */
namespace weldevia {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using WeldeVia.Definitions;
  public class DivaHandler: DorrinexConnectObject, global::WeldeVia.Definitions.IDivaHandler {
    protected static int _defaultDokumentTypNr = 9901;
    private bool? _ignoreDW;
    private unsafe BODocumentManagement* m_pArchiv;
    /// <summary>
    /// Deletes the native archive through the shared TObject delete and then clears the pointer, so
    /// a repeated call finds null and does nothing.
    /// </summary>
    private unsafe void ReleaseArchive() {
      if (m_pArchiv != null) {
        TObject.op_delete_ToIdb8((TObject*)m_pArchiv);
      }
      m_pArchiv = null;
    }
    private void OnDispose() {
      ReleaseArchive();
    }
    /// <summary>
    /// Named kinds are checked first, and only when none matches does ufa decide. For example,
    /// ("DivaBescheidKSt", 50) returns 15 because the name wins, while ("other", 50) falls through
    /// to the switch and returns 2.
    /// </summary>
    public static int GetProjektFromMetadata(String steuerart, int ufa) {
      if (steuerart == "DivaBescheidESt") {
        return 1;
      }
      if (steuerart == "DivaBescheidFEIN") {
        return 9;
      }
      if (steuerart == "DivaBescheidGewSt") {
        return 15;
      }
      if (steuerart == "DivaBescheidKSt") {
        return 15;
      }
      if (steuerart == "DivaBescheidUSt") {
        return 2;
      }
      if (steuerart == "DivaBescheidErbSt") {
        return 19;
      }
      if (steuerart == "DivaBescheidSchenkSt") {
        return 24;
      }
      switch (ufa) {
        case 10:
        case 12:
        case 13:
          return 1;
        case 20:
        case 21:
        case 22:
          return 15;
        case 90:
        case 95:
          return 9;
        case 30:
        case 39:
          return 15;
        case 50:
        case 51:
          return 2;
      }
      // Reached only when ufa matched no case, so this name is checked after the numeric codes.
      if (steuerart == "Gewerbesteuerbescheid") {
        return 15;
      }
      // Zero means no project could be derived.
      return 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool DarfDivaPdfAnzeigen(IMandant mandant) {
      return true;
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        try {
          ReleaseArchive();
        } finally {
          base.Dispose(true);
        }
      } else {
        try {
          ReleaseArchive();
        } finally {
          base.Dispose(false);
        }
      }
    }
  }
}
namespace weldevia {
  using System;
  using System.Runtime.InteropServices;
  using WeldeVia.Definitions;
  /// <summary>
  /// Each method compares one return code; KeepAlive holds the instance until the comparison is
  /// done.
  /// </summary>
  internal class AnyPredicateClass {
    [return: MarshalAs(UnmanagedType.U1)]
    public bool NoRight(DivaBescheid bescheid) {
      bool result = (bescheid.ReturnCode == DivaBescheidReturnCode.RetKeineDivaBerechtigung);
      System.GC.KeepAlive(this);
      return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool FileSaveError(DivaBescheid bescheid) {
      bool result = (bescheid.ReturnCode == DivaBescheidReturnCode.RetSpeicherfehler);
      System.GC.KeepAlive(this);
      return result;
    }
  }
}
