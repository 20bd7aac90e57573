using System.Collections.Generic;
using Dorrinex.Business.Abschluss.Base;

namespace Dorrinex.CLI.ReWe.Base
{
    /// <summary>Die Kontenrahmen der Datenbasis (016, geladen über BilanzFactory): Nummer und Bezeichnung.</summary>
    public class Kontenrahmen : IKontenrahmen
    {
        public virtual bool GetKontenrahmen(ref Dictionary<long, string> KontenRahmen)
        {
            KontenRahmen = NativeBilanz.GetKontenrahmen();
            return true;
        }

        public void Dispose()
        {
        }
    }
}
