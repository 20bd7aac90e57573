/*
 * Stores one financing entry behind IFinanzierung. The constructor copies number, description,
 * account, start date and amount into fields that only getters read, so these values cannot change
 * afterwards. Tilgungsplan is the one mutable part: a list that begins empty and is returned by
 * reference.
 */
using System;
using System.Collections.Generic;

namespace weldeviacontrolling
{
    public class Finanzierung : WeldeVia.Definitions.Controlling.IFinanzierung
    {
        uint _nummer;
        string _bezeichnung;
        ulong _konto;
        DateTime _start;
        decimal _betrag;
        List<WeldeVia.Definitions.Controlling.FinanzierungsRate> _tilgungsplan;

        public Finanzierung(uint nummer, string bezeichnung, ulong konto, DateTime start, decimal betrag)
        {
            _nummer = nummer;
            _bezeichnung = bezeichnung;
            _konto = konto;
            _start = start;
            _betrag = betrag;

            // Allocated here so Tilgungsplan is never null, and every caller shares this same list
            // instance when adding or reading rates.
            _tilgungsplan = new List<WeldeVia.Definitions.Controlling.FinanzierungsRate>();
        }

        #region IFinanzierung Members

        public virtual uint Nummer
        {
            get { return _nummer; }
        }

        public virtual string Bezeichnung
        {
            get { return _bezeichnung; }
        }

        public virtual ulong Konto
        {
            get { return _konto; }
        }

        public virtual DateTime Start
        {
            get { return _start; }
        }

        public virtual decimal Betrag
        {
            get { return _betrag; }
        }

        public virtual List<WeldeVia.Definitions.Controlling.FinanzierungsRate> Tilgungsplan
        {
            get { return _tilgungsplan; }
        }

        #endregion
    }
}
