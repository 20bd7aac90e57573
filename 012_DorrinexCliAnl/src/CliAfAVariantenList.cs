/*
 * Exposes a year's AfA variants as IAnlAfAVariantenList; all it does is pass the connection and
 * year pointer on to CliAnlWjObject.
 */
using ANL;
using Dorrinex.BusinessModel.Anl.AnlConnect;

namespace Dorrinex.Cli.Anl
{
    /// <summary>
    /// Die AfA-Varianten eines Wirtschaftsjahrs.
    /// </summary>
    internal class CliAfAVariantenList : CliAnlWjObject, IAnlAfAVariantenList
    {
        public unsafe CliAfAVariantenList(AnlConnection connection, TAnlWj* pTAnlWj)
            : base(connection, pTAnlWj)
        {
        }
    }
}
