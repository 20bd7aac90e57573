using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Dorrinex.Windows.DX
{
    /// <summary>
    /// A tile of the Fibu dashboard: the check's name (SetTitle), its text (SetTitle3) and its
    /// status (SetStatus: 0 not checked, 1 open work, 3 done) as the colour of its bar and a status
    /// line, for the client SetParams names and the check SetPrueffallId names.
    /// </summary>
    public class ReWeDashBoardControl : XtraUserControl
    {
        private readonly Panel _statusBalken = new Panel { Dock = DockStyle.Left, Width = 8, BackColor = Color.Silver };
        private readonly Label _titel = new Label { Name = "titel", Dock = DockStyle.Top, Height = 44, AutoEllipsis = true, Font = new Font(FontFamily.GenericSansSerif, 9.75f, FontStyle.Bold), Padding = new Padding(6, 6, 6, 0) };
        private readonly Label _titel3 = new Label { Name = "titel3", Dock = DockStyle.Fill, ForeColor = Color.Firebrick, Padding = new Padding(6, 2, 6, 0) };
        private readonly Label _status = new Label { Name = "status", Dock = DockStyle.Bottom, Height = 22, Padding = new Padding(6, 0, 6, 4) };

        public ReWeDashBoardControl()
        {
            Size = new Size(280, 130);
            Margin = new Padding(8);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
            Controls.AddRange(new Control[] { _titel3, _status, _titel, _statusBalken });
            SetStatus(0);
        }

        public int MandantNr { get; private set; }
        public Enum PrueffallId { get; private set; }
        public short Status { get; private set; }

        public void SetTitle(string title)
        {
            _titel.Text = title;
        }

        public void SetTitle3(string title3)
        {
            _titel3.Text = title3;
        }

        public void SetParams(int mandantNr)
        {
            MandantNr = mandantNr;
        }

        public void SetPrueffallId(Enum prueffallId)
        {
            PrueffallId = prueffallId;
        }

        public void SetStatus(short status)
        {
            Status = status;
            _statusBalken.BackColor = status == 1 ? Color.OrangeRed : status == 3 ? Color.ForestGreen : Color.Silver;
            _status.Text = status == 1 ? "Offen" : status == 3 ? "Erledigt" : "Nicht geprüft";
        }
    }
}
