/*
 * Holds a fixed count, a number and a label text as private defaults that no member shown reads.
 * Its dispose and finalize hooks are empty, so disposal comes down to the base-class call.
 */
namespace weldevia {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  public class DatabaseAnalysis: DorrinexConnectObject, global::WeldeVia.Definitions.IDatabaseAnalysis {
    private int m_nObjectCount = 100;
    private uint m_ulNummerVal = (uint)0x186A0;
    private String m_strBezeichnungText = "Datenbanktest Nr.";
    private void ReleaseResources([MarshalAs(UnmanagedType.U1)] bool isFinalizer) {
    }
    private void OnFinalize() {
    }
    public DatabaseAnalysis() {}
    private void OnDispose() {
    }
    /// <summary>
    /// The try/finally makes sure the base is disposed even if a hook throws.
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
}
