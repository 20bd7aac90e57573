using System;
using System.IO;
using System.Windows.Forms;
using Dorrinex.App.Controlling.SchemenStamm;
using Dorrinex.Framework.Base;

/// <summary>
/// The main window's entry for 002's scheme editors: what the native controlling menu did, it
/// calls ExternalCall.ShowDialog for the current client with a cost circle (position) and a scheme
/// number and shows the answer (1 saved, 2 cancelled or failed). The window sizes go to
/// Dorrinex/SchemenStamm.xml in the local application data.
/// </summary>
internal class ControllingSchemen : Form
{
    internal const string Root = "dorrinex-net://Dorrinex/App/Controlling/SchemenStamm";

    internal readonly ComboBox Art = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
    internal readonly NumericUpDown Kostkreis = new NumericUpDown { Width = 60 };
    internal readonly NumericUpDown Schema = new NumericUpDown { Width = 60, Maximum = 99999, Value = 1 };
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
        zeile.Controls.AddRange(new Control[] { Art, new Label { Text = "Kostkreis", AutoSize = true }, Kostkreis, new Label { Text = "Schema", AutoSize = true }, Schema, oeffnen, Antwort });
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
        int antwort = new ExternalCall().ShowDialog(_mandantNr.ToString(), Kostkreis.Value.ToString(), Art.SelectedIndex.ToString(), Schema.Value.ToString(), "-1", "0", string.Empty, Path.Combine(settings, "SchemenStamm.xml"));
        Antwort.Text = "Antwort: " + antwort;
    }
}
