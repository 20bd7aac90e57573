using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Dorrinex.App.Controlling.SchemenStamm.Dialogs
{
   public partial class ZeilenSchema
   {
      /// <summary>
      /// The item of the field's image combo whose value or text the column's auto filter asks
      /// for; -1 without a filter or a matching item.
      /// </summary>
      private static int GetItemIndex(string fieldName, CriteriaOperator criteria)
      {
         var operand = (criteria as FunctionOperator)?.Operands.OfType<OperandValue>().FirstOrDefault() ?? (criteria as BinaryOperator)?.RightOperand as OperandValue;
         if (operand == null)
            return -1;
         var items = ((RepositoryItemImageComboBox)GetRepositoryItem(new RepositoryItemImageComboBox(), fieldName)).Items.Cast<ImageComboBoxItem>().ToList();
         string value = Convert.ToString(operand.Value);
         return items.FindIndex(i => string.Equals(Convert.ToString(i.Value), value, StringComparison.OrdinalIgnoreCase) || string.Equals(i.Description, value, StringComparison.OrdinalIgnoreCase));
      }
   }
}
