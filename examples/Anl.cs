/*
 * A caller must lock the library before reading a project and must release in reverse order:
 * project, then lock context, then the library through the connector. The data file is resolved
 * next to the running program, so the example works only when Beispiel.xml is deployed with it.
 */
using System;
using System.IO;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Anl;

/// <summary>
/// 021: what a host does with weldevia.anl: open the data file, take a client's Anl project
/// through IMandant.GetProject and list a fiscal year's locations, stock-takings and assets.
/// </summary>
internal static class Anl
{
    public static void Run()
    {
        var connector = new BOLibraryConnector();
        BOLibrary library = connector.GetLibrary("berger", "", new DatabaseInformation { Datenbank = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Beispiel.xml") });
        IContext context = library.Lock();
        IProject projekt = library.GetMandant(10001, false).GetProject(ProjektSachgebiet.Anl);
        // as yields null when the project is not an IAnlProject, and ?. then skips GetWJ. A wrong
        // project type and a missing fiscal year therefore both reach the same message.
        IAnlWirtschaftsjahr wj = (projekt as IAnlProject)?.GetWJ(new DateTime(2025, 6, 30));
        if (wj == null)
            Console.WriteLine("Mandant 10001 hat in der Anlagenbuchhaltung kein Wirtschaftsjahr 2025.");
        else
        {
            Console.WriteLine("Wirtschaftsjahr {0:d} - {1:d}, {2}", wj.Beginn, wj.Ende, wj.Status);
            foreach (IAnlStandort standort in wj.StandortVerwaltung)
                Console.WriteLine("Standort {0} (übergeordnet {1})", standort.Nummer, standort.GetParentStandort());
            // Each inventory is itself enumerable and yields its entries. That needs the nested
            // loop.
            foreach (IAnlInventur inventur in wj.GetInventurVerwaltung())
                foreach (IAnlInventurEintrag eintrag in inventur)
                    Console.WriteLine("Inventur {0}: Wirtschaftsgut {1}, Standort {2}, Menge {3}", inventur.GetID(), eintrag.GetZugeordnetesWgId(), eintrag.GetStandortnummer(), eintrag.GetMenge());
            foreach (IWirtschaftsgut wg in wj.WirtschaftsgutVerwaltung)
                Console.WriteLine("Wirtschaftsgut {0}: Menge {1}, Einheitswert {2}", wg.GetWirtschaftsgutID(), wg.StammDaten.GetMenge(), wg.StammDaten.GetEinheitswert());
        }
        // Disposed before the lock context, while the lock is still held.
        projekt.Dispose();
        context.Dispose();
        connector.CloseLibrary();
    }
}
