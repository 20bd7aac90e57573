/*
 * Turns cost-center records (IKostenstelle) into rows for a DevExpress virtual tree list.
 * GetKStNodeType maps a record's Typ and billing state to one single-bit KStTypeEnum value, and
 * the KStNode constructor copies the number, name and billed flag alongside it. KStNodes is both
 * the bound list of root rows and the data source that the tree list calls back for each node: the
 * children come from node.Children, and cell values are read or written by matching the column
 * FieldName to the constants. Because the type values are bits, the filter enum can OR them into
 * masks, and CustomTreeList tests those masks with a bitwise AND.
 */
using Dorrinex.App.Controlling.SchemenStamm.CustomControls;
using DevExpress.XtraEditors.Controls;
using WeldeVia.Definitions.Controlling;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrinex.App.Controlling.SchemenStamm.Classes
{
    public class KStNode
    {
        /// <summary>
        /// Each value is a distinct bit so that a combined mask can be tested with AND; Unknown is
        /// 0, so "mask &amp; 0 = 0" holds and an Unknown node passes every such filter.
        /// </summary>
        public enum KStTypeEnum
        {
            Unknown = 0,
            Dummy = 1,
            CostCenter = 2,
            CostCenterBilled = 4,
            Range = 8,
            AutomaticRange = 16,
        }

        /// <summary>
        /// Each member ORs together the type bits it admits, e.g. CostCenterAll = 2 | 4 = 6, so a
        /// billed cost center (4) passes because 6 &amp; 4 = 4.
        /// </summary>
        public enum KStTypeFilterEnum
        {
            CostCenterAll = (int)KStTypeEnum.CostCenter | (int)KStTypeEnum.CostCenterBilled,
            CostCenterBilled = (int)KStTypeEnum.CostCenterBilled,
            CostCenter = (int)KStTypeEnum.CostCenter,
            RangeAutomaticRange = (int)KStTypeEnum.Range | (int)KStTypeEnum.AutomaticRange,
            /// <summary>
            /// CostCenter | RangeAutomaticRange = 2 | 24 = 26, which leaves out billed cost
            /// centers: 26 &amp; 4 = 0.
            /// </summary>
            CostCenterRangeAutomaticRange = CostCenter | RangeAutomaticRange,
        }

        /// <summary>
        /// Typ 0 becomes CostCenter or CostCenterBilled depending on IsAbgerechnet, Typ 1 becomes
        /// Range and Typ 2 becomes AutomaticRange; a null record or any other Typ yields Unknown.
        /// </summary>
        public static KStTypeEnum GetKStNodeType(IKostenstelle kostenStelle)
        {
            KStTypeEnum type = KStTypeEnum.Unknown;

            if (kostenStelle == null)
                return type;

            switch (kostenStelle.Typ)
            {
                case 0:
                    // Only the boolean result picks billed versus unbilled; the out date is
                    // discarded.
                    type = kostenStelle.IsAbgerechnet(out DateTime von) ? KStTypeEnum.CostCenterBilled : KStTypeEnum.CostCenter;
                    break;
                case 1:
                    type = KStTypeEnum.Range;
                    break;
                case 2:
                    type = KStTypeEnum.AutomaticRange;
                    break;
            }

            return type;
        }

        /// <summary>
        /// Holds a KStTypeEnum value as a plain int, which is what the tree list reads and writes
        /// and what the KStType auto-filter ANDs against a mask.
        /// </summary>
        public int KStType { get; set; }
        public long Nummer { get; set; }
        public string Bezeichnung { get; set; }
        public bool Abgerechnet { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned, and
        /// VirtualTreeGetChildNodes then passes null on as the children.
        /// </summary>
        public KStNodes Children { get; set; }

        public bool IsDetailed { get; set; }

        public bool IsExpanded { get; set; }

        public bool IsWithoutRange { get; set; }

        public bool IsAddParentBefore { get; set; }

        /// <summary>
        /// kostenStelle must not be null: GetKStNodeType tolerates null, but the lines after it
        /// dereference the record directly.
        /// </summary>
        public KStNode(IKostenstelle kostenStelle, bool isDetailed, bool isExpanded, bool isWithoutRange, bool isAddParentBefore)
        {
            KStType = (int)GetKStNodeType(kostenStelle);
            Nummer = kostenStelle.Nummer;
            Bezeichnung = kostenStelle.GetBezeichnung();
            // Abgerechnet is filled for every Typ, not only for cost centers, by calling
            // IsAbgerechnet again.
            Abgerechnet = kostenStelle.IsAbgerechnet(out DateTime von);
            IsDetailed = isDetailed;
            IsExpanded = isExpanded;
            IsWithoutRange = isWithoutRange;
            IsAddParentBefore = isAddParentBefore;
        }

        /// <summary>
        /// Builds a bare node that carries only a type; Nummer is 0, Bezeichnung is null and every
        /// flag is false.
        /// </summary>
        public KStNode(KStTypeEnum type)
        {
            KStType = (int)type;
        }
    }

    public class KStNodes : BindingList<KStNode>, DevExpress.XtraTreeList.TreeList.IVirtualTreeListData
    {
        /// <summary>
        /// A column's FieldName must equal one of these strings for the switches below to match,
        /// and nameof keeps them tied to the property names.
        /// </summary>
        public const string FieldNameKStType = nameof(KStNode.KStType);
        public const string FieldNameNummer = nameof(KStNode.Nummer);
        public const string FieldNameBezeichnung = nameof(KStNode.Bezeichnung);
        public const string FieldNameIsDetailed = nameof(KStNode.IsDetailed);
        public const string FieldNameIsExpanded = nameof(KStNode.IsExpanded);
        public const string FieldNameIsWithoutRange = nameof(KStNode.IsWithoutRange);
        public const string FieldNameIsAddParentBefore = nameof(KStNode.IsAddParentBefore);

        /// <summary>
        /// The tree list calls this to expand a node; for any node object that is not a KStNode,
        /// info is left untouched.
        /// </summary>
        public void VirtualTreeGetChildNodes(DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo info)
        {
            if (!(info.Node is KStNode node))
                return;

            info.Children = node.Children;
        }

        public void VirtualTreeGetCellValue(DevExpress.XtraTreeList.VirtualTreeGetCellValueInfo info)
        {
            if (!(info.Node is KStNode node))
                return;

            // A column whose FieldName matches no case leaves CellData unset; Abgerechnet has no
            // constant and so cannot be shown this way.
            switch (info.Column.FieldName)
            {
                case FieldNameKStType: info.CellData = node.KStType; break;
                case FieldNameNummer: info.CellData = node.Nummer; break;
                case FieldNameBezeichnung: info.CellData = node.Bezeichnung; break;
                case FieldNameIsDetailed: info.CellData = node.IsDetailed; break;
                case FieldNameIsExpanded: info.CellData = node.IsExpanded; break;
                case FieldNameIsWithoutRange: info.CellData = node.IsWithoutRange; break;
                case FieldNameIsAddParentBefore: info.CellData = node.IsAddParentBefore; break;
            }
        }

        /// <summary>
        /// The casts unbox, so for the KStType and bool columns NewCellData must be a boxed int or
        /// bool respectively, and Bezeichnung needs a non-null value for ToString.
        /// </summary>
        public void VirtualTreeSetCellValue(DevExpress.XtraTreeList.VirtualTreeSetCellValueInfo info)
        {
            if (!(info.Node is KStNode node))
                return;

            switch (info.Column.FieldName)
            {
                case FieldNameKStType: node.KStType = (int)info.NewCellData; break;
                // NewCellData may be a boxed int or long here; the value converts into the long Nummer.
                case FieldNameNummer: node.Nummer = Convert.ToInt64(info.NewCellData); break;
                case FieldNameBezeichnung: node.Bezeichnung = info.NewCellData.ToString(); break;
                case FieldNameIsDetailed: node.IsDetailed = (bool)info.NewCellData; break;
                case FieldNameIsExpanded: node.IsExpanded = (bool)info.NewCellData; break;
                case FieldNameIsWithoutRange: node.IsWithoutRange = (bool)info.NewCellData; break;
                case FieldNameIsAddParentBefore: node.IsAddParentBefore = (bool)info.NewCellData; break;
            }
        }
    }
}
