/*
 * Turns a native fiscal-year record into managed values: begin and end dates, an identifier, a
 * closing type and a closing period. The pointer constructor reads the record at fixed byte
 * offsets and maps two integer codes to enum members. The second constructor takes identifier and
 * dates directly and leaves both enum fields at their default values. All properties return stored
 * fields, except IsPseudojahr, whose getter returns false.
 */
namespace weldevia {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  public class CpmFiscalYear: DorrinexConnectObject, global::WeldeVia.Definitions.ICpmFiscalYear {
    private DateTime _beginn;
    private DateTime _ende;
    private Guid _guid;
    private global::WeldeVia.Definitions.Enums.JahresabschlussTyp _JahresAbschluss;
    private global::WeldeVia.Definitions.Enums.CpmPeriode _JahresAbschlussFrist;
    private bool _IsPseudojahr;
    public unsafe CpmFiscalYear(FiscalYear* calendarYear) {
      bool constructed = false;
      try {
        byte* data = (byte*)calendarYear;
        // Year is a 16-bit value at offset 16, month and day are signed bytes at 18 and 19; an
        // out-of-range combination makes the DateTime constructor throw, which triggers the
        // cleanup in the finally block.
        _beginn = new System.DateTime(*(short*)(data + 16), *(sbyte*)(data + 18), *(sbyte*)(data + 19));
        // End date uses the same layout four bytes further on: year at 20, month at 22, day at 23.
        _ende = new System.DateTime(*(short*)(data + 20), *(sbyte*)(data + 22), *(sbyte*)(data + 23));
        // The first 16 bytes form the identifier in the Guid constructor's order: a 32-bit part,
        // two 16-bit parts, then eight single bytes.
        _guid = new System.Guid(*(uint*)data, *(ushort*)(data + 4), *(ushort*)(data + 6), data[8], data[9], data[10], data[11], data[12], data[13], data[14], data[15]);
        // The closing-type code sits at offset 28, after the period code at 24; codes outside 0 to
        // 3 match no case and leave the field at its default.
        switch (*(int*)(data + 28)) {
          case 0:
            _JahresAbschluss = global::WeldeVia.Definitions.Enums.JahresabschlussTyp.NormalUnterjaehrig;
            break;
          case 1:
            _JahresAbschluss = global::WeldeVia.Definitions.Enums.JahresabschlussTyp.Rumpfwirtschaftsjahr;
            break;
          case 2:
            _JahresAbschluss = global::WeldeVia.Definitions.Enums.JahresabschlussTyp.Umstellung;
            break;
          case 3:
            _JahresAbschluss = global::WeldeVia.Definitions.Enums.JahresabschlussTyp.Pseudojahr;
            break;
        }
        // Codes 0 and 2 both map to Monat, so two different native codes read back as the same
        // period here.
        switch (*(int*)(data + 24)) {
          case 0:
            _JahresAbschlussFrist = global::WeldeVia.Definitions.Enums.CpmPeriode.Monat;
            break;
          case 1:
            _JahresAbschlussFrist = global::WeldeVia.Definitions.Enums.CpmPeriode.Unterjaehrig;
            break;
          case 2:
            _JahresAbschlussFrist = global::WeldeVia.Definitions.Enums.CpmPeriode.Monat;
            break;
          case 3:
            _JahresAbschlussFrist = global::WeldeVia.Definitions.Enums.CpmPeriode.Wochentage;
            break;
        }
        // Set only after every read succeeded; if anything above throws, the finally block
        // disposes the base before the exception propagates.
        constructed = true;
      } finally {
        if (!constructed) {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Neither closing field is assigned here, so both report their enum default.
    /// </summary>
    public CpmFiscalYear(Guid guid, DateTime begin, DateTime ende) {
      bool constructed = false;
      try {
        _guid = guid;
        _beginn = begin;
        _ende = ende;
        constructed = true;
      } finally {
        if (!constructed) {
          base.Dispose(true);
        }
      }
    }
    public virtual Guid GUID {
      get {
        return _guid;
      } set {
        _guid = value;
      }
    }
    public virtual bool IsPseudojahr {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        return false;
      }
    }
    public virtual DateTime Beginn {
      get {
        return _beginn;
      }
    }
    public virtual DateTime Ende {
      get {
        return _ende;
      }
    }
    public virtual global::WeldeVia.Definitions.Enums.JahresabschlussTyp JahresAbschluss {
      get {
        return _JahresAbschluss;
      }
    }
    public virtual global::WeldeVia.Definitions.Enums.CpmPeriode JahresAbschlussFrist {
      get {
        return _JahresAbschlussFrist;
      }
    }
    /// <summary>
    /// Forwards the flag unchanged; this class holds nothing of its own to release.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        base.Dispose(true);
      } else {
        base.Dispose(false);
      }
    }
  }
}
