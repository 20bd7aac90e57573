/*
 * EBilanz is a partial class that implements IEBilanz on DorrinexConnectObject. It owns one native
 * XML tree pointer, which is released through Module1.TObject_DecRef and zeroed on both dispose
 * paths before the base Dispose runs. Apart from DefinitionFilePath, every member in the
 * Customization region throws NotImplementedException, getters included, so even reading a
 * property fails.
 */
using System;
using System.Collections.Generic;

using WeldeVia.Definitions.Fibu;
using WeldeVia.Definitions;
using System.Runtime.InteropServices;
using WeldeVia.Definitions.Enums;

using D_Text = System.String;
using TFormBase = System.IntPtr;
using WeldeVia.Tools;

namespace talrolio
{
  public partial class EBilanz : weldevia.DorrinexConnectObject, IEBilanz
  {
#pragma warning disable 0169
    protected string _definitionFile;
    #region Privates
    /// <summary>
    /// The Privates region opened above also encloses the Destruction region; the second #endregion
    /// after Dispose closes it.
    /// </summary>
    unsafe protected BOXMLTree* m_pDefinitionFile;
#pragma warning restore 0169

    #region Destruction
    /// <summary>
    /// Because the pointer is zeroed after the release, a second disposal finds null and releases
    /// nothing.
    /// </summary>
    private unsafe void MemberOnDispose()
    {
      if (m_pDefinitionFile != null)
      {
        Module1.TObject_DecRef((TObject*)m_pDefinitionFile);
      }
      m_pDefinitionFile = (BOXMLTree*)0;
    }

    private void DestructMembers()
    {

      MemberOnDispose();
    }

    /// <summary>
    /// The disposing branch reaches MemberOnDispose through DestructMembers, and the finalizer
    /// branch calls it directly. In both, finally runs base.Dispose even if the release throws.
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
    #endregion

    #region Customization
    /// <summary>
    /// From here on, each getter and setter throws NotImplementedException. Callers that only need
    /// the definition path must use DefinitionFilePath.
    /// </summary>
    public virtual string MessageId
    {
      get
      {
        throw new NotImplementedException();
      }
    }
    public virtual uint AuftragForm
    {
      get
      {
        throw new NotImplementedException();
      }
    }
    /// <summary>
    /// D_Text is an alias for System.String declared at the top of this file, so these members are
    /// plain strings.
    /// </summary>
    public virtual D_Text Auftragsname
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual D_Text Auftraggeber
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual DateTime Termin
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual AuftragsZeitraum Zeitraum
    {
      get
      {
        throw new NotImplementedException();
      }
    }
    public virtual DateTime AuftragDatum
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual DateTime PeriodeVon
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual DateTime? DatenuebermittlungDatum
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual D_Text MandantKurz
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual IDictionary<uint, D_Text> DataString
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual IDictionary<uint, double> DataDouble
    {
      get
      {
        throw new NotImplementedException();
      }
    }
    public virtual IDictionary<uint, Tuple<byte[], byte[]>> VerarbAuftragData
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }

    public virtual uint MandantNr
    {
      get
      {
        throw new NotImplementedException();
      }
    }
    public virtual ProjektSachgebiet Projekt
    {
      get
      {
        throw new NotImplementedException();
      }
    }
    /// <summary>
    /// DocId and ArchivierungDatum have both a getter and a setter, and both throw.
    /// </summary>
    public virtual int DocId
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual DateTime? ArchivierungDatum
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual byte[] AuftragDat
    {
      get
      {
        throw new NotImplementedException();
      }
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual List<IBescheid> Bescheide
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public virtual Tuple<byte[], byte[]> GetVerarbAuftragDataOnDemand(int A_0)
    {
      throw new NotImplementedException();
    }

    public virtual void Refresh()
    {
      throw new NotImplementedException();
    }
    /// <summary>
    /// The U1 attribute marshals the return value as a one-byte bool, but the method throws before
    /// returning.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CanDelete()
    {
      throw new NotImplementedException();
    }
    /// <summary>
    /// The only member in this region that does not throw. It returns null until _definitionFile is
    /// assigned.
    /// </summary>
    public virtual string DefinitionFilePath
    {
      get
      {
        return _definitionFile;
      }
    }
    public virtual int Testmode
    {
      get
      {
        throw new NotImplementedException();
      }
    }
    #endregion
  }
}
