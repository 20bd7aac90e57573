using System;
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;

namespace weldeviaanl
{
    /// <summary>
    /// Summary description for Bewegung.
    /// </summary>
    public unsafe partial class Bewegung : weldevia.DorrinexConnectObject, IBewegung
    {
        /// <summary>
        /// Either borrowed from a parent container or allocated here from a native movement,
        /// depending on which constructor ran.
        /// </summary>
        protected TempBelegDaten* m_pBelegDaten;
        protected bool m_bOwnTAnlBewegung;
        protected ANL.TAnlBewegung* m_pBewegung;
        protected PtString* m_pCurrentBbsUser;

        #region ctors and dtor
        /// <summary>
        /// This Constructor should only be called in Helper.cs when wrapping Bewegungen under a TempAfAProject. It reinterpretes
        /// the TAnlBewegung object within a Parent TempAfAProject to a new TempBelegDaten object representing the Bewegung.
        /// No lifecycle management of the Bewegungen is managed except its container object TempAfAProject,
        /// therefore no lifetime management is done here. Do not call it in any other situation.
        /// Lifetime of the Bewegung is the lifetime of the container TempAfAProject which is the lifetime of its parent C#-object.
        /// </summary>
        /// <param name="pBelegDaten"></param>
        /// <param name="sCurrentBbsUser"></param>
        public Bewegung(BelegDaten* pBelegDaten, PtString* sCurrentBbsUser)
        {
            // Borrowed data: no reference is taken and the ownership flag stays false, so the
            // parent container must outlive this object.
            m_pBelegDaten = (TempBelegDaten*) pBelegDaten;
            m_pCurrentBbsUser = sCurrentBbsUser;
        }

        /// <summary>
        /// This constructor should only be called within weldevia.anl. Do not call it from outside, use C++ PtDorrinexConnect.dll!
        /// Lifetime Management must be managed within clients, usually within weldeviaCLI's DorrinexConnectObject.
        /// </summary>
        /// <param name="pBewegung"></param>
        /// <param name="sCurrentBbsUser"></param>
        public Bewegung(ANL.TAnlBewegung* pBewegung, PtString* sCurrentBbsUser)
        {
            this.m_pBewegung = pBewegung;
            // The null check covers only the reference count. The calls below dereference
            // pBewegung and the user string without a check, so both must be non-null.
            if(m_pBewegung != null) m_pBewegung->IncRefcount();

            this.m_pCurrentBbsUser = sCurrentBbsUser;

            // allocate Belegdaten
            BelegDaten* pBelegDaten = pBewegung->MakeBelegDaten(m_pCurrentBbsUser->c_str());
            // The booking data comes from the movement itself, and this wrapper is marked as its
            // owner.
            this.m_pBelegDaten = (TempBelegDaten*) pBelegDaten;
            // owner
            m_bOwnTAnlBewegung = true;
            // fill data
            this.m_pBewegung->HoleBelegDaten(pBelegDaten);
        }

        /// <summary>
        /// Both paths run ReleaseReferences before disposing the base, so subclasses that override
        /// Dispose must call the base to release native data.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                // managed
                try
                {
                    // unmanaged
                    ReleaseReferences();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
              try // unmanaged
              {
                  ReleaseReferences();
              }
              finally
              {
                  base.Dispose(disposing);
              }
        }
        #endregion

        #region IBewegung
        /// <summary>
        /// Returns the raw pointer without a reference. It is valid only while this wrapper lives.
        /// </summary>
        public TempBelegDaten* GetBelegDaten()
        {
            return this.m_pBelegDaten;
        }

        public virtual System.DateTime Datum
        {
           get 
          {
            {
            // The date is stored in a compact native form and expanded on each read.
            System.DateTime _result = Utils.ExpandDateTime(m_pBelegDaten->bDate);
            GC.KeepAlive(this);
            return _result;
            }
          }

        }

        public virtual BuchungTyp Typ
        {
           get 
          {
            {
            BuchungTyp _result = BuchungTyp.btNone;
            // Stays btNone unless the helper sets the out value.
            Utils.ExpandBuchungTyp(this.m_pBelegDaten->GetBuchung(), ref _result);
            GC.KeepAlive(this);
            return _result;
            }
          }

        }

        public virtual BewegungStatus Status
        {
           get 
          {
            {
            BewegungStatus _result = Utils.ExpandStatusBewegung(m_pBelegDaten->eStatus);
            GC.KeepAlive(this);
            return _result;
            }
          }

        }

        /// <summary>
        /// (P2) Buchungstext
        /// </summary>
        public virtual string BuchungsText
        {
           get 
          {
            {
            // The converter is disposed once the managed string has been made, so no native buffer
            // outlives the read.
            using(StringConvert sConvert = new StringConvert(&m_pBelegDaten->sz))
            {
            string _result = sConvert;
            GC.KeepAlive(this);
            return _result;
            }
            }
          }

        }

        /// <summary>
        /// (P4) AK/HK (in AW)
        /// </summary>
        public virtual decimal BetragAKHK
        {
            get
            {
              // The amount is held as a double natively, so values pass through double precision
              // in both directions.
              decimal _result = Convert.ToDecimal(m_pBelegDaten->GetAKHKValue());
              GC.KeepAlive(this);
              return _result;
            }
            set
            {
              m_pBelegDaten->SetAKHK(Convert.ToDouble(value));
              GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// (P5) AfA (in DAW)
        /// </summary>
        public virtual decimal BetragAfA
        {
            get
            {
              decimal _result = Convert.ToDecimal(m_pBelegDaten->GetAfAValue());
              GC.KeepAlive(this);
              return _result;
            }
            set
            {
              m_pBelegDaten->SetAfA(Convert.ToDouble(value));
              GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// (P6) Sonder-AfA (in DAW)
        /// </summary>
        public virtual decimal BetragSAfA
        {
            get
            {
              decimal _result = Convert.ToDecimal(m_pBelegDaten->GetSAfA());
              GC.KeepAlive(this);
              return _result;
            }
            set
            {
              m_pBelegDaten->SetSAfA(Convert.ToDouble(value));
              GC.KeepAlive(this);
            }
        }

#endregion
    }

}
