using System;
using System.Windows.Forms;
using Dorrinex.App.ReWe.Buchen;

/// <summary>
/// 004: what the posting screen does with BuNetBaseDialog: a modeless dialog around a small
/// control; the owner window learns of the close through message 0x068C.
/// </summary>
internal static class Buchen
{
    public static void Run()
    {
        var besitzer = new Besitzer { Text = "Buchen" };
        besitzer.Show();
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
        Application.Run(besitzer);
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
