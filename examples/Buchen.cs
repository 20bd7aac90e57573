using System;
using System.IO;
using System.Windows.Forms;
using Dorrinex.App.ReWe.Buchen;
using Dorrinex.App.ReWe.Buchen.Companion;
using Dorrinex.Framework.Base;

/// <summary>
/// 004: what the posting screen does with BuNetBaseDialog: a modeless dialog around a small
/// control; the owner window learns of the close through message 0x068C. And what it does with
/// BuchenCompanion: over the program's main window (Dorrinex.exe's MainFrame, which registers
/// DorrinexCompanion) it starts the companion, shows the document named on the command line and
/// closes the companion when the dialog has closed. Usage: Buchen [&lt;Dokument&gt;]
/// </summary>
internal static class Buchen
{
    public static void Run(string[] args)
    {
        // MainFrame is internal to Dorrinex.exe: created by its name, as the program creates it.
        var hauptfenster = (Form)Activator.CreateInstance(Type.GetType("MainFrame, Dorrinex", true), true);
        ApplicationFactory.Application = (IApplication)hauptfenster;
        hauptfenster.Show();
        var companion = new BuchenCompanion();
        companion.StartCompanion();
        Console.WriteLine("Companion gestartet: " + companion.IsRunning());
        if (args.Length > 0)
            companion.ShowDocument(new Uri(Path.GetFullPath(args[0])).AbsoluteUri, Path.GetFileName(args[0]));
        var besitzer = new Besitzer { Text = "Buchen" };
        besitzer.FormClosed += (s, e) =>
        {
            companion.CloseCompanion();
            Console.WriteLine("Companion geschlossen: " + !companion.IsInitializedCompanionRunning());
            hauptfenster.Close();
        };
        besitzer.Show(hauptfenster);
        var eingabe = new UserControl();
        var buchungstext = new TextBox { Dock = DockStyle.Top };
        eingabe.Controls.Add(buchungstext);
        BuNetBaseDialog dialog = BuNetBaseDialog.CreateBuilder().WithUserControl(eingabe).WithTitle("Buchungstext")
            .WithControlToFocus(buchungstext).StoreWindowPos(true).Build();
        dialog.CanClose += (s, e) =>
        {
            if (e.DialogResult == DialogResult.OK && buchungstext.Text.Length == 0)
            {
                e.CanClose = false;
                e.Message = "Bitte einen Buchungstext eingeben.";
            }
        };
        dialog.OkClicked += (s, e) => Console.WriteLine("OK: " + buchungstext.Text);
        dialog.CancelClicked += (s, e) => Console.WriteLine("Abgebrochen");
        dialog.ShowModeless(besitzer.Handle.ToString(), "1", true);
        Application.Run(hauptfenster);
    }

    private class Besitzer : Form
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x068C)
            {
                Console.WriteLine("Dialog " + m.WParam + " geschlossen");
                Close();
            }
            base.WndProc(ref m);
        }
    }
}
