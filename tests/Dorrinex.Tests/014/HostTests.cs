/*
 * Drives MainFrame's link handling with a test screen that logs its lifecycle calls into a shared
 * static list. A link with a fragment and query opens or reuses the screen's tab and calls the
 * matching method with the query values. The HandleLinkCalled event can veto a link, CanClose
 * decides whether CloseLink removes the tab, and a current-client link raises NumberChanged. Each
 * test gets a fresh frame installed as ApplicationFactory.Application, and the screen's
 * constructor uses it to set its tab title.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrinex.Framework.Base;
using Xunit;

namespace Dorrinex.Tests
{
    public class TestAnsicht : UserControl, ISupportControlNotification
    {
        public const string Root = "dorrinex-net://Dorrinex/Test/TestAnsicht";
        /// <summary>
        /// Static, so it outlives each test instance; the HostTests constructor clears it and
        /// resets Schliessbar along with it.
        /// </summary>
        public static readonly List<string> Protokoll = new List<string>();
        public static bool Schliessbar = true;

        [Navigation(Uri = Root, PreferredView = ViewNames.View)]
        public TestAnsicht()
        {
            // Raising the title text through the global application makes the tab caption read
            // Testansicht, so ApplicationFactory.Application must already point at the frame when
            // the screen is built.
            ApplicationFactory.Application.OnRaiseTextChanged(this, new ChangeEventArgs<string>(Root, "name://Dorrinex.Framework.Base/controltitle", "Testansicht"));
        }

        /// <summary>
        /// Reached through the #Start fragment. Query values bind by name, so
        /// mandant=12&amp;jahr=2025 logs Start 12 2025, or by position, so 1&amp;2 logs Start 1 2.
        /// </summary>
        [Navigation(Uri = Root + "#Start")]
        private void Start(string mandant, int jahr)
        {
            Protokoll.Add("Start " + mandant + " " + jahr);
        }

        public void BuildUp() { Protokoll.Add("BuildUp"); }
        public bool CanClose(SaveMode saveMode) { return Schliessbar; }
        public void TearDown() { Protokoll.Add("TearDown"); }
    }

    public class HostTests
    {
        private readonly MainFrame _frame = new MainFrame();

        public HostTests()
        {
            // Must be set before any link opens the screen, because the screen's constructor
            // reports to this global.
            ApplicationFactory.Application = _frame;
            TestAnsicht.Protokoll.Clear();
            TestAnsicht.Schliessbar = true;
        }

        [Fact]
        public void LinkOpensScreenAndCallsMethodWithArguments()
        {
            _frame.HandleLink(TestAnsicht.Root + "#Start?mandant=12&jahr=2025");
            // Opening logs BuildUp before the fragment method runs.
            Assert.Equal(new[] { "BuildUp", "Start 12 2025" }, TestAnsicht.Protokoll);
            Assert.Equal("Testansicht", _frame.Tabs.SelectedTab.Text);
            _frame.HandleLink(TestAnsicht.Root + "#Start?1&2");
            // A second link to a screen that is already open reuses its tab.
            Assert.Single(_frame.Tabs.TabPages);
            Assert.Equal("Start 1 2", TestAnsicht.Protokoll[2]);
        }

        [Fact]
        public void HandleLinkCalledMayCancel()
        {
            _frame.HandleLinkCalled += (s, e) => e.Cancel = e.Uri == TestAnsicht.Root;
            _frame.HandleLink(TestAnsicht.Root);
            Assert.Empty(_frame.Tabs.TabPages);
        }

        [Fact]
        public void ScreenThatRefusesStaysOpen()
        {
            _frame.HandleLink(TestAnsicht.Root);
            TestAnsicht.Schliessbar = false;
            _frame.CloseLink(TestAnsicht.Root);
            Assert.Single(_frame.Tabs.TabPages);
            TestAnsicht.Schliessbar = true;
            _frame.CloseLink(TestAnsicht.Root);
            Assert.Empty(_frame.Tabs.TabPages);
            // This is index 1 because opening without a fragment logs only BuildUp, and the
            // refused close logged no TearDown.
            Assert.Equal("TearDown", TestAnsicht.Protokoll[1]);
        }

        [Fact]
        public void ClientChangeRaisesNumberChanged()
        {
            var topics = new List<string>();
            _frame.NumberChanged += (s, e) => topics.Add(e.Topic + " " + e.Value);
            _frame.Mandant.Items.Add("7 Muster GmbH");
            _frame.Mandant.SelectedIndex = 0;
            _frame.HandleLink("dorrinex://current?mandant=9");
            // Repeating the same client number raises no second event, so only 7 and 9 are
            // recorded.
            _frame.HandleLink("dorrinex://current?mandant=9");
            Assert.Equal(new[] { "name://Dorrinex.Framework.Base/client 7", "name://Dorrinex.Framework.Base/client 9" }, topics);
        }

        [Fact]
        public void LicenceIsRefused()
        {
            Assert.Equal(LicenseMode.false0, _frame.GetLicense("KOST"));
            Assert.Equal(LicenseMode.false0, _frame.GetLicense(LicenseFeature.TimeAccounting));
        }
    }
}
