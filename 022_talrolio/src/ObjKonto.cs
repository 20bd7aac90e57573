/*
 * KontenrahmenDaten is a plain settable holder behind IKontenrahmenDaten for four account numbers
 * and two lists of account numbers. BDVKontenUpdate takes an IWirtschaftsjahr. When that is a
 * Wirtschaftsjahr with a native TFibuWJ, it stores the pointer and adds a reference, which
 * disposal gives back through Module1.TObject_DecRef on both paths. The nested BDVKontenUpdateData
 * carries an account's kind, number and text fields as public fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using WeldeVia.Definitions.Fibu;
using WeldeVia.Tools;
using TFormBase = System.IntPtr;

namespace talrolio
{
  public class KontenrahmenDaten : WeldeVia.Definitions.Fibu.IKontenrahmenDaten
  {
    private ulong _BilanzEroeffnungsSachKonto;
    private ulong _BilanzEroeffnungsDebitorKonto;
    private ulong _BilanzEroeffnungsKreditorKonto;
    private ulong _VortragsKonto;
    /// <summary>
    /// Neither list has an initializer, so both stay null until set and readers must check before
    /// enumerating.
    /// </summary>
    private List<ulong> _VerdichtungForderungen;
    private List<ulong> _VerdichtungVerbindlichkeiten;

    public virtual ulong BilanzEroeffnungsSachKonto
    {
      get
      {
        return _BilanzEroeffnungsSachKonto;
      }
      set
      {
        _BilanzEroeffnungsSachKonto = value;
      }
    }
    public virtual ulong BilanzEroeffnungsDebitorKonto
    {
      get
      {
        return _BilanzEroeffnungsDebitorKonto;
      }
      set
      {
        _BilanzEroeffnungsDebitorKonto = value;
      }
    }
    public virtual ulong BilanzEroeffnungsKreditorKonto
    {
      get
      {
        return _BilanzEroeffnungsKreditorKonto;
      }
      set
      {
        _BilanzEroeffnungsKreditorKonto = value;
      }
    }

    public virtual ulong VortragsKonto
    {
      get
      {
        return _VortragsKonto;
      }
      set
      {
        _VortragsKonto = value;
      }
    }
    public virtual List<ulong> VerdichtungForderungen
    {
      get
      {
        return _VerdichtungForderungen;
      }
      set
      {
        _VerdichtungForderungen = value;
      }
    }
    public virtual List<ulong> VerdichtungVerbindlichkeiten
    {
      get
      {
        return _VerdichtungVerbindlichkeiten;
      }
      set
      {
        _VerdichtungVerbindlichkeiten = value;
      }
    }
  }

  public class BDVKontenUpdate : weldevia.DorrinexConnectObject
  {
    unsafe private TFibuWJ* m_pTFibuWJ;

    /// <summary>
    /// If wj is null or not a Wirtschaftsjahr, m_pTFibuWJ stays null and the object holds nothing
    /// to release. GetTFibuWJ is called twice; the first call serves only the null test.
    /// </summary>
    public unsafe BDVKontenUpdate(IWirtschaftsjahr wj)
    {
      m_pTFibuWJ = (TFibuWJ*)0;
      try
      {
        if (wj != null)
        {
          Wirtschaftsjahr wrt = wj as Wirtschaftsjahr;
          if ((wrt != null) && (wrt.GetTFibuWJ() != null))
          {
            TFibuWJ* pWJ = wrt.GetTFibuWJ();
            m_pTFibuWJ = pWJ;
            if (pWJ != null)
            {
              // Module1.TObject_IncRef here is paired with Module1.TObject_DecRef in MemberOnDispose, so the two calls
              // must change together.
              Module1.TObject_IncRef((TObject*)pWJ);
            }
          }
        }
        GC.KeepAlive(this);
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Gives back the reference taken in the constructor and zeroes the pointer, so a repeat call
    /// does nothing.
    /// </summary>
    private unsafe void MemberOnDispose()
    {
      if (m_pTFibuWJ != null)
      {
        Module1.TObject_DecRef((TObject*)m_pTFibuWJ);
      }

      m_pTFibuWJ = (TFibuWJ*)0;
    }


    private void DestructMembers()
    {
      MemberOnDispose();
    }
    /// <summary>
    /// Both branches release the TFibuWJ reference, one via DestructMembers and one directly.
    /// finally runs base.Dispose even if that release throws.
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

    
    /// <summary>
    /// A plain transfer object with public fields and no behavior. Because nothing initializes
    /// them, the strings start null, Nummer starts at 0 and KontoArt starts at its zero value.
    /// </summary>
    public class BDVKontenUpdateData
    {
      public KontoArt KontoArt;
      public UInt64 Nummer;

      public string Kurzbezeichnung;
      public string Bezeichnung;
      public string PLZ;
      public string USTID;

      /// <summary>
      /// Paired fields such as Konto1/Konto2 and IBAN1/IBAN2 are independent; nothing here ties one
      /// to the other or checks their format.
      /// </summary>
      public string Konto1;
      public string Konto2;
      public string Bankleitzahl1;
      public string Bankleitzahl2;
      public string IBAN1;
      public string IBAN2;
      public string Telefon1;
      public string Telefon2;
      public string Ort;
      public string Strasse;
      public string Fax;
      public string Email;
      public string Kundennummer;
      public string Postfach;
      public string Steuernummer;
    }
  }
}
