/*
 * Difin implements IDifin on DorrinexConnectObject and holds one native XML tree pointer,
 * m_pDefinitionFile. Disposal releases that pointer through Module1.TObject_DecRef and zeroes it
 * on both the explicit and the finalizer path, then always calls the base Dispose. The interface
 * members return fixed values, nulls or an empty dictionary. Every setter except AuftragDat's, and
 * GetVerarbAuftragDataOnDemand, throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using WeldeVia.Definitions.Fibu;
using TFormBase = System.IntPtr;

namespace talrolio
{
  public partial class Difin : weldevia.DorrinexConnectObject, IDifin
  {

    /// <summary>
    /// Returned unchanged by DefinitionFilePath; it is null until assigned.
    /// </summary>
    protected string _definitionFile;
    #region Privates
    unsafe protected BOXMLTree* m_pDefinitionFile;
    #endregion

    #region Destruction
    /// <summary>
    /// The pointer is zeroed after the release, so a second call passes nothing to
    /// Module1.TObject_DecRef.
    /// </summary>
    unsafe private void MemberOnDispose()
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
    /// Both branches release m_pDefinitionFile, one via DestructMembers and one directly. In both,
    /// base.Dispose runs from finally even if the release throws.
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



    #endregion

    #region Customized

    public virtual string MessageId
    {
      get
      {
        return string.Empty;
      }
    }
    /// <summary>
    /// Returns a fixed form number; the property has no setter.
    /// </summary>
    public virtual uint AuftragForm
    {
      get
      {
        return 1013;
      }
    }
    public virtual string Auftragsname
    {
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual string Auftraggeber
    {
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual DateTime Termin
    {
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual AuftragsZeitraum Zeitraum
    {
      get
      {
        return WeldeVia.Definitions.Enums.AuftragsZeitraum.Aktuell;
      }
    }
    public virtual DateTime AuftragDatum
    {
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual DateTime PeriodeVon
    {
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual DateTime? DatenuebermittlungDatum
    {
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual string MandantKurz
    {
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual IDictionary<uint, string> DataString
    {
      set
      {
        throw new NotImplementedException();
      }
    }
    /// <summary>
    /// Builds a new empty dictionary on every read. Entries a caller adds are lost, and two reads
    /// never return the same object.
    /// </summary>
    public virtual IDictionary<uint, double> DataDouble
    {
      get
      {
        return new System.Collections.Generic.Dictionary<uint, double>();
      }
    }
    public virtual IDictionary<uint, Tuple<byte[], byte[]>> VerarbAuftragData
    {
      set
      {
        throw new NotImplementedException();
      }
    }
    public virtual ProjektSachgebiet Projekt
    {
      get
      {
        return ProjektSachgebiet.iDifin;
      }
    }
    /// <summary>
    /// The getter always returns null and the setter discards the value.
    /// </summary>
    public virtual byte[] AuftragDat
    {
      get
      {
        return null;
      }
      set
      {
        ;
      }
    }

    /// <summary>
    /// Returns null, not an empty list, so callers must check it before enumerating.
    /// </summary>
    public virtual List<IBescheid> Bescheide
    {
      get
      {
        return null;
      }
    }

    public virtual Tuple<byte[], byte[]> GetVerarbAuftragDataOnDemand(int A_0)
    {
      throw new NotImplementedException();
    }

    public virtual void Refresh()
    {
      ;
    }
    /// <summary>
    /// Always reports true. The U1 marshaling makes the bool cross to native code as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CanDelete()
    {
      return true;
    }
    public virtual string DefinitionFilePath
    {
      get
      {
        return _definitionFile;
      }
    }
    #endregion
  }
}
