/*
 * Runs the main window together with its native frame and checks what the native entry points do
 * to it: portal status lines, the saved window placement, status and client fields, docking panes,
 * layout locking, the keyboard hook, hosting a managed screen and the project-command whitelist.
 * Rahmen opens the form, starts the native frame through Program.StarteRahmen and records every
 * window message. Because native calls post messages, tests pump the message loop with Warte until
 * the expected effect shows and only then assert.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Dorrinex.Framework.Base;
using Microsoft.Win32;
using Xunit;

namespace Dorrinex.Tests
{
    /// <summary>Das Hauptfenster mit dem nativen Rahmen, wie das Programm es startet; merkt sich die Nachrichten.</summary>
    internal unsafe class Rahmen : MainFrame
    {
        public readonly List<int> Nachrichten = new List<int>();
        /// <summary>
        /// Pointer returned by Program.StarteRahmen; every Module1.TMainFrame_ call in these tests
        /// takes it.
        /// </summary>
        public readonly TMainFrame* Frame;

        public Rahmen()
        {
            // Show runs first so the form has its window handle before the native frame is started
            // with it.
            Show();
            Frame = Program.StarteRahmen(this);
        }

        protected override void WndProc(ref Message m)
        {
            // Every message id is kept, including posted ones that tests poll for.
            Nachrichten.Add(m.Msg);
            base.WndProc(ref m);
        }

        /// <summary>
        /// Finds a status strip item by its Name in the first StatusStrip; an item that doesn't
        /// exist yields null rather than throwing.
        /// </summary>
        public string Feld(string name) => Controls.OfType<StatusStrip>().First().Items[name]?.Text;

        public static void Warte(Func<bool> bis)
        {
            var uhr = Stopwatch.StartNew();
            // Pumps pending messages until the condition holds or ten seconds pass. It never fails
            // by itself, so callers assert afterwards.
            while (!bis() && uhr.ElapsedMilliseconds < 10000)
                Application.DoEvents();
        }
    }

    public unsafe class RahmenTests
    {
        /// <summary>
        /// Builds one portal state. The three counters are fixed at 3, 1 and 2, and only the
        /// healthy case shows them in its text.
        /// </summary>
        static XElement Portal(string erreichbar, string aktiviert, string dbAktiviert, string gesund) =>
            new XElement("Portal", new XAttribute("Erreichbar", erreichbar), new XAttribute("SDNErreichbar", "1"), new XAttribute("Aktiviert", aktiviert), new XAttribute("DatenbankAktiviert", dbAktiviert),
                new XAttribute("Gesund", gesund), new XAttribute("FehlerhafteVerarbeitungen", 3), new XAttribute("LohnRueckmeldungen", 1), new XAttribute("NichtGesendeteNachrichten", 2));

        [Fact]
        public void PortalStatusReachesTheMainWindow()
        {
            using (var frame = new Rahmen())
            {
                // Each case starts from the healthy state. The fourth clears both activation
                // flags; every other case clears exactly one flag.
                var faelle = new[]
                {
                    Tuple.Create(Portal("1", "1", "1", "1"), "Portal: 3 fehlerhafte Verarbeitungen, 1 Lohnrückmeldungen, 2 nicht gesendete Nachrichten"),
                    Tuple.Create(Portal("0", "1", "1", "1"), "Portal nicht erreichbar"),
                    Tuple.Create(Portal("1", "1", "0", "1"), "Portaldaten inkonsistent"),
                    Tuple.Create(Portal("1", "0", "0", "1"), "Portal beantragt"),
                    Tuple.Create(Portal("1", "1", "1", "0"), "Portal gestört"),
                };
                foreach (var fall in faelle)
                    using (new OffeneDaten(fall.Item1, new XElement("PortalNachricht", new XAttribute("Verarbeitet", 0))))
                    {
                        // The first pass starts the portal update against the frame's handle.
                        // Later passes find the running instance and only trigger a refresh.
                        if (PortalInfoUpdate.Instance() == null)
                            Program.StartePortalInfo((HWND__*)frame.Handle);
                        else
                            Module1.OnStartPortalInfo();
                        Rahmen.Warte(() => frame.Feld("Portal") == fall.Item2);
                        Assert.Equal(fall.Item2, frame.Feld("Portal"));
                    }
                // The single PortalNachricht with Verarbeitet 0 counts as one new message.
                Assert.Equal("1 neue Nachrichten", frame.Feld("Benachrichtigungen"));
            }
        }

        [Fact]
        public void ClosingSavesThePlacementAndTheNextStartRestoresIt()
        {
            const string schluessel = "Software\\DORRINEX\\MFCApp";
            // Passing false means no exception when the key is absent, so the test starts with no
            // stored placement.
            Registry.CurrentUser.DeleteSubKeyTree(schluessel, false);
            var frame = new Rahmen();
            frame.Bounds = new System.Drawing.Rectangle(120, 80, 700, 500);
            // Closing through the native frame stores the placement and removes the keyboard hook.
            Module1.TMainFrame_Close(frame.Frame);
            Assert.True(frame.IsDisposed || !frame.Visible);
            Assert.True(Module1.g_hKeyboardHook == null);
            // The stored value is the raw bytes of a tagWINDOWPLACEMENT, so its length must equal
            // the struct size.
            Assert.Equal(Marshal.SizeOf(typeof(tagWINDOWPLACEMENT)), ((byte[])Registry.CurrentUser.OpenSubKey(schluessel).GetValue("WindowPlacement")).Length);
            using (var naechster = new Rahmen())
                Assert.Equal(new System.Drawing.Rectangle(120, 80, 700, 500), naechster.Bounds);
            Registry.CurrentUser.DeleteSubKeyTree(schluessel, false);
        }

        [Fact]
        public void FrameHandlers()
        {
            // Two clients are loaded so that SetMandant can point at the second one, number 8.
            using (var daten = new OffeneDaten(new XElement("Mandant", new XAttribute("Nr", 7)), new XElement("Mandant", new XAttribute("Nr", 8))))
            using (var frame = new Rahmen())
            {
                Module1.TMainFrame_SetVorgangsStatus(frame.Frame, Native.Store.PtStr("Buchungen werden geprüft"));
                Assert.Equal("Buchungen werden geprüft", frame.Feld("1501"));

                var mandanten = new List<int>();
                frame.Mandant.Items.AddRange(new object[] { "7 Muster GmbH", "8 Beispiel KG" });
                frame.NumberChanged += (s, e) => mandanten.Add(e.Value);
                // OffeneDaten.Zeiger gives a native pointer to the Mandant element at index 1. The
                // frame selects the combo entry with that number and raises NumberChanged exactly
                // once.
                Module1.TMainFrame_SetMandant(frame.Frame, OffeneDaten.Zeiger<TMandant>("Mandant", 1));
                Assert.Equal("8 Beispiel KG", frame.Mandant.SelectedItem);
                Assert.Equal(new[] { 8 }, mandanten);

                // Set to Top beforehand so the assertion proves that GetPaneDirection writes
                // through the pointer.
                var richtung = TZMISApplication.DockingPaneDirection.Top;
                Assert.Equal(0, Module1.TMainFrame_DockPane(frame.Frame, TZMISApplication.DockingPane.Left, TZMISApplication.DockingPaneDirection.Right, (TZMISApplication.DockingPane)(-1)));
                Assert.Equal(0, Module1.TMainFrame_AttachPane(frame.Frame, TZMISApplication.DockingPane.Down, TZMISApplication.DockingPane.Left));
                // Down was attached to Left, and Left was docked Right, so Down reports Right.
                Assert.Equal(0, Module1.TMainFrame_GetPaneDirection(frame.Frame, TZMISApplication.DockingPane.Down, &richtung));
                Assert.Equal(TZMISApplication.DockingPaneDirection.Right, richtung);
                // An unknown pane returns -1.
                Assert.Equal(-1, Module1.TMainFrame_GetPaneDirection(frame.Frame, (TZMISApplication.DockingPane)9, &richtung));
                Assert.Equal(2, frame.Controls.OfType<Panel>().Count(p => p.Dock == DockStyle.Right && p.Visible));

                // Locking sets both the native flag m_bLayoutGesperrt and the state that
                // IsLayoutLocked reads by window handle.
                Module1.TMainFrame_LockLayout(frame.Frame);
                Assert.True(Module1.IsLayoutLocked((int)frame.Handle));
                Assert.Equal(1, frame.Frame->m_bLayoutGesperrt);
                Module1.TMainFrame_UnlockLayout(frame.Frame);
                Assert.False(Module1.IsLayoutLocked((int)frame.Handle));
            }
        }

        /// <summary>Eine Tastennachricht, wie die WinForms-Schleife sie dem Hook gibt; true: verschluckt.</summary>
        static bool Taste(int msg, int vk, int lParam = 0)
        {
            Message m = Message.Create(IntPtr.Zero, msg, (IntPtr)vk, (IntPtr)lParam);
            // g_hKeyboardHook holds a GCHandle to the managed filter. The message goes straight to
            // its PreFilterMessage, as the message loop would pass it.
            return ((IMessageFilter)GCHandle.FromIntPtr((IntPtr)Module1.g_hKeyboardHook).Target).PreFilterMessage(ref m);
        }

        [Fact]
        public void KeyboardHookSwallowsF4WithoutAltAndPostsAltGrRelease()
        {
            using (var frame = new Rahmen())
            {
                // 0x100 is WM_KEYDOWN and 115 is VK_F4, so a plain F4 is swallowed.
                Assert.True(Taste(0x100, 115));
                Taste(0x104, 18);
                // With Alt held (WM_SYSKEYDOWN 0x104, VK_MENU 18), F4 passes through.
                Assert.False(Taste(0x104, 115));
                Taste(0x105, 18);

                // The sequence is Ctrl down, then Alt down and up with lParam bit 24 set (the
                // extended-key flag that AltGr carries), then Ctrl up.
                Taste(0x100, 17);
                Taste(0x104, 18, 0x1000000);
                Taste(0x105, 18, 0x1000000);
                Taste(0x101, 17);
                // The hook posts message 1725 to the frame, and Warte pumps until WndProc has
                // logged it.
                Rahmen.Warte(() => frame.Nachrichten.Contains(1725));
                Assert.Contains(1725, frame.Nachrichten);
            }
        }

        [Fact]
        public void NetModuleTurnsALinkIntoTheHostedControl()
        {
            using (var frame = new Rahmen())
            {
                // NetModuleGetGuiObject resolves the link through the global application, so the
                // global must be this frame.
                ApplicationFactory.Application = frame;
                CObject* ansicht = Module1.NetModuleGetGuiObject(null, Native.Store.PtStr(TestAnsicht.Root), Native.Store.PtStr("Control"), null);
                Assert.IsType<TestAnsicht>(Module1.Objekt((long)ansicht));
                // The returned native object wraps the very control that sits in the selected tab.
                Assert.Same(Module1.Objekt((long)ansicht), frame.Tabs.SelectedTab.Controls[0]);
            }
        }

        [Fact]
        public void ProjectCommandWhitelist()
        {
            // Whitelist entries are pairs: command 2225 is accepted for 15 but refused for 16.
            Assert.True(Module1.IsProjectCommand(15, "2225"));
            Assert.True(Module1.IsProjectCommand(1, "56030"));
            Assert.True(Module1.IsProjectCommand(9, "15305"));
            Assert.True(Module1.IsProjectCommand(16, "1021"));
            Assert.False(Module1.IsProjectCommand(16, "2225"));
            Assert.False(Module1.IsProjectCommand(3, "1035"));
        }
    }
}
