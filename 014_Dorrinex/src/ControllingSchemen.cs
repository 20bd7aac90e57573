using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.App.Controlling.SchemenStamm;
using Dorrinex.Framework.Base;

/// <summary>
/// The main window's entry for 002's scheme editors: what the native controlling menu did, it
/// calls ExternalCall.ShowDialog for the current client with a cost circle (position) and a scheme
/// number and shows the answer (1 saved, 2 cancelled or failed). With "Neu" it first makes a new
/// scheme with the first free number of the cost circle, which the editor opens in its new mode (the
/// number can be changed there) and which goes again unless the editor saves it. The window sizes go
/// to Dorrinex/SchemenStamm.xml in the local application data.
/// </summary>
internal class ControllingSchemen : Form
{
    internal const string Root = "dorrinex-net://Dorrinex/App/Controlling/SchemenStamm";

    internal readonly ComboBox Art = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
    internal readonly NumericUpDown Kostkreis = new NumericUpDown { Width = 60 };
    internal readonly NumericUpDown Schema = new NumericUpDown { Width = 60, Maximum = 99999, Value = 1 };
    internal readonly CheckBox Neu = new CheckBox { Text = "Neu", AutoSize = true };
    internal readonly Label Antwort = new Label { AutoSize = true };
    private int _mandantNr;

    [Navigation(Uri = Root, PreferredView = ViewNames.ApplicationView)]
    public ControllingSchemen()
    {
        Text = "Controlling Schemen";
        Width = 640;
        Height = 90;
        StartPosition = FormStartPosition.Manual;
        Location = new System.Drawing.Point(260, 120);
        Art.Items.AddRange(new object[] { "Zeilenschema", "Kostenstellenschema" });
        Art.SelectedIndex = 0;
        var oeffnen = new Button { Text = "Öffnen" };
        oeffnen.Click += (s, e) => Oeffne();
        var zeile = new FlowLayoutPanel { Dock = DockStyle.Fill };
        zeile.Controls.AddRange(new Control[] { Art, new Label { Text = "Kostkreis", AutoSize = true }, Kostkreis, new Label { Text = "Schema", AutoSize = true }, Schema, Neu, oeffnen, Antwort });
        Controls.Add(zeile);
    }

    /// <summary>The entry: the client and the kind of scheme (0 rows, 1 cost centres), then the editor.</summary>
    [Navigation(Uri = Root + "#Oeffne")]
    public void Oeffne(int mandantNr, int typ)
    {
        _mandantNr = mandantNr;
        Art.SelectedIndex = typ;
        Oeffne();
    }

    private void Oeffne()
    {
        string settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Dorrinex");
        Directory.CreateDirectory(settings);
        XElement neu = Neu.Checked ? NeuesSchema() : null;
        int antwort = new ExternalCall().ShowDialog(_mandantNr.ToString(), Kostkreis.Value.ToString(), Art.SelectedIndex.ToString(), neu != null ? (string)neu.Attribute("Nr") : Schema.Value.ToString(), "-1", Neu.Checked ? "1" : "0", string.Empty, Path.Combine(settings, "SchemenStamm.xml"));
        if (neu != null && antwort != 1)
            neu.Remove();
        Antwort.Text = "Antwort: " + antwort;
    }

    /// <summary>
    /// What the native menu made for a new scheme: an empty one with the first free number in the
    /// cost circle of the data; a row scheme lists all rows of the circle as not assigned.
    /// </summary>
    private unsafe XElement NeuesSchema()
    {
        string name = Art.SelectedIndex == 0 ? "ZeilenSchema" : "KostenstellenSchema";
        XElement kreis = Native.Store.Find(null, "Mandant", "Nr", _mandantNr)?.Element("Controlling")?.Elements("Kostkreis").ElementAtOrDefault((int)Kostkreis.Value);
        if (kreis == null)
            return null;
        var schema = new XElement(name, new XAttribute("Nr", Enumerable.Range(1, int.MaxValue).First(nr => kreis.Elements(name).All(e => (int)e.Attribute("Nr") != nr))), new XAttribute("Name", ""),
            Art.SelectedIndex == 0 ? new XElement("Ausgeschlossen", kreis.Elements("Zeile").Select(z => new XElement("Eintrag", z.Attribute("Nr")))) : null);
        kreis.Add(schema);
        return schema;
    }
}
