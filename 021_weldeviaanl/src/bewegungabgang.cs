using System;
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using ANL;
using Dorrinex.CLI.Base;

namespace weldeviaanl
{
    /// <summary>
    /// Summary description for BewegungAbgang.
    /// </summary>
    public unsafe class BewegungAbgang : Bewegung, IBewegungAbgang
    {
        /// <summary>
        /// This Constructor should only be called in Helper.cs when wrapping Bewegungen under a AfA-Project. It reinterpretes
        /// the TAnlBewegung object within a Parent AfA-Project to a new TempBelegDaten object representing the Bewegung.
        /// No lifecycle management of the Bewegungen is managed except its container objects,
        /// therefore no lifetime management is done here. Do not call it in any other situation.
        /// Lifetime of the Bewegung is the lifetime of the container AfA-Project which is the lifetime of its parent C#-object.
        /// </summary>
        /// <param name="pBelegDaten"></param>
        /// <param name="sCurrentBbsUser"></param>
        public BewegungAbgang(BelegDaten* pBelegDaten, PtString* sCurrentBbsUser) : base(pBelegDaten, sCurrentBbsUser) {}
        /// <summary>
        /// Borrowed booking data only. Disposal is passed on to the base.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
         protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // managed
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
              try
              {
                  // unmanaged
              }
              finally
              {
                  base.Dispose(disposing);
              }
        }

        public virtual AfAAbgangEnum AfAAbgang
        {
            get
            {
              AfAAbgangEnum _result = AfAAbgangEnum.aaNone;
              // Native 0 maps to full and 2 to time-proportional. Any other value, including 1,
              // reads back as aaNone.
              switch (this.GetBelegDaten()->nExAfA)
              {
                case 0:
                  _result = AfAAbgangEnum.aaVoll;
                  break;
                case 2:
                  _result = AfAAbgangEnum.aaZeitanteilig;
                  break;
              }
              return _result;
            }
            set
            {
              // aaNone is stored as 1, so writing aaNone and reading it back stays aaNone. Values
              // outside the enum leave the field unchanged.
              switch (value)
              {
                case AfAAbgangEnum.aaNone:
                  this.GetBelegDaten()->nExAfA = 1;
                  break;
                case AfAAbgangEnum.aaVoll:
                  this.GetBelegDaten()->nExAfA = 0;
                  break;
                case AfAAbgangEnum.aaZeitanteilig:
                  this.GetBelegDaten()->nExAfA = 2;
                  break;
              }
            }
        }

        public virtual bool AfAAbgangIndividuell
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
              bool _result = this.GetBelegDaten()->GetIndividuallyManaged();
              GC.KeepAlive(this);
              return _result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
              this.GetBelegDaten()->SetIndividuallyManaged(value);
              GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// (A04) Verkaufserlös (in AW, positiver Betrag)
        /// </summary>
        public virtual decimal VerkaufsErloes
        {
            get
            {
              // A positive proceeds amount, stored as a native double.
              decimal _result = Convert.ToDecimal(this.GetBelegDaten()->GetVErloes());
              GC.KeepAlive(this);
              return _result;
            }
            set
            {
              GetBelegDaten()->SetVErloes(Convert.ToDouble(value));
              GC.KeepAlive(this);
            }
        }

    }

}
