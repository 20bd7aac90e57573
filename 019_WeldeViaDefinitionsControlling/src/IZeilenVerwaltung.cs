/*
 * Enumerable, disposable set of rows found by number or position. CreateZeile needs a Zeilentyp
 * and a Bezeichnung; changes go through int status calls.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    public interface IZeilenVerwaltung : IEnumerable<IZeile>, IDisposable
    {
        Int32 Get(Int32 nummer, out IZeile zeile);
        IZeile GetAt(Int32 position);
        Int32 GetCount();
        Int32 CreateZeile(Int32 nummer, Zeilentyp typ, String bezeichnung, out IZeile zeile);
        Int32 Delete(Int32 nummer);
        Int32 SaveZeile(IZeile zeile);
    }
}
