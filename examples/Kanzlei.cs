using System;
using System.IO;
using System.Linq;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Kanzlei;
using weldeviakanzlei;

/// <summary>
/// 023: what a host does with weldevia.kanzlei: with Beispiel.xml open, bills the firm's
/// letter-service jobs against a job control file with DdlFaktura and lists client 10001's
/// objections. Without a job control file the processing info is ignored.
/// Usage: Kanzlei [&lt;Steuerdatei&gt;]
/// </summary>
internal static class Kanzlei
{
    public static unsafe void Run(string[] args)
    {
        var connector = new BOLibraryConnector();
        BOLibrary library = connector.GetLibrary("berger", "", new DatabaseInformation { Datenbank = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Beispiel.xml") });
        IContext context = library.Lock();
        TKanzlei* pKanzlei = Native.Store.New<TKanzlei>(Native.Store.Find(null, "Kanzlei", "Nr", 1));
        pKanzlei->AddRef();
        using (var faktura = new DdlFaktura(pKanzlei, DateTime.Today))
        {
            int mandanten = faktura.Run(args.Length > 0 ? args[0] : "", args.Length > 0 ? 0 : DdlFaktura.OPTION_IGNORE_PROCESS_INFO);
            Console.WriteLine("Briefversand: {0} Mandanten", mandanten);
            foreach (var mandant in faktura.GetMandantDaten() ?? Enumerable.Empty<Dorrinex.Business.Global.FakturaReports.DdlMandantDaten>())
                Console.WriteLine("Mandant {0} {1}: {2}", mandant.MandantNr, mandant.Mandantname, string.Join(", ", mandant.Posten.Select(p => p.Value + " x Formel " + (int)p.Key)));
            Console.Write(faktura.GetProtocol());
            Console.Write(faktura.GetErrorMessages());
        }
        using (var container = new eEinspruchContainer(pKanzlei))
            foreach (IeEinspruch einspruch in container.GetEinsprueche(10001))
                Console.WriteLine("Einspruch {0}: {1} {2}, {3}, Status {4}", einspruch.EinspruchsNr, einspruch.Veranlagungsjahr, einspruch.Steuernummer, einspruch.Finanzamt, einspruch.Einspruchstatus);
        pKanzlei->Release();
        context.Dispose();
        connector.CloseLibrary();
    }
}
