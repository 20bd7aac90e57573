/*
 * EBilanzContainer implements IEBilanzContainer on DorrinexConnectObject and owns no native
 * resources. Its constructor and MemberOnDispose have empty bodies, so disposal only runs the base
 * Dispose. Every container operation throws NotImplementedException, from AddNewAuftrag through
 * the two GetAuftraege overloads to Uebertragung and UebertragungAds.
 */
using System;
using System.Collections.Generic;

using WeldeVia.Definitions.Fibu;
using WeldeVia.Definitions;
using System.Runtime.InteropServices;
using WeldeVia.Definitions.Enums;

using TFormBase = System.IntPtr;
using D_Text = System.String;
using WeldeVia.Tools;

namespace talrolio
{
  public partial class EBilanzContainer : weldevia.DorrinexConnectObject, IEBilanzContainer
  {
    #region Construction / Destruction
    public EBilanzContainer()
    {
    }

    private void MemberOnDispose()
    {
    }

    private void DestructMembers()
    {
      MemberOnDispose();
    }

    /// <summary>
    /// Both branches end in base.Dispose through finally. Any releases later added to
    /// MemberOnDispose still leave the base cleanup guaranteed.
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

    #endregion

    #region Customization
    public virtual IAuftrag AddNewAuftrag(ProjektSachgebiet sachgebiet, int A_1, int A_2, int A_3)
    {
      throw new NotImplementedException();
    }
    public virtual int DeleteAuftrag(IAuftrag auftrag)
    {
      throw new NotImplementedException();
    }

    public virtual int SaveAuftrag(IAuftrag auftrag)
    {
      throw new NotImplementedException();
    }

    public virtual int RepairAuftrag(IAuftrag auftrag, int A_1)
    {
      throw new NotImplementedException();
    }
    public virtual int GetAuftragsBeschreibung(IAuftrag auftrag, ref D_Text beschreibung)
    {
      throw new NotImplementedException();
    }
    /// <summary>
    /// The two overloads differ only in how variables are passed: an ordered list of pairs, which
    /// allows duplicate keys, or a dictionary, which does not.
    /// </summary>
    public virtual IList<IAuftrag> GetAuftraege(IList<KeyValuePair<string, string>> variablen)
    {
      throw new NotImplementedException();
    }
    public virtual IList<IAuftrag> GetAuftraege(IDictionary<string, string> variablen)
    {
      throw new NotImplementedException();
    }
    /// <summary>
    /// fehler is passed by ref so an implementation could replace the caller's list; this one
    /// throws before touching it.
    /// </summary>
    public virtual int Uebertragung(IList<IAuftrag> auftraege, ref IList<D_Text> fehler, int options, CertInfo certificate)
    {
      throw new NotImplementedException();
    }
    /// <summary>
    /// bImmediate is marshaled as a one-byte bool.
    /// </summary>
    public virtual int UebertragungAds(IList<IAuftrag> auftraege, ref IList<D_Text> fehler, int options, [MarshalAs(UnmanagedType.U1)] bool bImmediate)
    {
      throw new NotImplementedException();
    }

    public virtual uint GetCount()
    {
      throw new NotImplementedException();
    }

    #endregion

  }
}
