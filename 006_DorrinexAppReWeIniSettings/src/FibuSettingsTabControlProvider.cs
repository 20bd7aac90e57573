/*
 * Supplies the finance-accounting branch of the settings tree and the control that edits it.
 * GetTreeNodes builds one root category under the caller's parent with three children, advancing
 * the caller's shared id counter. GetUserControl passes the local/global flags into a new
 * UserControlFibu.
 */
using System;
using Dorrinex.App.Global.IniSettings;

namespace Dorrinex.App.ReWe.IniSettings
{
    public class FibuSettingsTabControlProvider : ISettingsTabControlProvider, IDisposable
    {
        public TreeNodeCategory GetTreeNodes(int parentNodeId, ref int absoluteId)
        {
            TreeNodeCategory tvnCategoryFibu = new TreeNodeCategory(null, "DORRINEX Finanzbuchhaltung", parentNodeId, absoluteId++);
            tvnCategoryFibu.Children.Add(new TreeNodeCategory(tvnCategoryFibu, "Allgemein", 0, absoluteId++));
            tvnCategoryFibu.Children.Add(new TreeNodeCategory(tvnCategoryFibu, "SBA", 1, absoluteId++));
            // This last child takes absoluteId without incrementing it, so starting at 10 the
            // nodes get 10, 11, 12, 13 and the counter ends at 13.
            tvnCategoryFibu.Children.Add(new TreeNodeCategory(tvnCategoryFibu, "SBA/Jobserver", 2, absoluteId));

            return tvnCategoryFibu;
        }

        public SettingsUserControlTemplate GetUserControl(bool showLocal, bool showGlobal)
        {
            return new UserControlFibu(showLocal, showGlobal);
        }

        #region disposable

        public void Dispose() { }

        #endregion
    }
}
