using System;
using Dorrinex.Business.ReWe.OPWriter;

/// <summary>
/// 009: writes one open item into the table the ini file names ([SQL] ConnString, Table) and
/// deletes it again. The fields must match the table's columns; here: kzguid, account, text,
/// voucher number, amount. Usage: OPWriter &lt;OPWriter.ini&gt;
/// </summary>
internal static class OPWriter
{
    public static void Run(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("OPWriter <OPWriter.ini>");
            return;
        }
        string kzGuid = Guid.NewGuid().ToString("B");
        using (var writer = new OpWriterSql(args[0]))
        {
            writer.InsertOp(kzGuid, "'" + kzGuid + "';'10000';'Rechnung 4711%3B Teilzahlung';NULL;119.00");
            Console.WriteLine("OP " + kzGuid + " eingefügt.");
            writer.DeleteOp(kzGuid);
            Console.WriteLine("OP " + kzGuid + " gelöscht.");
        }
    }
}
