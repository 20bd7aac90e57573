/*
 * Describes one calendar year by an id and begin and end dates, which the constructor stores.
 * Every getter reads these stored values or returns a fixed value, and no getter calls into native
 * code. The object holds no native pointer, so both dispose paths only hand over to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace weldevia
{
    public unsafe class Kalenderjahr : DorrinexConnectObject, IKalenderjahr
    {
        DateTime _beginn;
        DateTime _ende;
        Guid _guid;
        bool _HatAngabenZurUStVA;
        bool _dauerfristverlaengerung;
        List<ICpmPeriode> _UStVAZeitraeume;
        bool _HatAngabenZurLohnsteueranmeldung;
        bool _VerspaeteteAbgabeLohnsteueranmeldung;
        List<ICpmPeriode> _LstAZeitraeume;

        public Kalenderjahr(Guid guid, DateTime begin, DateTime ende)
        {
            // Set before the try block, so the period list reads as null from the start. Callers
            // must expect null, not an empty list.
            this._UStVAZeitraeume = null;
            try
            {
                this._guid = guid;
                this._beginn = begin;
                this._ende = ende;
                // Keeps the object reachable until the end of the constructor, so a finalizer
                // cannot run on a half-built instance.
                GC.KeepAlive(this);
            }
            catch
            {
                // If storing the values fails, the base part is disposed before the exception is
                // rethrown.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The setter replaces the id that was given to the constructor.
        /// </summary>
        public virtual Guid GUID
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }

        /// <summary>
        /// Reports false for every instance.
        /// </summary>
        public virtual bool IsPseudojahr
        {
            get
            {
                // Voreinstellung
                return false;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the begin date exactly as the constructor received it. No range check against
        /// Ende takes place.
        /// </summary>
        public virtual DateTime Beginn
        {
            get
            {
                return this._beginn;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the end date as passed in. Nothing here makes sure that it falls after Beginn.
        /// </summary>
        public virtual DateTime Ende
        {
            get
            {
                return this._ende;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public virtual bool HatAngabenZurLohnsteueranmeldung
        {
            get
            {
                return this._HatAngabenZurLohnsteueranmeldung;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public virtual bool VerspaeteteAbgabeLohnsteueranmeldung
        {
            get
            {
                return this._VerspaeteteAbgabeLohnsteueranmeldung;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so changes a caller makes to it show up in
        /// later reads.
        /// </summary>
        public virtual List<ICpmPeriode> LstAZeitraeume
        {
            get
            {
                return this._LstAZeitraeume;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public virtual bool HatAngabenZurUStVA
        {
            get
            {
                return this._HatAngabenZurUStVA;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Collection of UStVA periods.
        /// \return This property is an inherited {\link IKalenderjahr interface property}.
        /// </summary>
        public virtual List<ICpmPeriode> UStVAZeitraeume
        {
            get
            {
                // Can be null, because the constructor sets this field to null and nothing in this
                // class fills it.
                return this._UStVAZeitraeume;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public virtual bool Dauerfristverlaengerung
        {
            get
            {
                return false;
            }

            set
            {
                throw new NotImplementedException();
            }
        }


        public virtual bool HatBetrieblicheStE
        {
            get
            {
                return false;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the same value as Beginn. For a year built with begin date B, this reports B.
        /// </summary>
        public virtual DateTime FristverlaengerungBetrieblicheStE
        {
            get
            {
                return this._beginn;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public virtual bool HatEStErklaerung
        {
            get
            {
                return false;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns the same value as Ende, the end date passed to the constructor.
        /// </summary>
        public virtual DateTime FristverlaengerungESt
        {
            get
            {
                return this._ende;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Reads the same backing field as HatAngabenZurLohnsteueranmeldung, so the two properties
        /// always report the same value.
        /// </summary>
        public virtual bool HatSvBeitraege
        {

            get
            {
                return this._HatAngabenZurLohnsteueranmeldung;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Write-only property: there is no getter.
        /// </summary>
        public virtual CpmSvPeriode SvZeitraum
        {
            set
            {
                throw new NotImplementedException();
            }
        }

        public virtual System.Boolean HatSteuerberatungRegelmaessig
        {
            get
            {
                return false;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Collection of regulary periods.
        /// \return This property is an inherited {\link IKalenderjahr interface property}.
        /// </summary>
        public virtual List<ICpmPeriode> StbZeitraeume
        {
            // Always returns null rather than an empty list, so callers that enumerate the result
            // must check for null first.
            get
            {
                return null;
            }

            set
            {
                throw new NotImplementedException();
            }

       }

        public virtual System.Boolean HatUnternehmensberatungRegelmaessig
        {
            get
            {
                return false;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Collection of regulary periods.
        /// \return This property is an inherited {\link IKalenderjahr interface property}.
        /// </summary>
        public virtual List<ICpmPeriode> UbZeitraeume
        {
            // Always null, like the other regular-period lists in this class.
            get
            {
                return null;
            }

            set
            {
                throw new NotImplementedException();
            }

        }

        public virtual System.Boolean HatZmMeldung
        {
            get
            {
                return false;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Collection of regulary periods.
        /// \return This property is an inherited {\link IKalenderjahr interface property}.
        /// </summary>
        public virtual List<ICpmPeriode> ZmZeitraeume
        {
            get
            {
                // Always null. Iterating it without a null check throws NullReferenceException.
                return null;
            }

            set
            {
                throw new NotImplementedException();
            }

        }
        #region Aufraeumen

        /// <summary>
        /// Both branches only pass the disposing flag on to the base class, and finally makes sure
        /// that call happens.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
        {
            if (fDisposing)
            {
                try
                {

                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }

                return;
            }

        }
        #endregion
    }
}
