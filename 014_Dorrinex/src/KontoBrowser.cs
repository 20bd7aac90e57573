using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.App.ReWe.KontoBrowser;
using Dorrinex.Framework.Base;
using Microsoft.Practices.CompositeUI.EventBroker;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using weldevia;

/// <summary>
/// Stand-in for the native ledger's side of the account browsers (017). A browser's link with a
/// client number (the entries of the main window) fills the DataSet with that client's accounts in
/// the fiscal year of the main window (022), registers it under a Guid and opens the browser with
/// root#Initialize. The bar sends first/previous/next/last/refresh as HandleCppEvent and shows the
/// account a ChangeKonto names.
/// </summary>
internal class KontoBrowser : ToolStrip
{
    internal const string PersKonten = "dorrinex-net://Dorrinex/App/ReWe/KontoBrowser/PersKontoControl";
    internal const string SachKonten = "dorrinex-net://Dorrinex/App/ReWe/KontoBrowser/SachKontoControl";

    internal readonly ToolStripLabel Konto = new ToolStripLabel();
    private readonly MainFrame _frame;
    private readonly Guid _id = Guid.NewGuid();
    private DataSet _konten;
    private int _mandantNr;

    [EventPublication("event://Dorrinex.Framework.Base/HandleCppEvent", PublicationScope.WorkItem)]
    public event EventHandler<CppEventArgs> HandleCppEvent;

    public KontoBrowser(MainFrame frame)
    {
        _frame = frame;
        Items.Add("|<", null, (s, e) => Senden("OnFirst", ""));
        Items.Add("<", null, (s, e) => Senden("OnPrev", ""));
        Items.Add(">", null, (s, e) => Senden("OnNext", ""));
        Items.Add(">|", null, (s, e) => Senden("OnLast", ""));
        Items.Add("Aktualisieren", null, (s, e) => Aktualisieren());
        Items.Add(Konto);
        frame.HandleLinkCalled += (s, e) =>
        {
            if (!e.Uri.StartsWith(PersKonten + "?") && !e.Uri.StartsWith(SachKonten + "?"))
                return;
            e.Cancel = true;
            _mandantNr = int.Parse(e.Uri.Substring(e.Uri.IndexOf('=') + 1));
            Aktualisieren();
            frame.HandleLink(e.Uri.Substring(0, e.Uri.IndexOf('?')) + "#Initialize?" + _id);
        };
        frame.Topics.Register(this);
    }

    private void Senden(string name, string daten)
    {
        if (HandleCppEvent != null)
            HandleCppEvent(this, new CppEventArgs(name, daten));
    }

    /// <summary>Fills the DataSet anew, registers it and tells the open browsers (OnRefreshDataSet).</summary>
    private void Aktualisieren()
    {
        _konten = Konten(_mandantNr, (int)_frame.Wirtschaftsjahr.Value);
        _frame.RegisterNamedObject(_id, _konten);
        Konto.Text = _konten.Tables.Cast<DataTable>().Any(t => t.Rows.Count > 0) ? "" : "Keine Konten für Mandant " + _mandantNr + " im Wirtschaftsjahr " + _frame.Wirtschaftsjahr.Value;
        Senden("OnRefreshDataSet", _id.ToString());
    }

    [EventSubscription("event://Dorrinex.Framework.Base/RaiseCppEvent", ThreadOption.UserInterface)]
    public void RaiseCppEvent(object sender, CppEventArgs e)
    {
        if (e.EventName != "ChangeKonto" || _konten == null)
            return;
        DataRow konto = _konten.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<DataRow>()).FirstOrDefault(r => r.RowState != DataRowState.Deleted && Convert.ToString(r["Kontonummer"]) == e.EventData);
        Konto.Text = "Konto " + e.EventData + (konto == null ? "" : " " + konto["Kurzbezeichnung"] + " - " + konto["Bezeichnung"]);
    }

    /// <summary>
    /// The accounts of the client in the fiscal year that begins in the given year: debtors and
    /// creditors in the table BrowserDataTable (PersKontoControl), general-ledger accounts in
    /// SachKontoDataTable (SachKontoControl). Without such a year the tables stay empty.
    /// </summary>
    internal static DataSet Konten(int mandantNr, int jahr)
    {
        var konten = new BrowserControlDataSet();
        var sach = new sachKontoDataSet.SachKontoDataTableDataTable();
        konten.Tables.Add(sach);
        using (IMandant mandant = BOLibraryConnector.ReadLibrary()?.GetMandant((uint)mandantNr, false))
        using (var fibu = mandant?.GetProject(ProjektSachgebiet.Fibu) as IFibuProject)
        {
            IWirtschaftsjahr wj = fibu == null || fibu.IsAbstract ? null : fibu.Cast<IWirtschaftsjahr>().FirstOrDefault(j => j.Beginn.Year == jahr);
            if (wj == null)
                return konten;
            foreach (IKonto konto in wj.GetDebitorkonten().Cast<IKonto>().Concat(wj.GetKreditorkonten().Cast<IKonto>()))
                konten.BrowserDataTable.Rows.Add(Zeile(konten.BrowserDataTable.NewRow(), konto, (double)konto.Nummer));
            foreach (IKonto konto in wj.GetSachkonten())
            {
                DataRow zeile = Zeile(sach.NewRow(), konto, (long)konto.Nummer);
                ISachKonto sachKonto = konto.GetSachKonto();
                zeile["Kontenart"] = sachKonto.IsKassenkonto() ? "Kassenkonto" : sachKonto.IsFinanzkonto() ? "Finanzkonto" : "Normalkonto";
                sach.Rows.Add(zeile);
            }
        }
        return konten;
    }

    private static DataRow Zeile(DataRow zeile, IKonto konto, object nummer)
    {
        zeile["Kontonummer"] = nummer;
        zeile["Kurzbezeichnung"] = konto.Kurzbezeichnung;
        zeile["Bezeichnung"] = konto.Langbezeichnung;
        zeile["Bebucht"] = konto.GetKontierungen().Cast<object>().Any() ? "ja" : "nein";
        return zeile;
    }
}
