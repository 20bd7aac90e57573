using System;
using System.Collections.Generic;
using System.IO;
using Common.Business.Lohn.Data.Contract.Models;
using Common.Business.Lohn.Data.Provider.Contract;
using Common.Business.Lohn.Data.Provider.Factory;
using LohnImport = Common.Business.Lohn.Data.Contract.Import;

/// <summary>
/// 010: what a host does with the payroll data provider: it opens the data file of the settings
/// (Beispiel.xml) as user berger, lists the employees of client 10001 and hands one change (tax
/// class 3 for employee 2 from July 2025) to the payroll kernel.
/// </summary>
internal static class Lohn
{
    public static void Run()
    {
        string xsd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lohn");
        using (IPersonalLohnWeldeViaDataProvider personal = DataProviderFactory.CreatePersonalLohnWeldeViaDataProvider("berger", "", false, Path.Combine(xsd, "Personal.xsd"), Path.Combine(xsd, "Lohnbase.xsd")))
        {
            foreach (PersonalInfoModel info in personal.FindPersonalInfos(10001))
                Console.WriteLine("Arbeitnehmer {0} (PID {1}): {2}", info.PersonalNr, info.PID, info.Name);
            var aenderung = new LohnImport { personalNr = 2, feld = "Steuerklasse", wert = "3", gueltigAb = new DateTime(2025, 7, 1) };
            Console.WriteLine("{0} Änderung an den Lohnkern übergeben", personal.Import(10001, new List<LohnImport> { aenderung }));
        }
    }
}
