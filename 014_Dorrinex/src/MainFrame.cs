/*
 * Hosts screens that are found by reflection and opened by links, and carries the current client
 * and fiscal year. A link's root is matched against Navigation attributes on constructors, first
 * in loaded assemblies and then in the program folder's DLLs. The new screen is kept in _screens
 * under that root, registered with Topics, and shown as an owned form or a tab page. A link with
 * #Method calls the matching method on that screen with the query values. Changing the client or
 * year closes the scheme screen and raises NumberChanged or DateTimeChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common.Foundation.Global.Companion.Dorrinex;
using Dorrinex.Framework.Base;
using Microsoft.Practices.CompositeUI.EventBroker;

/// <summary>
/// Stand-in for the native MFC main frame: the current client and fiscal year, the entries of the
/// hosted screens, and a tab per open screen. It is the host (IApplication) the screens talk to.
/// </summary>
internal class MainFrame : Form, IApplication
{
    /// <summary>
    /// Topic strings carried by the change events; OnRaiseTextChanged acts only on the title topic.
    /// </summary>
    private const string TopicClient = "name://Dorrinex.Framework.Base/client";
    private const string TopicFiscalYear = "name://Dorrinex.Framework.Base/fiscalyear";
    private const string TopicTitle = "name://Dorrinex.Framework.Base/controltitle";

    /// <summary>The hosted entries: a caption and the link it opens ({0} is the client number).</summary>
    internal static readonly List<KeyValuePair<string, string>> Entries = new List<KeyValuePair<string, string>>
    {
        new KeyValuePair<string, string>("Einstellungen", Einstellungen.Root),
        new KeyValuePair<string, string>("ValbeZa Voreinstellungen", ValbeZaVoreinstellungen.Root),
        new KeyValuePair<string, string>("Fibu Datencenter", "dorrinex-net://Dorrinex/App/ReWe/Auswertungstool#ShowVorlaufDialog?mandant={0}"),
        new KeyValuePair<string, string>("Personenkonten", KontoBrowser.PersKonten + "?mandant={0}"),
        new KeyValuePair<string, string>("Sachkonten", KontoBrowser.SachKonten + "?mandant={0}"),
        new KeyValuePair<string, string>("Konsolidierung", "dorrinex-net://App/Abschluss/Konsolidierung/KonsolidierungControl#StartView?mandantNr={0}"),
        new KeyValuePair<string, string>("Fibu Verarbeitungsstatus", "dorrinex-net://Dorrinex/App/ReWe/StatusBuchhaltung#PrueffaelleAusfuehrenView?mandant={0}"),
        new KeyValuePair<string, string>("Fibu Verarbeitungsstatus (geplanter Lauf)", GeplanterLauf.StatusBuchhaltung + "?mandant={0}&pfad=."),
        new KeyValuePair<string, string>("Controlling Zeilenschema", ControllingSchemen.Root + "#Oeffne?mandant={0}&typ=0"),
        new KeyValuePair<string, string>("Controlling Kostenstellenschema", ControllingSchemen.Root + "#Oeffne?mandant={0}&typ=1"),
    };

    internal readonly ComboBox Mandant = new ComboBox { Dock = DockStyle.Left, Width = 260 };
    internal readonly NumericUpDown Wirtschaftsjahr = new NumericUpDown { Dock = DockStyle.Left, Minimum = 1990, Maximum = 2100, Value = DateTime.Today.Year };
    internal readonly TabControl Tabs = new TabControl { Dock = DockStyle.Fill };
    private readonly ListBox _entries = new ListBox { Dock = DockStyle.Left, Width = 220 };
    private readonly ToolStripStatusLabel _status = new ToolStripStatusLabel { Name = "1501" };
    private readonly ToolStripProgressBar _progress = new ToolStripProgressBar();
    /// <summary>
    /// Open screens keyed by the root of their link. The same key sits in each tab page's Tag, so
    /// CloseLink and title changes can find the page.
    /// </summary>
    internal readonly Dictionary<string, Control> _screens = new Dictionary<string, Control>();
    /// <summary>
    /// Titles arrive by root and are kept, so a screen opened after its title was published still
    /// gets it as tab text.
    /// </summary>
    private readonly Dictionary<string, string> _titles = new Dictionary<string, string>();
    private readonly Dictionary<Guid, object> _namedObjects = new Dictionary<Guid, object>();
    /// <summary>The event topics (CAB) the open screens and the host publish and subscribe to.</summary>
    internal readonly EventTopics Topics = new EventTopics();
    private int _mandantNr;

    /// <summary>The licence stand-in refuses every feature; only a test may set another answer.</summary>
    internal LicenseMode License = LicenseMode.false0;

    public event EventHandler<ChangeEventArgs<int>> NumberChanged;
    public event EventHandler<ChangeEventArgs<DateTime>> DateTimeChanged;
    public event EventHandler<UriEventArgs> HandleLinkCalled;

    public bool DebugConsoleVisible { get; set; }

    public MainFrame()
    {
        Text = "Dorrinex";
        Width = 1100;
        Height = 750;
        var top = new Panel { Dock = DockStyle.Top, Height = 28 };
        top.Controls.AddRange(new Control[] { Wirtschaftsjahr, new Label { Text = "Wirtschaftsjahr", Dock = DockStyle.Left, Width = 100, TextAlign = System.Drawing.ContentAlignment.MiddleRight }, Mandant, new Label { Text = "Mandant", Dock = DockStyle.Left, Width = 70, TextAlign = System.Drawing.ContentAlignment.MiddleRight } });
        var statusBar = new StatusStrip();
        statusBar.Items.AddRange(new ToolStripItem[] { _status, _progress });
        Controls.AddRange(new Control[] { Tabs, new KontoBrowser(this), _entries, top, statusBar });
        RegisterNamedObject(DorrinexCompanion.Id, new DorrinexCompanion(this));
        GeplanterLauf.Anmelden(this);
        foreach (var entry in Entries)
            _entries.Items.Add(entry.Key);
        // The selected entry's link gets the current client number in place of {0}. With client
        // 12, the Sachkonten entry opens KontoBrowser.SachKonten + "?mandant=12".
        _entries.DoubleClick += (s, e) =>
        {
            if (_entries.SelectedIndex >= 0)
                HandleLink(string.Format(Entries[_entries.SelectedIndex].Value, _mandantNr));
        };
        // Both selecting and leaving the box set the client. SetMandant ignores an unchanged
        // number, so the second call does nothing.
        Mandant.SelectedIndexChanged += (s, e) => SetMandant(Mandant.Text);
        Mandant.Validated += (s, e) => SetMandant(Mandant.Text);
        Wirtschaftsjahr.ValueChanged += (s, e) =>
        {
            // The year goes to Native.Store first, then the scheme screen is closed, and the event
            // carries 1 January of the chosen year.
            Native.Store.Jahr = (int)Wirtschaftsjahr.Value;
            CloseLink(ControllingSchemen.Root);
            if (DateTimeChanged != null)
                DateTimeChanged(this, new ChangeEventArgs<DateTime>(string.Empty, TopicFiscalYear, new DateTime((int)Wirtschaftsjahr.Value, 1, 1)));
        };
        FormClosing += (s, e) =>
        {
            // ToList copies the keys because CloseLink removes entries. Any screen that refuses to
            // close stays open and cancels the closing of the frame.
            foreach (string uri in _screens.Keys.ToList())
                CloseLink(uri);
            e.Cancel = _screens.Count > 0;
        };
    }

    /// <summary>
    /// The client number is the leading number of the text ("12 Müller GmbH"); a change closes the
    /// scheme window, which works for one client, as the screens close, and raises NumberChanged.
    /// </summary>
    private void SetMandant(string text)
    {
        int nr;
        // The text is trimmed and its leading digits taken: " 007 Kasse" gives 7. A text without
        // leading digits gives an empty string that fails to parse, so nothing changes.
        if (!int.TryParse(new string(text.Trim().TakeWhile(char.IsDigit).ToArray()), out nr) || nr == _mandantNr)
            return;
        _mandantNr = nr;
        CloseLink(ControllingSchemen.Root);
        if (NumberChanged != null)
            NumberChanged(this, new ChangeEventArgs<int>(string.Empty, TopicClient, nr));
    }

    /// <summary>
    /// dorrinex://current?mandant=N switches the client; root opens the screen whose constructor
    /// carries [Navigation(Uri = root)]; root#Method?a&amp;b calls the method carrying that Uri on
    /// the open screen (opening it first) with the arguments a, b.
    /// </summary>
    public void HandleLink(string link)
    {
        var args = new UriEventArgs(link);
        // Subscribers see every link first and can cancel it.
        if (HandleLinkCalled != null)
            HandleLinkCalled(this, args);
        if (args.Cancel)
            return;
        int query = link.IndexOf('?');
        string uri = query < 0 ? link : link.Substring(0, query);
        // Query values are taken by position, not by name: for …#Oeffne?mandant=12&typ=0 they are
        // "12" and "0". A pair without '=' counts whole, because IndexOf returns -1 and the
        // substring starts at 0.
        string[] values = query < 0 ? new string[0] : link.Substring(query + 1).Split('&').Select(a => Uri.UnescapeDataString(a.Substring(a.IndexOf('=') + 1))).ToArray();
        if (uri.StartsWith("dorrinex://current"))
        {
            // The first query value becomes the combo text, and SetMandant then reads the number
            // from it.
            if (values.Length > 0)
                Mandant.Text = values[0];
            SetMandant(Mandant.Text);
            return;
        }
        // The root is the part before '#'. It keys _screens, and a screen not yet open is opened
        // here before any method call.
        string root = uri.Split('#')[0];
        Control screen;
        if (!_screens.TryGetValue(root, out screen))
            screen = Open(root);
        if (uri == root)
            return;
        MethodInfo method = screen.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .First(m => Navigates(m, uri));
        ParameterInfo[] parameters = method.GetParameters();
        // Each value is converted to its parameter's type with Convert.ChangeType. Parameters
        // beyond the values get null, and surplus values are dropped.
        method.Invoke(screen, parameters.Select((p, i) => i < values.Length ? Convert.ChangeType(values[i], p.ParameterType) : null).ToArray());
    }

    private Control Open(string root)
    {
        // Loaded assemblies are searched first; only when none matches are the program folder's
        // DLLs loaded and searched.
        ConstructorInfo constructor = FindConstructor(AppDomain.CurrentDomain.GetAssemblies(), root);
        if (constructor == null)
            constructor = FindConstructor(LoadProgramFolder(), root);
        if (constructor == null)
            throw new ArgumentException("Keine Ansicht für " + root);
        // The constructor is invoked without arguments, so the matched constructor has to take
        // none.
        var screen = (Control)constructor.Invoke(null);
        _screens[root] = screen;
        Topics.Register(screen);
        var form = screen as Form;
        if (form != null)
        {
            // A form removes itself from _screens and Topics when it closes, so a form closed by
            // its user no longer counts as open.
            form.FormClosed += (s, e) =>
            {
                _screens.Remove(root);
                Topics.Unregister(screen);
            };
            form.Show(this);
        }
        else
        {
            string title;
            // A title published earlier under this root wins over the type name. Tag keeps the
            // root for CloseLink and OnRaiseTextChanged.
            var page = new TabPage(_titles.TryGetValue(root, out title) ? title : screen.GetType().Name) { Tag = root };
            screen.Dock = DockStyle.Fill;
            page.Controls.Add(screen);
            Tabs.TabPages.Add(page);
            Tabs.SelectedTab = page;
        }
        var notification = screen as ISupportControlNotification;
        // BuildUp runs only after the screen is registered and shown.
        if (notification != null)
            notification.BuildUp();
        return screen;
    }

    private static ConstructorInfo FindConstructor(IEnumerable<Assembly> assemblies, string root)
    {
        // Only public constructors are searched, and the first match across the assemblies wins.
        return Types(assemblies).SelectMany(t => t.GetConstructors()).FirstOrDefault(c => Navigates(c, root));
    }

    /// <summary>The assemblies of the program folder that load, each loaded as it is reached.</summary>
    internal static IEnumerable<Assembly> LoadProgramFolder()
    {
        // The sequence is lazy: each DLL is loaded as it is enumerated, and files that fail to
        // load are skipped.
        return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll").Select(f => { try { return Assembly.LoadFrom(f); } catch (Exception) { return null; } }).Where(a => a != null);
    }

    /// <summary>The types of the assemblies; of an assembly that cannot load all, the ones it can.</summary>
    internal static IEnumerable<Type> Types(IEnumerable<Assembly> assemblies)
    {
        foreach (Assembly assembly in assemblies)
        {
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            foreach (Type type in types)
                yield return type;
        }
    }

    /// <summary>The constructor or method carries [Navigation(Uri = uri)].</summary>
    private static bool Navigates(MemberInfo member, string uri)
    {
        // Attributes are looked up with inherit set, and Uri must match exactly, including case.
        return member.GetCustomAttributes(typeof(NavigationAttribute), true).Cast<NavigationAttribute>().Any(a => a.Uri == uri);
    }

    /// <summary>A screen that refuses CanClose stays open.</summary>
    public void CloseLink(string uri)
    {
        Control screen;
        if (!_screens.TryGetValue(uri, out screen))
            return;
        var notification = screen as ISupportControlNotification;
        if (notification != null)
        {
            // SaveMode.Ask lets the screen ask its user; a refusal keeps the screen in _screens
            // and on its tab.
            if (!notification.CanClose(SaveMode.Ask))
                return;
            notification.TearDown();
        }
        _screens.Remove(uri);
        Topics.Unregister(screen);
        foreach (TabPage page in Tabs.TabPages)
            if ((string)page.Tag == uri)
                Tabs.TabPages.Remove(page);
        screen.Dispose();
    }

    internal void RegisterNamedObject(Guid id, object value)
    {
        _namedObjects[id] = value;
    }

    public object GetNamedObject(Guid id)
    {
        object value;
        return _namedObjects.TryGetValue(id, out value) ? value : null;
    }

    public void OnRaiseTextChanged(object sender, ChangeEventArgs<string> e)
    {
        if (e.Topic != TopicTitle)
            return;
        // e.Uri is the screen's root. The title is remembered even when no such screen is open.
        _titles[e.Uri] = e.Value;
        foreach (TabPage page in Tabs.TabPages)
            if ((string)page.Tag == e.Uri)
                page.Text = e.Value;
        Control screen;
        if (_screens.TryGetValue(e.Uri, out screen) && screen is Form)
            screen.Text = e.Value;
    }

    public void OnRaiseProgress(object sender, ProgressEventArgs e)
    {
        _status.Text = e.Text;
        // A negative MaxCount becomes 0.
        _progress.Maximum = Math.Max(e.MaxCount, 0);
        // Each call moves the bar one step and wraps: with MaxCount 3 the value goes 1, 2, 3, then
        // 0.
        _progress.Value = _progress.Value < _progress.Maximum ? _progress.Value + 1 : 0;
        // Lets the window repaint the status while the work runs on the UI thread.
        Application.DoEvents();
    }

    public LicenseMode GetLicense(LicenseFeature feature)
    {
        // Both overloads ignore the feature and answer with License.
        return License;
    }

    public LicenseMode GetLicense(string feature)
    {
        return License;
    }
}
