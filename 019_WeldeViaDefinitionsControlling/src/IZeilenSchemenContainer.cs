using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Like the cost-centre and column schema containers, this one hands out
    /// its own schema type (IZeilenSchema). GetAt takes a position, and GetZeilenSchema takes a number.
    /// </summary>
    public interface IZeilenSchemenContainer : IEnumerable<IZeilenSchema>, IDisposable
    {
        /// <summary>
        /// Erste freie Nummer
        /// </summary>
        Int32 FirstFreeNr { get; }

        /// <summary>
        /// Schema an Position holen
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        IZeilenSchema GetAt(Int32 position);

        /// <summary>
        /// Zeilenschema zum ansteuern holen
        /// </summary>
        /// <param name="nummer"></param>
        /// <param name="zeilenSchema">IZeilenSchema</param>
        /// <returns></returns>
        Int32 GetZeilenSchema(Int32 nummer, out IZeilenSchema zeilenSchema);

        /// <summary>
        /// Zeilenschema erstellen
        /// </summary>
        /// <param name="zeilenSchema"></param>
        /// <param name="nummer"></param>
        /// <param name="bezeichnung"></param>
        /// <param name="liste"></param>
        /// <returns></returns>
        int Create(out IZeilenSchema zeilenSchema, int nummer, string bezeichnung, string liste);
    }
}
