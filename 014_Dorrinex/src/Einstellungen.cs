/*
 * Builds a settings window from every concrete class that implements ISettingsTabControlProvider,
 * found by reflection and created with its parameterless constructor. Each provider gives one page
 * and a tree of categories. Every tree node carries its category and that page, so selecting a
 * node shows the page and asks it to show that category. OK saves all pages, visited or not, and
 * closing the window disposes the providers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.App.Global.IniSettings;
using Dorrinex.Framework.Base;

/// <summary>
/// Stand-in for the global settings dialog of the native main frame: the tree nodes of every
/// settings provider (in the loaded assemblies and the program folder) and the page of the selected
/// node; OK saves every page.
/// </summary>
internal class Einstellungen : Form
{
    /// <summary>
    /// The navigation URI by which the host opens this window through the constructor's Navigation
    /// attribute.
    /// </summary>
    internal const string Root = "dorrinex-net://Dorrinex/Einstellungen";

    internal readonly TreeView Baum = new TreeView { Dock = DockStyle.Left, Width = 240, HideSelection = false };
    internal readonly Button Ok = new Button { Text = "OK" };
    private readonly Panel _seite = new Panel { Dock = DockStyle.Fill };
    private readonly List<ISettingsTabControlProvider> _provider = new List<ISettingsTabControlProvider>();
    private readonly List<SettingsUserControlTemplate> _seiten = new List<SettingsUserControlTemplate>();

    [Navigation(Uri = Root, PreferredView = ViewNames.ApplicationView)]
    public Einstellungen()
    {
        Text = "Einstellungen";
        Width = 800;
        Height = 500;
        var abbrechen = new Button { Text = "Abbrechen" };
        var knoepfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
        knoepfe.Controls.AddRange(new Control[] { abbrechen, Ok });
        Controls.AddRange(new Control[] { _seite, Baum, knoepfe });
        // A provider leaves absoluteId at its last node, so the next one starts one further.
        int absoluteId = 0;
        foreach (ISettingsTabControlProvider provider in Provider())
        {
            SettingsUserControlTemplate seite = provider.GetUserControl(true, true);
            seite.Dock = DockStyle.Fill;
            Baum.Nodes.Add(Knoten(provider.GetTreeNodes(0, ref absoluteId), seite));
            absoluteId++;
            _provider.Add(provider);
            _seiten.Add(seite);
        }
        Baum.ExpandAll();
        Baum.AfterSelect += (s, e) =>
        {
            // Tag holds the category and page set by Knoten; the page replaces whatever the panel
            // showed before.
            var knoten = (Tuple<TreeNodeCategory, SettingsUserControlTemplate>)e.Node.Tag;
            _seite.Controls.Clear();
            _seite.Controls.Add(knoten.Item2);
            knoten.Item2.ShowNode(knoten.Item1);
        };
        Ok.Click += (s, e) =>
        {
            foreach (SettingsUserControlTemplate seite in _seiten)
                seite.SaveSettings();
            Close();
        };
        abbrechen.Click += (s, e) => Close();
        FormClosed += (s, e) =>
        {
            // Only providers that implement IDisposable are disposed, and this happens however the
            // window closed, by OK, by Abbrechen or otherwise.
            foreach (IDisposable provider in _provider.OfType<IDisposable>())
                provider.Dispose();
        };
    }

    private TreeNode Knoten(TreeNodeCategory kategorie, SettingsUserControlTemplate seite)
    {
        var knoten = new TreeNode(kategorie.Text) { Tag = Tuple.Create(kategorie, seite) };
        // Children get the same page, so every node of a provider's tree opens that provider's
        // page.
        foreach (TreeNodeCategory kind in kategorie.Children)
            knoten.Nodes.Add(Knoten(kind, seite));
        return knoten;
    }

    private static IEnumerable<ISettingsTabControlProvider> Provider()
    {
        // ToList forces the lazy folder loading, so the program folder's assemblies are loaded
        // before GetAssemblies is read below.
        MainFrame.LoadProgramFolder().ToList();
        var gefunden = new HashSet<string>();
        // A type name already seen is skipped, so a provider class found in two loaded assemblies
        // gives only one page.
        foreach (Type type in MainFrame.Types(AppDomain.CurrentDomain.GetAssemblies()))
            if (typeof(ISettingsTabControlProvider).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract && gefunden.Add(type.FullName))
                yield return (ISettingsTabControlProvider)Activator.CreateInstance(type);
    }
}
