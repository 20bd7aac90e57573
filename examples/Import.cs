using System;
using System.IO;
using System.Linq;
using Common.Business.Rechnungswesen.AOCBankingTools;
using Dorrinex.Business.ReWe.Import;
using Dorrinex.InteropContainer.ReWe;

/// <summary>
/// 008: merges the bank downloads of a statement folder ("Orgabrufe", "Orgabrufe V2") and the
/// PayPal downloads of another ("Orgabrufe PayData"; it reads every .txt of its "Import", so it
/// has a folder of its own) into the ledger's import files, as the host does, and lists them.
/// Then the first import file of the statement folder goes through the RZ converter (statement
/// files in its "RZ") and is read as the posting assignment of client 10001 (KontierungsBO).
/// Usage: Import &lt;Kontoauszugsordner&gt; [&lt;PayData-Ordner&gt;]
/// </summary>
internal static class Import
{
    public static void Run(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("Import <Kontoauszugsordner> [<PayData-Ordner>]");
            return;
        }
        string fehlt = args.FirstOrDefault(o => !Directory.Exists(o));
        if (fehlt != null)
        {
            Console.WriteLine("Ordner " + fehlt + " nicht gefunden.");
            return;
        }
        string ordner = args[0];
        string log = Path.Combine(ordner, "Import.log");
        string fehler = "";
        bool ok = new AOCBankingUmsatzProcessor(ordner, log).Convert(ref fehler);
        Console.WriteLine("V1: " + ok + " " + fehler.Trim());
        ok = new AOCBankingTurnoverProcessor(ordner, log).Convert(ref fehler);
        Console.WriteLine("V2: " + ok + " " + fehler.Trim());
        if (args.Length > 1)
        {
            ok = new AOCPayDataTurnoversProcessor(args[1], log, "1").Convert(ref fehler);
            Console.WriteLine("PayData: " + ok + " " + fehler.Trim());
        }

        foreach (string o in args)
            if (Directory.Exists(Path.Combine(o, "Import")))
                foreach (string datei in Directory.GetFiles(Path.Combine(o, "Import"), "*.txt"))
                    Console.WriteLine(datei + ": " + File.ReadAllLines(datei).Length + " Zeilen");

        string importDatei = Directory.Exists(Path.Combine(ordner, "Import")) ? Directory.GetFiles(Path.Combine(ordner, "Import"), "*.txt").OrderBy(d => d).FirstOrDefault() : null;
        if (importDatei == null)
            return;
        string rz = Path.Combine(ordner, "RZ");
        Directory.CreateDirectory(rz);
        new AOCRZUmsatzConverter(importDatei, rz, log).Convert();
        foreach (string datei in Directory.GetFiles(rz, "*.proto"))
        {
            Bankkontoumsaetze auszug = null;
            if (BankingUmsatzSerializer.Deserialize(datei, ref auszug))
                Console.WriteLine("{0}: Auszug {1}, Anfangssaldo {2}, Endsaldo {3}, {4} Umsätze", datei, auszug.bankkontoAbruf.lfdAbrufNr, auszug.bankkontoAbruf.anfangssaldo, auszug.bankkontoAbruf.endsaldo, auszug.bankkontoUmsaetze.Count);
        }

        var kontierung = new KontierungsBO();
        kontierung.SetOptions("MdNr=10001?File=" + importDatei + "?Ursprung=ImportView", "IBAN=" + Path.GetFileName(importDatei).Split('_')[0] + "?AuszugNr=1", "");
        foreach (BankInfo info in kontierung.GetBankInfo())
            Console.WriteLine("Kontierung {0} {1}/{2}:", info.IBAN, info.Monat, info.Jahr);
        foreach (KontoAuszugDS.AuszugTableRow zeile in kontierung.GetAuszugDataSet().AuszugTable.Rows)
            Console.WriteLine("  {0:d} Auszug {1} {2} {3}: Soll {4}, Haben {5}", zeile.Datum, zeile.Auszugsnummer, zeile.Typ, zeile.Verwendungszweck, zeile.Soll, zeile.Haben);
    }
}
