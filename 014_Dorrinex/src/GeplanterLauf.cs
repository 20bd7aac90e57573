using System.Windows.Forms;

/// <summary>
/// Stand-in for the job server's side of the unattended run of the Fibu processing status (007):
/// its link runs on a screen opened for it alone, which goes again afterwards, so nothing stays
/// shown; an open dashboard stands aside meanwhile and keeps its settings, checks and state file.
/// </summary>
internal static class GeplanterLauf
{
    internal const string Root = "dorrinex-net://Dorrinex/App/ReWe/StatusBuchhaltung";
    internal const string StatusBuchhaltung = Root + "#PrueffaelleAusfuehrenScheduled";

    private static bool _laeuft;

    internal static void Anmelden(MainFrame frame)
    {
        frame.HandleLinkCalled += (s, e) =>
        {
            if (_laeuft || !e.Uri.StartsWith(StatusBuchhaltung + "?"))
                return;
            e.Cancel = true;
            Control offen;
            frame._screens.TryGetValue(Root, out offen);
            frame._screens.Remove(Root);
            TabPage seite = offen?.Parent as TabPage, gewaehlt = frame.Tabs.SelectedTab;
            if (seite != null)
                seite.Tag = null;
            _laeuft = true;
            try
            {
                frame.HandleLink(e.Uri);
            }
            finally
            {
                _laeuft = false;
                frame.CloseLink(Root);
                if (offen != null)
                    frame._screens[Root] = offen;
                if (seite != null)
                    seite.Tag = Root;
                if (gewaehlt != null)
                    frame.Tabs.SelectedTab = gewaehlt;
            }
        };
    }
}
