using System.Collections.Generic;
using Dorrinex.InteropContainer.ReWe;

// In the namespace 008 names; it lives here because its implementer KontierungCli is in this
// assembly and 008 already references this one (for BankInfo), not the other way round.
namespace Dorrinex.Business.ReWe.Import
{
    /// <summary>
    /// Liest eine Kontoauszugsdatei für den Kontierungsdruck ein.
    /// </summary>
    public interface IKontierungsContainer
    {
        void FillDataListFromFile(string mdNr, string file, string configFile, string fibuKontoNr, string onlineKonto);

        bool ReadyForDruck { get; }

        List<KontierungDaten> KontierungDataList { get; }
    }
}
