/*
 * Exposes a year's assets as IWirtschaftsgutVerwaltung; the constructor only passes the connection
 * and year pointer on to CliAnlWjObject.
 */
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    /// <summary>
    /// Die Wirtschaftsgüter eines Wirtschaftsjahrs.
    /// </summary>
    internal class CliWirtschaftsgutVerwaltung : CliAnlWjObject, IWirtschaftsgutVerwaltung
    {
        public unsafe CliWirtschaftsgutVerwaltung(AnlConnection connection, TAnlWj* pTAnlWj)
            : base(connection, pTAnlWj)
        {
        }
    }
}
