/*
 * Opens the data library on the Beispiel.xml file beside the executable and locks it. Within that
 * lock it opens a connection for one client and fiscal year and prints one console line per
 * location, then one line per entry of every stock-taking. The connection lives wholly inside the
 * locked span: the using block disposes it before the context and the library are released.
 */
using System;
using System.IO;
using Dorrinex.BusinessModel.Anl.AnlConnect;
using Dorrinex.Cli.Anl;
using weldevia;
using WeldeVia.Definitions;

/// <summary>
/// 012: what a host does with Dorrinex.Cli.Anl: with the data file open, open an AnlConnection for
/// a client's fiscal year and list its locations and stock-takings.
/// </summary>
internal static class CliAnl
{
    public static void Run()
    {
        var connector = new BOLibraryConnector();
        BOLibrary library = connector.GetLibrary("berger", "", new DatabaseInformation { Datenbank = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Beispiel.xml") });
        IContext context = library.Lock();
        // The connection is created only after Lock has returned a context. That context is
        // disposed only after this block has closed the connection, and CloseLibrary comes last.
        using (var verbindung = new AnlConnection(10001, new DateTime(2025, 6, 30)))
        {
            foreach (IAnlStandort standort in verbindung.Wirtschaftsjahr.StandortVerwaltung)
                Console.WriteLine("Standort {0} (übergeordnet {1})", standort.Nummer, standort.ParentStandort);
            IAnlInventurVerwaltung inventuren = verbindung.Wirtschaftsjahr.InventurVerwaltung;
            Console.WriteLine("Kennwort der Inventurdatei erzeugt: {0}", inventuren.IsInventurFilePasswordGenerated);
            foreach (IAnlInventur inventur in inventuren)
                foreach (IAnlInventurEintrag eintrag in inventur)
                    Console.WriteLine("Inventur {0} ({1}): Wirtschaftsgut {2}, Standort {3}, Menge {4}", inventur.GetID(), inventur.GetStatus(), eintrag.GetZugeordnetesWgId(), eintrag.GetStandortnummer(), eintrag.GetMenge());
        }
        context.Dispose();
        connector.CloseLibrary();
    }
}
