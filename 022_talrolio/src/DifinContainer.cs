/*
 * DifinContainer implements IDifinContainer and owns at most one TPortalExtension pointer. The
 * constructor only nulls that pointer. Disposal releases it through Module1.TObject_DecRef on both
 * the explicit and the finalizer path before the base Dispose. Every container operation throws
 * NotImplementedException with a message naming the method.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;

namespace talrolio
{
  public partial class DifinContainer : weldevia.DorrinexConnectObject, IDifinContainer
  {

    #region Protected Variables
    #endregion

    #region Construction

    /// <summary>
    /// If anything here throws, the base part is disposed and the exception is rethrown, so no
    /// half-built object is returned.
    /// </summary>
    unsafe public DifinContainer()
    {
      try
      {

        m_pPortalExtension = (TPortalExtension*)0;

      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }
    #endregion

    #region Destruction
    unsafe private void MemberOnDispose()
    {
      if (m_pPortalExtension != null)
      {
        // The pointer is zeroed after Module1.TObject_DecRef, so a repeated disposal does not pass the same
        // pointer a second time.
        Module1.TObject_DecRef((TObject*)m_pPortalExtension);
        m_pPortalExtension = (TPortalExtension*)0;
      }
    }

    private void DestructMembers()
    {

      MemberOnDispose();
    }

    /// <summary>
    /// With disposing true the call goes through DestructMembers; with false it calls
    /// MemberOnDispose directly. Both release m_pPortalExtension, and finally makes base.Dispose
    /// run even if the release throws.
    /// </summary>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// Null until something assigns it. Once assigned, MemberOnDispose releases it. Declaring it
    /// below the methods that use it does not change their behavior.
    /// </summary>
    unsafe protected TPortalExtension* m_pPortalExtension;



    #endregion

    #region Customer
    /// <summary>
    /// Each method in this region throws NotImplementedException carrying "DifinContainer::" plus
    /// the method name instead of returning a result.
    /// </summary>
    public virtual IAuftrag AddNewAuftrag(ProjektSachgebiet sachgebiet, int A_1, int A_2, int A_3)
    {
      throw new NotImplementedException("DifinContainer::AddNewAuftrag");
    }
    public virtual int SaveAuftrag(IAuftrag auftrag)
    {

      throw new NotImplementedException("DifinContainer::SaveAuftrag");
    }
    public virtual int RepairAuftrag(IAuftrag auftrag, int A_1)
    {
      throw new NotImplementedException("DifinContainer::RepairAuftrag");
    }
    public virtual int GetAuftragsBeschreibung(IAuftrag auftrag, ref string beschreibung)
    {
      throw new NotImplementedException("DifinContainer::GetAuftragsBeschreibung");
    }
    public virtual IList<IAuftrag> GetAuftraege(System.Collections.Generic.IDictionary<string, string> variablen)
    {
      throw new NotImplementedException("DifinContainer::GetAuftraege");
    }
    public virtual uint GetCount()
    {
      throw new NotImplementedException("DifinContainer::GetCount");
    }


    #endregion
  }
}
