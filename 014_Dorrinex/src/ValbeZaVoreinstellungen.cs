using Dorrinex.Framework.Base;

/// <summary>
/// The main window's entry for 005's presets: PresetManagement carries no link of its own, so the
/// host opens it through this link.
/// </summary>
internal class ValbeZaVoreinstellungen : Dorrinex.App.ReWe.ValbeZa.PresetManagement
{
    internal const string Root = "dorrinex-net://Dorrinex/App/ReWe/ValbeZa/PresetManagement";

    [Navigation(Uri = Root, PreferredView = ViewNames.ApplicationView)]
    public ValbeZaVoreinstellungen()
    {
    }
}
