using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using ANL;
using Dorrinex.CLI.Base;

namespace weldeviaanl
{
    /// <summary>
    /// Summary description for BewegungFoerderung.
    /// </summary>
    public unsafe class BewegungFoerderung : Bewegung, IBewegungFoerderung
    {
        /// <summary>
        /// This constructor should only be called within weldevia.anl. Do not call it from outside, use C++ PtDorrinexConnect.dll!
        /// Lifetime Management must be managed within clients, usually within weldeviaCLI's DorrinexConnectObject.
        /// </summary>
        /// <param name="pBewegung"></param>
        /// <param name="sCurrentBbsUser"></param>
        public BewegungFoerderung(ANL.TAnlBewegung* pBewegung, PtString* sCurrentBbsUser) : base(pBewegung, sCurrentBbsUser) {}
        /// <summary>
        /// This Constructor should only be called in Helper.cs when wrapping Bewegungen under a AfA-Project. It reinterpretes
        /// the TAnlBewegung object within a Parent AfA-Project to a new TempBelegDaten object representing the Bewegung. 
        /// No lifecycle management of the Bewegungen is managed except its container objects,
        /// therefore no lifetime management is done here. Do not call it in any other situation.  
        /// Lifetime of the Bewegung is the lifetime of the container AfA-Project which is the lifetime of its parent C#-object.
        /// </summary>
        /// <param name="pBelegDaten"></param>
        /// <param name="sCurrentBbsUser"></param>
        public BewegungFoerderung(BelegDaten* pBelegDaten, PtString* sCurrentBbsUser) : base(pBelegDaten, sCurrentBbsUser) {}
        /// <summary>
        /// Only the base Bewegung holds native state. This override passes disposal through to it.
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

        public virtual ulong FoerdergeberNummer
        {
           get 
          {
            {
            // The value is narrowed to 32 bits before being widened to ulong, so the high bits of
            // ns are dropped.
            ulong _result = (uint) GetTAnlBewegung()->ns;
            return _result;
            }
          }

        }

    }
}
