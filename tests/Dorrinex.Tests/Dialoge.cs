using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Dorrinex.Tests
{
    /// <summary>Answers the next modal dialog (a message box or a form shown with ShowDialog).</summary>
    internal static class Dialoge
    {
        /// <summary>Once a modal form opens, calls antwort with it (which must close it).</summary>
        public static void Beantworte(Action<Form> antwort)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Dispose();
                antwort(dialog);
            };
            timer.Start();
        }

        /// <summary>Closes the next message box with the given answer; returns its text once closed.</summary>
        public static Func<string> Meldung(DialogResult antwort = DialogResult.OK)
        {
            string text = null;
            Beantworte(f =>
            {
                text = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                f.DialogResult = antwort;
            });
            return () => text;
        }
    }
}
