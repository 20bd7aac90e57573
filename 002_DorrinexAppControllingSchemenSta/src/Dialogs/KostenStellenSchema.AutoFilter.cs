using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Dorrinex.App.Controlling.SchemenStamm.Dialogs
{
    public partial class KostenStellenSchema
    {
        /// <summary>
        /// The item of the field's image combo the column's auto filter was made from: the mask of
        /// the KStType criterion ("mask &amp; KStType = KStType") or the value compared with; -1
        /// without a filter or a matching item.
        /// </summary>
        private static int GetItemIndex(string fieldName, CriteriaOperator criteria)
        {
            var binary = criteria as BinaryOperator;
            var operand = (binary?.LeftOperand as BinaryOperator)?.LeftOperand as OperandValue ?? binary?.RightOperand as OperandValue;
            if (operand == null)
                return -1;
            var items = ((RepositoryItemImageComboBox)GetRepositoryItem(new RepositoryItemImageComboBox(), fieldName)).Items.Cast<ImageComboBoxItem>().ToList();
            return items.FindIndex(i => Convert.ToString(i.Value is Enum ? Convert.ToInt64(i.Value) : i.Value) == Convert.ToString(operand.Value));
        }
    }
}
