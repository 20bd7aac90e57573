/*
 * Holds one investment record. Number, label, account, start date and acquisition amount Ahk are
 * set once in the constructor and exposed read-only. Abschreibungen is a list of InvestitionsRate
 * entries that starts empty and is filled by callers.
 */
using WeldeVia.Definitions.Controlling;
using System;
using System.Collections.Generic;

namespace weldeviacontrolling
{
    public class Investition : IInvestition
    {
        private uint _nummer;
        private string _bezeichnung;
        private ulong _konto;
        private DateTime _start;
        private decimal _ahk;
        private List<InvestitionsRate> _abschreibungen;

        public Investition(uint nummer, string bezeichnung, ulong konto, DateTime start, decimal ahk)
        {
            _nummer = nummer;
            _bezeichnung = bezeichnung;
            _konto = konto;
            _start = start;
            _ahk = ahk;
            // Created once and returned by reference, so entries added through Abschreibungen
            // remain on this object and the property is never null.
            _abschreibungen = new List<InvestitionsRate>();
        }
        public virtual uint Nummer { get { return _nummer; } }

        public virtual string Bezeichnung { get { return _bezeichnung; } }
        public virtual ulong Konto { get { return _konto; } }
        public virtual DateTime Start { get { return _start; } }
        public virtual decimal Ahk { get { return _ahk; } }
        public virtual List<InvestitionsRate> Abschreibungen { get { return _abschreibungen; } }
    }
}
