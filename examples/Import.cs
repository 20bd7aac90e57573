using System;
using System.IO;
using Dorrinex.Business.ReWe.Import;

/// <summary>
/// 008: merges the bank downloads of a statement folder ("Orgabrufe", "Orgabrufe V2") and the
/// PayPal downloads of another ("Orgabrufe PayData"; it reads every .txt of its "Import", so it
/// has a folder of its own) into the ledger's import files, as the host does, and lists them.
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
    }
}
