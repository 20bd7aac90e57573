using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrinex.App.Global.IniSettings
{
    /// <summary>
    /// A part's pages in the global settings dialog: its tree nodes and the page that shows them.
    /// </summary>
    public interface ISettingsTabControlProvider
    {
        TreeNodeCategory GetTreeNodes(int parentNodeId, ref int absoluteId);
        SettingsUserControlTemplate GetUserControl(bool showLocal, bool showGlobal);
    }

    /// <summary>
    /// A node of the settings tree: Id is its index under the parent, AbsoluteId unique in the tree.
    /// </summary>
    public class TreeNodeCategory
    {
        public TreeNodeCategory(TreeNodeCategory parent, string text, int id, int absoluteId)
        {
            Parent = parent;
            Text = text;
            Id = id;
            AbsoluteId = absoluteId;
        }

        public TreeNodeCategory Parent { get; private set; }
        public string Text { get; private set; }
        public int Id { get; private set; }
        public int AbsoluteId { get; private set; }
        public List<TreeNodeCategory> Children { get; } = new List<TreeNodeCategory>();
    }

    /// <summary>
    /// Base of a settings page: the dialog shows it for a node of its provider and saves it on OK.
    /// </summary>
    public class SettingsUserControlTemplate : UserControl
    {
        public virtual void ShowNode(TreeNodeCategory node)
        {
        }

        public virtual void SaveSettings()
        {
        }
    }
}
