/*
 * Enumerable, disposable set of cost centres, reached by Int64 number through Get or by position
 * through GetAt. Creating, deleting, copying and the Bereich changes take numbers and return Int32
 * status codes. Created or found objects come back through out parameters.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    public interface IKostenstellenVerwaltung : IEnumerable<IKostenstelle>, IDisposable
    {
        Int32 Get(Int64 nummer, out IKostenstelle kostenstelle);
        IKostenstelle GetAt(Int32 position);
        Int32 GetCount();
        Int32 CreateKostenstelle(Int64 nummer, out IKostenstelle kostenstelle);
        Int32 Delete(Int64 nummer);

        Int32 ExtendBereich(Int64 bereich, Int64 kostenstelle);
        Int32 KontractBereich(Int64 bereich, Int64 kostenstelle);
        Int32 CopyKostenStelle(IKostenstelle source, Int64 destinationNo, out IKostenstelle destination);

        Int32 Refresh();
    }
}
