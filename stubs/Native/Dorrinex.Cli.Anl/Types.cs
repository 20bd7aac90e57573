// Stand-ins for the native fixed-asset engine types (ANL::T*) Dorrinex.Cli.Anl (012) holds by pointer
// (the engine is not in the commit). 012 never reads their fields: every access goes through the
// functions in MyExportedFunctions.cs and NativeMethods.cs. Each block starts with the TObject header
// and stands for an element of the store (stubs/Native/README.md), the same elements 021 reads.
namespace ANL
{
    public enum eKostKreis { KostenStellen, Kostentraeger }

    /// <summary>Transaktion einer AnlConnection: die Objekte, die sie in Bearbeitung genommen hat.</summary>
    public struct TAnlContext { public TObject Obj; }

    public struct TAnlObject { public TObject Obj; }

    /// <summary>&lt;Wirtschaftsjahr&gt; im &lt;Anl&gt; des Mandanten.</summary>
    public struct TAnlWj { public TObject Obj; }

    /// <summary>Die &lt;Standort&gt;e eines Jahres (das &lt;Wirtschaftsjahr&gt;).</summary>
    public struct TAnlStandorte { public TObject Obj; }

    public struct TAnlStandort { public TObject Obj; }

    /// <summary>Die &lt;Inventur&gt;en eines Jahres (das &lt;Wirtschaftsjahr&gt;).</summary>
    public struct TAnlInventurVerwaltung { public TObject Obj; }

    public struct TAnlInventur { public TObject Obj; }

    public struct TAnlInventurEintrag { public TObject Obj; }

    public struct TAnlInventurWgOhneEtikett { public TObject Obj; }

    /// <summary>&lt;FibuZuordnung&gt; im &lt;Wirtschaftsjahr&gt;.</summary>
    public struct TAnlFibuKontenZuordnung { public TObject Obj; }

    /// <summary>AfA-Buchung für die Fibu: &lt;AfABuchung&gt; im &lt;Wirtschaftsjahr&gt;.</summary>
    public struct TAnlFibuBuchungBase { public TObject Obj; }

    public struct TAnlFibuBuchungWG
    {
        public TObject Obj;
        /// <summary>Herkunft (&lt;Herkunft Wg Betrag&gt;) einer Buchung.</summary>
        public struct DBBeleg { public TObject Obj; }
    }

    public struct TAnlFibuBuchungIAB
    {
        public TObject Obj;
        /// <summary>Herkunft (&lt;Herkunft IAB Betrag&gt;) einer Buchung.</summary>
        public struct DBBeleg { public TObject Obj; }
    }

    /// <summary>Die Kostenaufteilungen einer Buchung (die &lt;AfABuchung&gt;).</summary>
    public struct TAnlFibuKostAufteilungList { public TObject Obj; }

    /// <summary>&lt;Aufteilung Nummer Prozent&gt; der &lt;KostVerteilung Kreis&gt; eines Wirtschaftsguts.</summary>
    public struct TAnlFibuKostAufteilung { public TObject Obj; }
}
