/*
 * Exercises the posting dialog and the document companion panel through their public calls, using
 * real Windows Forms windows and the message pump. The dialog tests delete the per-id settings
 * file first, so the default bounds can be asserted. They then rely on the position written on
 * close to check that a second dialog reopens there. Besitzer receives the message the dialog
 * posts to the window whose handle it was given. The companion tests share state through the
 * MainFrame set as ApplicationFactory.Application, so a second companion instance sees, and can
 * close, the panel the first one opened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Foundation.Global.Companion.Dorrinex;
using Dorrinex.App.ReWe.Buchen;
using Dorrinex.App.ReWe.Buchen.Companion;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using Xunit;

namespace Dorrinex.Tests
{
    public class BuchenTests
    {
        /// <summary>The native posting view: records the messages posted to it.</summary>
        private class Besitzer : Form
        {
            /// <summary>
            /// WParam of each 0x068C message received, in arrival order; the first test expects
            /// exactly the dialog id 4711 after one closing OK.
            /// </summary>
            public readonly List<int> Geschlossen = new List<int>();

            /// <summary>
            /// Records before calling base so the form's normal handling still runs for every
            /// message, this one included.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 0x068C)
                    Geschlossen.Add(m.WParam.ToInt32());
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Settings file the dialog uses when StoreWindowPos is on, under the domain profile for
        /// the ReWe module keyed by the dialog type; the second test shows a non-numeric id ends up
        /// as Settings_0.xml.
        /// </summary>
        private static string Einstellungen(int dialogId) =>
            Path.Combine(ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.Domain, ModuleNumber.ReWe, typeof(BuNetBaseDialog))), "Settings_" + dialogId + ".xml");

        /// <summary>
        /// Wraps the text box in a UserControl so the focus assertion can check it became that
        /// control's ActiveControl.
        /// </summary>
        private static BuNetBaseDialog Dialog(TextBox eingabe, bool abbrechenVerbergen)
        {
            var control = new UserControl();
            control.Controls.Add(eingabe);
            return BuNetBaseDialog.CreateBuilder().WithUserControl(control).WithTitle("Buchungstext").WithControlToFocus(eingabe)
                .HideCancelButton(abbrechenVerbergen).StoreWindowPos(true).Build();
        }

        [Fact]
        public void ModelessDialogVetoEventsMessageAndStoredPosition()
        {
            // Removes a position saved by an earlier run, otherwise the dialog would open at those
            // bounds instead of the asserted 50,50,800,400.
            File.Delete(Einstellungen(4711));
            using (var besitzer = new Besitzer())
            {
                // Showing creates the owner's handle, whose decimal string is passed to
                // ShowModeless as the target of the closing message.
                besitzer.Show();
                var eingabe = new TextBox();
                BuNetBaseDialog dialog = Dialog(eingabe, true);
                var ereignisse = new List<string>();
                string veto = "Bitte erst buchen.";
                // While veto is non-null, closing is refused and its text becomes the message
                // shown; clearing it later lets OK close.
                dialog.CanClose += (s, e) => { e.CanClose = veto == null; e.Message = veto; };
                dialog.OkClicked += (s, e) => ereignisse.Add("OK " + e.DialogResult);
                dialog.ShowModeless(besitzer.Handle.ToString(), "4711", false);
                // Lets the dialog finish showing, applying focus and bounds, before they are
                // asserted.
                Application.DoEvents();

                Assert.Equal("Buchungstext", dialog.Text);
                Assert.Same(eingabe, ((UserControl)eingabe.Parent).ActiveControl);
                Assert.False(dialog.Controls.Find("btnCancel", true)[0].Visible);
                Assert.Equal(FormBorderStyle.SizableToolWindow, dialog.FormBorderStyle);
                Assert.Equal(new Rectangle(50, 50, 800, 400), dialog.Bounds);

                // Meldung captures the text of the next message box, read after the click because
                // the veto produces it.
                Func<string> meldung = Dialoge.Meldung();
                Dialoge.Klick(dialog, "btnOk");
                Assert.Equal("Bitte erst buchen.", meldung());
                // A refused close keeps the dialog open and raises no OkClicked.
                Assert.True(dialog.Visible);
                Assert.Empty(ereignisse);

                dialog.Bounds = new Rectangle(120, 80, 700, 350);
                veto = null;
                Dialoge.Klick(dialog, "btnOk");
                // Pumps the posted message so Besitzer records it before Geschlossen is checked.
                Application.DoEvents();
                Assert.Equal(new[] { "OK OK" }, ereignisse);
                Assert.False(dialog.Visible);
                Assert.Equal(new[] { 4711 }, besitzer.Geschlossen);
            }

            // A new dialog with the same id 4711 must read the bounds saved when the first one
            // closed, even though its handle string is not a window of this test.
            BuNetBaseDialog wieder = Dialog(new TextBox(), false);
            bool abgebrochen = false;
            wieder.CancelClicked += (s, e) => abgebrochen = e.DialogResult == DialogResult.Cancel;
            wieder.ShowModeless("1", "4711", true);
            Application.DoEvents();
            Assert.Equal(new Rectangle(120, 80, 700, 350), wieder.Bounds);
            Dialoge.Klick(wieder, "btnCancel");
            Assert.True(abgebrochen);
            File.Delete(Einstellungen(4711));
        }

        [Fact]
        public void EmptyOrNonNumericViewHandlePostsNothingAndStoresUnderIdZero()
        {
            // Both an empty and a non-numeric handle string, with a non-numeric id, must not fail;
            // the id falls back to 0 for the settings file name.
            foreach (string handle in new[] { "", "abc" })
            {
                // Deleted on each pass so File.Exists proves this pass wrote it on OK.
                File.Delete(Einstellungen(0));
                BuNetBaseDialog dialog = Dialog(new TextBox(), false);
                dialog.ShowModeless(handle, "keine Zahl", false);
                Application.DoEvents();
                Dialoge.Klick(dialog, "btnOk");
                Assert.True(File.Exists(Einstellungen(0)));
            }
            File.Delete(Einstellungen(0));
        }

        [Fact]
        public void CompanionStartsShowsADocumentAndCloses()
        {
            using (var frame = new MainFrame())
            {
                // The companion finds its host through ApplicationFactory.Application, so it must
                // be set before StartCompanion.
                ApplicationFactory.Application = frame;
                frame.Show();
                var companion = new BuchenCompanion();
                Assert.False(companion.IsInitializedCompanionRunning());
                companion.StartCompanion();
                Assert.True(companion.IsRunning());
                TabControl panel = frame.Controls.OfType<TabControl>().Single(c => c.Dock == DockStyle.Right);
                // Panel width is 30 percent of the client width with integer division, e.g. a
                // client width of 1013 pixels gives 303.
                Assert.Equal(frame.ClientSize.Width * 30 / 100, panel.Width);
                Assert.Equal(new[] { "Dokument" }, panel.TabPages.Cast<TabPage>().Select(p => p.Text));

                string beleg = Path.GetTempFileName();
                File.WriteAllText(beleg, "Rechnung 4711");
                // The document is passed as a file URI; the tab then shows the file's text and the
                // given name as its two controls.
                companion.ShowDocument(new Uri(beleg).AbsoluteUri, "Rechnung.txt");
                Assert.Equal(new[] { "Rechnung 4711", "Rechnung.txt" }, panel.TabPages[0].Controls.Cast<Control>().Select(c => c.Text));
                File.Delete(beleg);

                // A second instance is not running itself but sees the companion started by the
                // first; closing through it stops both and removes the panel from the frame.
                var andere = new BuchenCompanion();
                Assert.False(andere.IsRunning());
                Assert.True(andere.IsInitializedCompanionRunning());
                andere.CloseCompanion();
                Assert.False(andere.IsRunning());
                Assert.False(companion.IsRunning());
                Assert.DoesNotContain(panel, frame.Controls.Cast<Control>());
            }
        }

        [Fact]
        public void NoCompanionRegisteredStartsNothing()
        {
            using (var frame = new MainFrame())
            {
                ApplicationFactory.Application = frame;
                // Registering null under the companion id leaves no companion to drive, so every
                // call below does nothing instead of failing.
                frame.RegisterNamedObject(DorrinexCompanion.Id, null);
                var companion = new BuchenCompanion();
                companion.StartCompanion();
                companion.ShowDocument("file:///tmp/x.txt", "x.txt");
                Assert.False(companion.IsRunning());
                Assert.False(companion.IsInitializedCompanionRunning());
                companion.CloseCompanion();
                Assert.DoesNotContain(frame.Controls.OfType<TabControl>(), c => c.Dock == DockStyle.Right);
            }
        }
    }
}
