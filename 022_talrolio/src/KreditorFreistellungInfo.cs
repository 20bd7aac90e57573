/*
 * KreditorFreistellungen holds one TKreditorSteuerFreistellungContainer pointer. It lets callers
 * set one bool at a fixed byte offset inside that container and releases it through
 * Module1.TObject_DecRef on both dispose paths. KredSteuFreistellungInfo is an opaque 96-byte
 * native structure whose TEST method passes its pointer to Module1.cae.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using TFormBase = System.IntPtr;

[StructLayout(LayoutKind.Sequential, Size = 96)]
[NativeCppClass]
unsafe struct KredSteuFreistellungInfo
{
  public static void TEST(KredSteuFreistellungInfo* pInfo)
  {
    Module1.cae(pInfo);
  }
}

namespace talrolio
{
  public class KreditorFreistellungen : weldevia.DorrinexConnectObject
  {
    unsafe private TKreditorSteuerFreistellungContainer* m_pContainer;

    private unsafe void MemberOnDispose()
    {
      if (m_pContainer != null)
      {
        Module1.TObject_DecRef((TObject*)m_pContainer);
      }
      m_pContainer = (TKreditorSteuerFreistellungContainer*)0;
    }

    private void DestructMembers()
    {
      MemberOnDispose();
    }
    unsafe public void SetUSt1TGBescheinigungFlag([MarshalAs(UnmanagedType.U1)] bool bFlag)
    {
      // Writes one byte at offset 0x31 from the start of the container. m_pContainer must
      // therefore be non-null and point to a live container with the expected layout.
      bool* pSteuerFS = (bool*)((byte*)m_pContainer + 0x31);
      *pSteuerFS = bFlag;
      // Keeps this object from being finalized during the write; finalization would release the
      // container.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Unlike the helper in Abstimmung.cs, the finalizer path here also releases the container
    /// before base.Dispose(false).
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          DestructMembers();
        }
        finally
        {

          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          MemberOnDispose();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }



  }
}
