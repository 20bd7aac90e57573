/*
 * Holds a period kind and a start date as managed values. The start date is copied once from a
 * native date in the constructor and is not linked to it afterwards.
 */
using System;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using Dorrinex.CLI.Base;

namespace weldevia
{
    public unsafe class CpmPeriode : ICpmPeriode
    {
        WeldeVia.Definitions.Enums.CpmPeriode _periode;

        /// <summary>
        /// Stays DateTime.MinValue when the native date is null, so callers can tell that no start
        /// was given.
        /// </summary>
        DateTime _from = DateTime.MinValue;


        //--------------------------------------------------
        public CpmPeriode(PtDate * from)
        {
            if(!(new TPtDate(from)).IsNull())
            {
                // The DateTime constructor throws ArgumentOutOfRangeException if the native fields
                // do not form a valid date, for example when Month is 13.
                DateTime date = new DateTime(from->Year, from->Month, from->Day);
                this._from = date;
            }
        }


        //--------------------------------------------------
        public virtual WeldeVia.Definitions.Enums.CpmPeriode Periode
        {
            get
            {
                return this._periode;
            }

            set
            {
                this._periode = value;
            }
        }

        //--------------------------------------------------
        public virtual DateTime From
        {
            get
            {
                return this._from;
            }

            set
            {
                this._from = value;
            }
        }
    }
}
