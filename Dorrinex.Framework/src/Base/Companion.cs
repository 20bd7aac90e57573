using System;
using System.IO;
using System.Windows.Forms;
using Dorrinex.Framework.Base;

namespace Dorrinex.Framework.Base
{
    /// <summary>The companion side panel of the main window.</summary>
    public interface ICompanion
    {
        void StartCompanion();
        bool IsRunning { get; }
        void ShowDocument(string documentUrl, string fileName);
    }
}

namespace Common.Foundation.Global.Companion.Dorrinex
{
    /// <summary>
    /// The companion the main window registers under Id: a panel docked at the right of the host
    /// that shows a document (its text when the address is a readable file, else the address) and,
    /// unless hidden, a communication tab.
    /// </summary>
    public class DorrinexCompanion : ICompanion
    {
        public static readonly Guid Id = Guid.Parse("D23F0082-94BB-47B0-8CF4-C0318F1743C6");

        private readonly Control _host;
        private TabControl _panel;
        private readonly Label _titel = new Label { Dock = DockStyle.Top };
        private readonly TextBox _dokument = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

        public DorrinexCompanion(Control host)
        {
            _host = host;
        }

        /// <summary>Width in percent of the host; 0 takes 25.</summary>
        public int CustomInitialCompanionWidth { get; set; }

        public bool HideCommunicationTab { get; set; }

        public bool IsRunning
        {
            get { return _panel != null; }
        }

        public void StartCompanion()
        {
            if (_panel != null)
                return;
            _panel = new TabControl { Dock = DockStyle.Right, Width = _host.ClientSize.Width * (CustomInitialCompanionWidth > 0 ? CustomInitialCompanionWidth : 25) / 100 };
            var dokument = new TabPage("Dokument");
            dokument.Controls.Add(_dokument);
            dokument.Controls.Add(_titel);
            _panel.TabPages.Add(dokument);
            if (!HideCommunicationTab)
                _panel.TabPages.Add(new TabPage("Kommunikation"));
            _host.Controls.Add(_panel);
            // Docked before the host's fill control, after its bars.
            _host.Controls.SetChildIndex(_panel, Math.Min(1, _host.Controls.Count - 1));
        }

        public void CloseCompanion()
        {
            if (_panel == null)
                return;
            _host.Controls.Remove(_panel);
            foreach (TabPage page in _panel.TabPages)
                page.Controls.Clear();
            _panel.Dispose();
            _panel = null;
        }

        public void ShowDocument(string documentUrl, string fileName)
        {
            _titel.Text = fileName;
            Uri uri;
            string path = Uri.TryCreate(documentUrl, UriKind.Absolute, out uri) && uri.IsFile ? uri.LocalPath : documentUrl;
            _dokument.Text = File.Exists(path) ? File.ReadAllText(path) : documentUrl;
        }
    }
}
