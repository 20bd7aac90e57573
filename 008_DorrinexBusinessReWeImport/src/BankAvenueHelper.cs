/*
 * Loads the vAuszuege table of a BankAvenueAuszuegeDS through its table adapter the first time
 * BankDataSet is read, and returns that same filled data set on every later read.
 */
using Dorrinex.Business.ReWe.Import.BankAvenueAuszuegeDSTableAdapters;
using System.Diagnostics;

namespace Dorrinex.Business.ReWe.Import
{
    /// <summary>
    /// Helferklasse f체r die Bankavenue spez. Verarbeitung 
    /// </summary>
    public class BankAvenueHelper
    {
        BankAvenueAuszuegeDS _bankDataSet;
        vAuszuegeTableAdapter _bankDataAdapter;

        void InitData()
        {
        }

        public BankAvenueHelper()
        {
            InitData();
        }

        public BankAvenueAuszuegeDS BankDataSet
        {
            get
            {
                if (this._bankDataSet == null)
                {
                    BankAvenueAuszuegeDS ds = new BankAvenueAuszuegeDS();
                    this._bankDataAdapter = new vAuszuegeTableAdapter();
                    Static.Trace.TraceInformation("Bank Datenadapter fuellen. Adaptername = _bankDataSet.vAuszuege");
                    Static.Trace.TraceEvent(TraceEventType.Start, 0, "_bankDataAdapter.Fill(_bankDataSet.Avuszuege)");
                    this._bankDataAdapter.Fill(ds.vAuszuege);
                    // The new data set goes into the field only after Fill returns, so if Fill
                    // throws, _bankDataSet stays null and the next read builds a new adapter and
                    // tries again.
                    this._bankDataSet = ds;
                    Static.Trace.TraceEvent(TraceEventType.Stop, 0, "_bankDataAdapter.Fill(_bankDataSet.vAuszuege)");
                }
                return this._bankDataSet;
            }
        }
    }
}
