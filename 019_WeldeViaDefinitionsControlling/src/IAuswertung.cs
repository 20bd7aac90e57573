/*
 * Defines an evaluation as a disposable, enumerable set of rows, also exposed as a list.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    public interface IAuswertung : IEnumerable<IAuswertungsZeile>, IDisposable
    {
        List<IAuswertungsZeile> Zeilen
        {
            get;
        }
    }
}
