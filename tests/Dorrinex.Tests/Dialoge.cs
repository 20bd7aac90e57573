using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Dorrinex.Tests
{
    /// <summary>Answers the next modal dialog (a message box or a form shown with ShowDialog).</summary>
    internal static class Dialoge
    {
        /// <summary>Once a modal T is shown, calls antwort with the newest (which must close it); a closed one that was not disposed does not count.</summary>
        public static void Beantworte<T>(Action<T> antwort) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            bool beantwortet = false;
            timer.Tick += (s, e) =>
            {
                // a tick already queued may still come after Dispose: answer once only
                T dialog = beantwortet ? null : Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                beantwortet = true;
                timer.Dispose();
                antwort(dialog);
            };
            timer.Start();
        }

        /// <summary>Closes the next message box with the given answer; returns its text once closed.</summary>
        public static Func<string> Meldung(DialogResult antwort = DialogResult.OK)
        {
            string text = null;
            Beantworte<Form>(f =>
            {
                text = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                f.DialogResult = antwort;
            });
            return () => text;
        }

        /// <summary>Clicks the button of that name on the form and lets the form react.</summary>
        public static void Klick(Form form, string knopf)
        {
            ((Button)form.Controls.Find(knopf, true)[0]).PerformClick();
            Application.DoEvents();
        }

        public static void Eingabe(Form form, string feld, string text)
        {
            form.Controls.Find(feld, true)[0].Text = text;
        }
    }
}
