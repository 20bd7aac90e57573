/*
 * Enumerable, disposable set of bank connections, found by number through Get or by position
 * through GetAt. Create, delete and save return int status codes, and objects are handed back
 * through out parameters.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Controlling
{
    public interface ICashKontenVerwaltung : IEnumerable<ICashBankverbindung>, IDisposable
    {
        int Get(int nummer, out ICashBankverbindung bankverbindung);
        ICashBankverbindung GetAt(int position);
        int CreateBankverbindung(int nummer, string bezeichnung, out ICashBankverbindung bankverbindung);
        int Delete(int nummer);
        int SaveBankverbindung(ICashBankverbindung bankverbindung);
    }
}
