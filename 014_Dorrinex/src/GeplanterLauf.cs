/// <summary>
/// Stand-in for the job server's side of the unattended run of the Fibu processing status (007):
/// its link runs on a screen opened for it alone, which goes again afterwards, so nothing stays
/// shown; an open dashboard of the same client runs it itself, as the link reaches it.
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
            bool offen = frame._screens.ContainsKey(Root);
            _laeuft = true;
            try
            {
                frame.HandleLink(e.Uri);
            }
            finally
            {
                _laeuft = false;
                if (!offen)
                    frame.CloseLink(Root);
            }
        };
    }
}
