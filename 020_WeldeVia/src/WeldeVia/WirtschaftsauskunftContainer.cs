/*
 * Opens the native information container and holds one reference on it when the open succeeds.
 */
using System;

namespace weldevia {
  public partial class WirtschaftsauskunftContainer
  {
    unsafe public WirtschaftsauskunftContainer() {
      m_pAuskuenfte = Module1.WA_AuskuenfteContainer_Open();
      if (m_pAuskuenfte != null) {
        Module1.TObject_AddRef((TObject*)m_pAuskuenfte);
      }
      GC.KeepAlive(this);
    }
  }
}
