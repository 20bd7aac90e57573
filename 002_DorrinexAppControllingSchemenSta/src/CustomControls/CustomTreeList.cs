/*
 * Swaps the tree list's auto-filter for the KStType column with a bitwise mask test, so a
 * KStTypeFilterEnum value matches every row whose type bit lies in the mask; other columns keep
 * the default filter.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Dorrinex.App.Controlling.SchemenStamm.CustomControls
{
    public class CustomTreeList : TreeList
    {
        protected override CriteriaOperator CreateAutoFilterCriterion(TreeListColumn column, AutoFilterCondition condition, object value, string strVal)
        {
            if (column.FieldName == "KStType")
            {
                // value must be a boxed int; e.g. 24 gives "24 & KStType = KStType", which is true
                // for Range (8) and AutomaticRange (16).
                int kstTypeFilter = (int)value;
                return CriteriaOperator.Parse($"{kstTypeFilter} & {column.FieldName} = {column.FieldName}");
            }

            return base.CreateAutoFilterCriterion(column, condition, value, strVal);
        }
    }
}
