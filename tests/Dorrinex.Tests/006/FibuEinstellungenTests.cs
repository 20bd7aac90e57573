/*
 * Checks the Fibu settings inside the main window's settings dialog. The tree provider numbers its
 * category and child nodes from a running absolute id. The dialog shows a node's section as rows
 * that set the local INI value next to the global one, and it writes edits only to the local file.
 * The second test points UserControlFibu at two temporary INI files before it builds the frame.
 * The helper Zeilen then runs one open, select, read, change and OK cycle per call.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.App.Global.IniSettings;
using Dorrinex.App.ReWe.IniSettings;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using Xunit;

namespace Dorrinex.Tests
{
    public class FibuEinstellungenTests
    {
        [Fact]
        public void TreeNumbersChildrenLocallyAndLeavesTheLastId()
        {
            // The counter is passed by ref and starts at 10. The category takes 10 and its three
            // children take 11 to 13, so the counter ends on the last id handed out, not on the
            // next free one.
            int absoluteId = 10;
            TreeNodeCategory fibu = new FibuSettingsTabControlProvider().GetTreeNodes(3, ref absoluteId);
            Assert.Equal(new[] { "DORRINEX Finanzbuchhaltung 3 10", "Allgemein 0 11", "SBA 1 12", "SBA/Jobserver 2 13" },
                new[] { fibu }.Concat(fibu.Children).Select(k => k.Text + " " + k.Id + " " + k.AbsoluteId));
            Assert.Equal(13, absoluteId);
            Assert.All(fibu.Children, k => Assert.Same(fibu, k.Parent));
        }

        [Fact]
        public void SettingsEntryShowsTheSectionOfANodeAndSavesAChange()
        {
            // Both paths are static and are set before the frame and dialog are created. The files
            // are deleted once the frame is disposed.
            UserControlFibu.LokaleDatei = Path.GetTempFileName();
            UserControlFibu.GlobaleDatei = Path.GetTempFileName();
            File.WriteAllLines(UserControlFibu.GlobaleDatei, new[] { "[Allgemein]", "Tracing=false", "[SBA]", "Exportpfad=Export", "Intervall=5" });
            File.WriteAllLines(UserControlFibu.LokaleDatei, new[] { "[SBA]", "Intervall=10" });
            using (var frame = new MainFrame())
            {
                ApplicationFactory.Application = frame;
                Assert.Equal(new[] { "DORRINEX Finanzbuchhaltung", "Allgemein", "SBA", "SBA/Jobserver" }, Zeilen(frame, null));

                // Each row reads name, local value and global value. Intervall has 10 in the local
                // file and 5 in the global one, and Exportpfad exists only globally. Cell [1, 1]
                // is the local cell of Exportpfad, and Zeilen saves the edit with OK.
                Assert.Equal(new[] { "Intervall|10|5", "Exportpfad||Export" }, Zeilen(frame, "SBA", g => g[1, 1].Value = "Export2"));
                Assert.Equal("Export2", IniAccess.GetIniEinstellung("SBA", "Exportpfad", "", UserControlFibu.LokaleDatei));
                Assert.Equal("Export", IniAccess.GetIniEinstellung("SBA", "Exportpfad", "", UserControlFibu.GlobaleDatei));
                // Opening the dialog again shows the saved edit in the local column, while the
                // global column keeps Export.
                Assert.Equal(new[] { "Intervall|10|5", "Exportpfad|Export2|Export" }, Zeilen(frame, "SBA"));
            }
            File.Delete(UserControlFibu.LokaleDatei);
            File.Delete(UserControlFibu.GlobaleDatei);
        }

        /// <summary>
        /// Opens the settings entry of the main window, selects the node (none: lists the tree),
        /// gives the rows of its page, then changes them and closes with OK.
        /// </summary>
        private static string[] Zeilen(MainFrame frame, string knoten, System.Action<DataGridView> aendern = null)
        {
            frame.HandleLink(Einstellungen.Root);
            Einstellungen dialog = Application.OpenForms.OfType<Einstellungen>().Single();
            TreeNode[] knotenListe = dialog.Baum.Nodes.Cast<TreeNode>().SelectMany(k => new[] { k }.Concat(k.Nodes.Cast<TreeNode>())).ToArray();
            if (knoten == null)
            {
                dialog.Close();
                return knotenListe.Select(k => k.Text).ToArray();
            }
            dialog.Baum.SelectedNode = knotenListe.Single(k => k.Text == knoten);
            // The grid sits exactly two control levels below the dialog's direct children. The
            // search descends that far and expects a single grid.
            DataGridView grid = dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).SelectMany(c => c.Controls.Cast<Control>()).OfType<DataGridView>().Single();
            // Rows are captured before aendern runs, so the returned strings show the page as it
            // was before the change.
            string[] zeilen = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
            aendern?.Invoke(grid);
            dialog.Ok.PerformClick();
            return zeilen;
        }
    }
}
