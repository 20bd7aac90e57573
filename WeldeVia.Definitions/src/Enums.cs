/*
 * Enumerations shared across the definitions. OpenMode, Geschlecht and Benutzerrechte declare no
 * members, so any value of them comes from a cast or the default 0.
 */
namespace WeldeVia.Definitions.Enums
{
    public enum OpenMode { }
    public enum Geschlecht { }
    public enum Benutzerrechte { }
    public enum KontaktType { Kontakt }
    public enum JahresabschlussTyp { NormalUnterjaehrig, Rumpfwirtschaftsjahr, Umstellung, Pseudojahr }
    public enum CpmPeriode { Monat, Unterjaehrig, Wochentage }
    public enum AuftragStatus { Created, Initial, FilesInTransfer, Processing, ProcessingSuccessful, ProcessingError }
}
