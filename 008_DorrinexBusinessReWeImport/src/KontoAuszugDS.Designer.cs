using System;
using System.Data;

namespace Dorrinex.Business.ReWe.Import
{
    /// <summary>
    /// Typisiertes DataSet des Kontierungsdrucks: eine Tabelle mit den Zeilen eines Kontoauszugs.
    /// </summary>
    [Serializable]
    public partial class KontoAuszugDS : DataSet
    {
        private AuszugTableDataTable tableAuszugTable;

        public KontoAuszugDS()
        {
            this.DataSetName = "KontoAuszugDS";
            this.tableAuszugTable = new AuszugTableDataTable();
            this.Tables.Add(this.tableAuszugTable);
        }

        public AuszugTableDataTable AuszugTable
        {
            get { return this.tableAuszugTable; }
        }

        public partial class AuszugTableDataTable : DataTable
        {
            public AuszugTableDataTable()
            {
                this.TableName = "AuszugTable";
                this.Columns.Add("Typ", typeof(string));
                this.Columns.Add("MandantenNr", typeof(uint));
                this.Columns.Add("Datum", typeof(DateTime));
                this.Columns.Add("Auszugsnummer", typeof(string));
                this.Columns.Add("Verwendungszweck", typeof(string));
                this.Columns.Add("Soll", typeof(decimal));
                this.Columns.Add("Haben", typeof(decimal));
                this.Columns.Add("EmpfaengerOrAbsender", typeof(string));
            }

            public AuszugTableRow this[int index]
            {
                get { return (AuszugTableRow)this.Rows[index]; }
            }

            public AuszugTableRow NewAuszugTableRow()
            {
                return (AuszugTableRow)this.NewRow();
            }

            public void AddAuszugTableRow(AuszugTableRow row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AuszugTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AuszugTableRow);
            }
        }

        public partial class AuszugTableRow : DataRow
        {
            internal AuszugTableRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string Typ { get { return (string)this["Typ"]; } set { this["Typ"] = value; } }
            public uint MandantenNr { get { return (uint)this["MandantenNr"]; } set { this["MandantenNr"] = value; } }
            public DateTime Datum { get { return (DateTime)this["Datum"]; } set { this["Datum"] = value; } }
            public string Auszugsnummer { get { return (string)this["Auszugsnummer"]; } set { this["Auszugsnummer"] = value; } }
            public string Verwendungszweck { get { return (string)this["Verwendungszweck"]; } set { this["Verwendungszweck"] = value; } }
            public decimal Soll { get { return (decimal)this["Soll"]; } set { this["Soll"] = value; } }
            public decimal Haben { get { return (decimal)this["Haben"]; } set { this["Haben"] = value; } }
            public string EmpfaengerOrAbsender { get { return (string)this["EmpfaengerOrAbsender"]; } set { this["EmpfaengerOrAbsender"] = value; } }
        }
    }
}
