/*
 * Holds one financing record. Number, label, account, start date and amount are fixed by the
 * constructor and exposed only through getters. Tilgungsplan hands out a list of FinanzierungsRate
 * entries that starts empty and that callers fill.
 */
using WeldeVia.Definitions.Controlling;
using System;
using System.Collections.Generic;

namespace weldeviacontrolling
{
    public class Finanzierung : IFinanzierung
    {
        private uint _nummer;
        private string _bezeichnung;
        private ulong _konto;
        private DateTime _start;
        private decimal _betrag;
        private List<FinanzierungsRate> _tilgungsplan;

        public Finanzierung(uint nummer, string bezeichnung, ulong konto, DateTime start, decimal betrag)
        {
            _nummer = nummer;
            _bezeichnung = bezeichnung;
            _konto = konto;
            _start = start;
            _betrag = betrag;
            // Created once and returned by reference, so rates added through Tilgungsplan stay on
            // this object and the property is never null.
            _tilgungsplan = new List<FinanzierungsRate>();
        }
        public virtual uint Nummer { get { return _nummer; } }

        public virtual string Bezeichnung { get { return _bezeichnung; } }
        public virtual ulong Konto { get { return _konto; } }
        public virtual DateTime Start { get { return _start; } }
        public virtual decimal Betrag { get { return _betrag; } }
        public virtual List<FinanzierungsRate> Tilgungsplan { get { return _tilgungsplan; } }
    }
}
