/*
 * Stores one investment entry behind IInvestition. The constructor copies number, description,
 * account, start date and Ahk into fields that only getters read, so these values stay fixed after
 * construction. Abschreibungen is the single mutable member: an initially empty list handed out by
 * reference.
 */
using System;
using System.Collections.Generic;

namespace weldeviacontrolling
{
    public class Investition : WeldeVia.Definitions.Controlling.IInvestition
    {
        uint _nummer;
        string _bezeichnung;
        ulong _konto;
        DateTime _start;
        decimal _ahk;
        List<WeldeVia.Definitions.Controlling.InvestitionsRate> _abschreibungen;

        public Investition(uint nummer, string bezeichnung, ulong konto, DateTime start, decimal ahk)
        {
            _nummer = nummer;
            _bezeichnung = bezeichnung;
            _konto = konto;
            _start = start;
            _ahk = ahk;

            // Allocated here so Abschreibungen is never null, and every caller works on this same
            // list instance when adding or reading rates.
            _abschreibungen = new List<WeldeVia.Definitions.Controlling.InvestitionsRate>();
        }

        #region IInvestition Members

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

        public virtual decimal Ahk
        {
            get { return _ahk; }
        }

        public virtual List<WeldeVia.Definitions.Controlling.InvestitionsRate> Abschreibungen
        {
            get { return _abschreibungen; }
        }

        #endregion
    }
}
