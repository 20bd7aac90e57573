using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;

namespace Dorrinex.Windows.DX
{
    /// <summary>
    /// Named grid layouts ("Ansichten") per user: the context menu of a grid with profiles lists the
    /// saved views, "Standard" and "Ansicht speichern..."; each view is &lt;name&gt;.grid.xml in the
    /// folder &lt;grid&gt;_&lt;view&gt; of the user profile of the control that holds the grid.
    /// </summary>
    public class GridProfileController : Component
    {
        public const string Standard = "Standard";

        public class GridProfileViewSelectedEventArgs : EventArgs
        {
        }

        private readonly Dictionary<GridView, string> _aktuell = new Dictionary<GridView, string>();

        public GridProfileController(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>The folder for exports of the grids.</summary>
        public string CustomExportDataLocation { get; set; }

        public event EventHandler<GridProfileViewSelectedEventArgs> GridProfileViewSelected;

        public void SetEnableProfiles(GridControl grid, bool enable)
        {
            grid.ContextMenuStrip = enable ? new ContextMenuStrip() : null;
            if (enable)
                grid.ContextMenuStrip.Opening += (s, e) => FillMenu(grid);
        }

        /// <summary>The filter editor of the grids; the stand-in grid filters through its auto filter row only.</summary>
        public void SetShowExtendedFiltering(GridControl grid, bool show)
        {
        }

        /// <summary>The right that global views need; without one (empty) there are only the user's views.</summary>
        public void SetGlobaleAnsichten_Recht_Projekt(GridControl grid, string projekt)
        {
        }

        public void SetGlobaleAnsichten_Recht_Rechtname(GridControl grid, string rechtname)
        {
        }

        /// <summary>The name of the view last chosen or saved for the grid view; null before.</summary>
        public string GetCurrentView(GridView view)
        {
            string name;
            return _aktuell.TryGetValue(view, out name) ? name : null;
        }

        /// <summary>The standard view of a grid view: every column shown, in the order of the view's columns.</summary>
        public void SetzeStandardAnsicht(GridView view)
        {
            view.BeginUpdate();
            for (int i = 0; i < view.Columns.Count; i++)
                view.Columns[i].VisibleIndex = i;
            view.EndUpdate();
            _aktuell[view] = Standard;
        }

        private static string Ordner(GridControl grid, GridView view)
        {
            Control owner = grid.Parent;
            while (owner != null && !(owner is UserControl) && !(owner is Form))
                owner = owner.Parent;
            string dir = ProfileHelper.GetProfileLocation(new ProfileContext(ProfileType.User, ModuleNumber.None, 0, (owner ?? grid).GetType()));
            dir = Path.Combine(dir, grid.Name + "_" + view.Name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        private void FillMenu(GridControl grid)
        {
            var view = (GridView)grid.MainView;
            string dir = Ordner(grid, view);
            ContextMenuStrip menu = grid.ContextMenuStrip;
            menu.Items.Clear();
            var namen = new List<string> { Standard };
            namen.AddRange(Directory.GetFiles(dir, "*.grid.xml").Select(f => Path.GetFileName(f)).Select(f => f.Substring(0, f.Length - ".grid.xml".Length)).OrderBy(n => n));
            foreach (string name in namen)
            {
                var item = (ToolStripMenuItem)menu.Items.Add(name);
                item.Checked = name == GetCurrentView(view);
                item.Click += (s, e) =>
                {
                    if (name != Standard)
                        view.RestoreLayoutFromXml(Path.Combine(dir, name + ".grid.xml"));
                    _aktuell[view] = name;
                    GridProfileViewSelected?.Invoke(this, new GridProfileViewSelectedEventArgs());
                };
            }
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Ansicht speichern...", null, (s, e) =>
            {
                string name = Eingabe(grid, GetCurrentView(view) == Standard ? "" : GetCurrentView(view));
                if (string.IsNullOrWhiteSpace(name) || name.Trim() == Standard || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    return;
                view.SaveLayoutToXml(Path.Combine(dir, name.Trim() + ".grid.xml"));
                _aktuell[view] = name.Trim();
            });
        }

        private static string Eingabe(Control owner, string vorgabe)
        {
            using (var form = new Form { Text = "Ansicht speichern", Width = 320, Height = 110, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent })
            {
                var name = new TextBox { Text = vorgabe, Dock = DockStyle.Top };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                var abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                var unten = new Panel { Dock = DockStyle.Bottom, Height = 28 };
                unten.Controls.AddRange(new Control[] { ok, abbrechen });
                form.Controls.AddRange(new Control[] { name, new Label { Text = "Name der Ansicht:", Dock = DockStyle.Top }, unten });
                form.AcceptButton = ok;
                form.CancelButton = abbrechen;
                return form.ShowDialog(owner) == DialogResult.OK ? name.Text : null;
            }
        }
    }

    public static class BarHelper
    {
        /// <summary>
        /// Gives the super tips of the bar's items their item's image. The stand-in bars show super
        /// tips as plain tool tips, which carry no image, so there is nothing to set.
        /// </summary>
        public static void SetSuperTipImages(Bar bar, ImageCollection images)
        {
        }
    }
}
