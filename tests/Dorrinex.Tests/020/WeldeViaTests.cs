/*
 * Tests for a connector that opens an XML data file with a user name and password and returns a
 * library for reading and changing its records. The constructor writes a fixed data set to a fresh
 * temporary file, and Dispose closes the library and deletes that file. Most calls on the library
 * need a context, which comes from Lock() and is usually disposed by a using block. A test can
 * also create objects in the context and release them all at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>Öffnet je Test eine eigene Datendatei über den BOLibraryConnector und schließt sie wieder.</summary>
    public class WeldeViaTests : IDisposable
    {
        /// <summary>
        /// The test data: user berger with password geheim opens the file, and user alt has no
        /// password but is marked Ausgeschieden. Mandant 10001 has two calendar years and one
        /// Geschaeftspartner of Typ 0, and Mitarbeiter 1 holds the rights 1 and 2.
        /// </summary>
        private const string Daten = @"<Dorrinex>
  <Kanzlei Nr='1' Id='4711' Name='Kanzlei Berger' TopfId='7'>
    <Standort Nr='0' Name='Hauptsitz' Guid='5d0c3f0e-2b7a-4c41-9a5e-1f2d3c4b5a60' Ort='München' />
    <Mitarbeiter Nr='1' Vorname='Anna' Nachname='Berger' PortalAdmin='1' AOKonfigurator='1' Rechte='1,2' />
  </Kanzlei>
  <Mandant Nr='10001' Name='Müller Bau GmbH' Kanzlei='1' Rechtsform='3' UStIdNr='DE123456789'>
    <Kalenderjahr Guid='0e1f2a3b-4c5d-4e6f-8a9b-0c1d2e3f4a50' Beginn='2024-01-01' Ende='2024-12-31' />
    <Kalenderjahr Guid='1e1f2a3b-4c5d-4e6f-8a9b-0c1d2e3f4a51' Beginn='2025-01-01' Ende='2025-12-31' />
    <Geschaeftspartner Typ='0' Art='Firma' Name='Müller Bau GmbH' Bezeichnung='Müller Bau'>
      <Kommunikation Art='Telefon' Wert='08131 12345' />
    </Geschaeftspartner>
  </Mandant>
  <Mandant Nr='10002' Name='Schmidt, Peter' Kanzlei='1' />
  <User Anmeldename='berger' Passwort='geheim' Name='Berger' PortalAdmin='1' />
  <User Anmeldename='alt' Ausgeschieden='1' />
</Dorrinex>";

        /// <summary>
        /// xUnit builds a new class instance for each test, so the Guid gives each test its own
        /// file and no test sees another's changes.
        /// </summary>
        private readonly string _datei = Path.Combine(Path.GetTempPath(), "weldevia-" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly BOLibraryConnector _connector = new BOLibraryConnector();

        public WeldeViaTests()
        {
            File.WriteAllText(_datei, Daten);
        }

        public void Dispose()
        {
            // The library is closed before its file is removed, including in tests that never
            // close it themselves.
            _connector.CloseLibrary();
            File.Delete(_datei);
        }

        /// <summary>
        /// The defaults match the berger user in Daten, and the library's DataPath becomes the
        /// file's directory.
        /// </summary>
        private BOLibrary Oeffnen(string user = "berger", string passwort = "geheim")
        {
            return _connector.GetLibrary(user, passwort, new DatabaseInformation { Datenbank = _datei });
        }

        /// <summary>
        /// Records its name in the shared list when disposed, so a test can see the order in which
        /// the context releases objects.
        /// </summary>
        private class Sonde : DorrinexConnectObject
        {
            private readonly List<string> _protokoll;
            private readonly string _name;

            public Sonde(List<string> protokoll, string name)
            {
                _protokoll = protokoll;
                _name = name;
            }

            protected override void Dispose(bool A_0)
            {
                // The name is recorded before the base Dispose runs.
                _protokoll.Add(_name);
                base.Dispose(A_0);
            }
        }

        [Fact]
        public void OpenAndCloseDataFile()
        {
            BOLibrary library = Oeffnen();
            Assert.True(library.IsOpen());
            Assert.Equal(Path.GetDirectoryName(_datei), library.DataPath);
            Assert.True(_connector.CloseLibrary());
            Assert.False(library.IsOpen());
        }

        [Fact]
        public void OpenRefusesWrongPassword()
        {
            // A wrong password gives null rather than an exception, and a later correct login on
            // the same connector still opens the file.
            Assert.Null(Oeffnen("berger", "falsch"));
            Assert.True(Oeffnen().IsOpen());
        }

        [Fact]
        public void RegisterWithoutContextThrows()
        {
            BOLibrary library = Oeffnen();
            // Reading the Kanzlei list before any Lock() throws a plain Exception with exactly
            // this message.
            Exception e = Assert.Throws<Exception>(() => library.GetKanzleiListe());
            Assert.Equal("Kein Kontext angelegt!!.", e.Message);
        }

        [Fact]
        public void ReleaseAllDisposesInReverseOrder()
        {
            // The probes are never stored; the assertion relies on the base class taking them into
            // the locked context. ReleaseAll then disposes them newest first, which gives zweite
            // before erste.
            IContext context = Oeffnen().Lock();
            List<string> protokoll = new List<string>();
            new Sonde(protokoll, "erste");
            new Sonde(protokoll, "zweite");
            context.ReleaseAll();
            Assert.Equal(new[] { "zweite", "erste" }, protokoll);
        }

        [Fact]
        public void KanzleiAndMandantMasterData()
        {
            BOLibrary library = Oeffnen();
            using (library.Lock())
            {
                IKanzlei kanzlei = library.GetKanzleiListe().Single();
                Assert.Equal("Kanzlei Berger", kanzlei.KanzleiName);
                Assert.Equal(new Guid("5d0c3f0e-2b7a-4c41-9a5e-1f2d3c4b5a60"), kanzlei.GUID);
                // Mandanten come back ordered by number, formatted here as the number and the
                // name.
                Assert.Equal(new[] { "10001 Müller Bau GmbH", "10002 Schmidt, Peter" }, library.GetMandantenListe().Select(m => ((Mandant)m).MandantNr + " " + ((Mandant)m).Name));

                MandantenDaten daten = (MandantenDaten)((Mandant)library.GetMandant(10001, false)).GetMandantenDaten(null);
                Assert.Equal((Rechtsform)3, daten.Rechtsform);
                Assert.Equal("DE123456789", daten.UmsatzsteuerIdentnummer);
                // From 2024 onward both calendar years match, giving 2024 and 2025.
                Assert.Equal(new[] { 2024, 2025 }, daten.KalenderjahreAbJahr(2024).Select(j => j.Beginn.Year));
                IKontakt kontakt = daten.GetKontaktInterface((KontaktType)0);
                Assert.True(kontakt.IsFirma);
                Assert.Equal("Müller Bau", kontakt.FirmenDaten.Bezeichnung);
                // The Mandant has no Geschaeftspartner of Typ 1, so the lookup gives null.
                Assert.Null(daten.GetKontaktInterface((KontaktType)1));
            }
        }

        [Fact]
        public void ChangedValueIsReadAfterSaveAndReopen()
        {
            using (Oeffnen().Lock())
            {
                // A return of 0 means the flag was set. The check after CloseLibrary and reopening
                // proves the change reached the file.
                Assert.Equal(0, Oeffnen().KanzleistempelContainer.SetBeraternummerDrucken(10002, true));
            }
            _connector.CloseLibrary();
            using (Oeffnen().Lock())
            {
                Assert.True(Oeffnen().KanzleistempelContainer.GetBeraternummerDrucken(10002));
            }
        }

        [Fact]
        public void UserAndMitarbeiterRights()
        {
            BOLibrary library = Oeffnen();
            using (library.Lock())
            {
                IMitarbeiter mitarbeiter = library.GetMitarbeiter(1, 1);
                Assert.Equal("Berger", mitarbeiter.Nachname);
                // Right 2 is listed in Rechte='1,2' and right 3 is not.
                Assert.True(mitarbeiter.HatBenutzerrecht((Benutzerrechte)2));
                Assert.False(mitarbeiter.HatBenutzerrecht((Benutzerrechte)3));
                Assert.True(mitarbeiter.IsPortalAdmin);
                Assert.True(mitarbeiter.HasRightAOKonfigurator);
                Assert.False(mitarbeiter.HasRightAOVorerfassung);
                IUser user = library.GetUser();
                Assert.Equal("berger", user.Anmeldename);
                Assert.Equal(1024, user.UserType);
                Assert.False(user.IsDeactivated);
            }
        }

        [Fact]
        public void FormerUserIsDeactivated()
        {
            // The alt user has no Passwort attribute, so an empty password opens the file.
            BOLibrary library = Oeffnen("alt", "");
            using (library.Lock())
            {
                Assert.True(library.GetUser().IsDeactivated);
            }
        }

        [Fact]
        public void KanzleistempelAssignAndPrintFlags()
        {
            BOLibrary library = Oeffnen();
            using (library.Lock())
            {
                IKanzleistempelContainer stempel = library.KanzleistempelContainer;
                int kanzlei = stempel.AddKanzlei();
                int standort = stempel.AddStandort(kanzlei);
                // AddKanzlei and AddStandort return the new entries' numbers, and assigning with
                // them returns 0.
                Assert.Equal(0, stempel.SetZuordnung(KanzleistempelProjektEnum.FI_MANSI, kanzlei, standort, 10001));
                // standort + 1 refers to a Standort that was never added, so the assignment is
                // refused with -1.
                Assert.Equal(-1, stempel.SetZuordnung(KanzleistempelProjektEnum.FI_MANSI, kanzlei, standort + 1, 10001));
                Assert.True(stempel.ExistProjekt(KanzleistempelProjektEnum.FI_MANSI, 10001));
                Assert.False(stempel.ExistProjekt(KanzleistempelProjektEnum.LOHN300, 10001));
                stempel.SetKanzleistempelDrucken(10001, true);
                Assert.True(stempel.GetKanzleistempelDrucken(10001));
                // Setting the Kanzleistempel print flag leaves the Beraternummer flag of the same
                // Mandant unset.
                Assert.False(stempel.GetBeraternummerDrucken(10001));
            }
        }
    }
}
