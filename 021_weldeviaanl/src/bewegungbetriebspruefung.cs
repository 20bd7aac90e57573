using System.Collections.Generic;
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using ANL;

namespace weldeviaanl
{
    /// <summary>
    /// Summary description for BewegungBetriebspruefung.
    /// </summary>
    public unsafe class BewegungBetriebsPruefung : Bewegung, IBewegungBetriebsPruefung
    {
        //...........................................
        // IVortragFoerderung
        //...........................................
        private System.Collections.Generic.List<VortragFoerderung> _foerderungenList = new System.Collections.Generic.List<VortragFoerderung>();
        //...........................................
        // IVortragAKHKAbzug
        //...........................................
        private System.Collections.Generic.List<VortragAKHKAbzug> _akhkAbzugList = new System.Collections.Generic.List<VortragAKHKAbzug>();

        /// <summary>
        /// This Constructor should only be called in Helper.cs when wrapping Bewegungen under a BetriebsPruefungSessionImpl. It reinterpretes
        /// the TAnlBewegung object within a Parent BetriebsPruefungSessionImpl to a new TempBelegDaten object representing the Bewegung. 
        /// No lifecycle management of the Bewegungen is managed except its container object BetriebsPruefungSessionImpl,
        /// therefore no lifetime management is done here. Do not call it in any other situation.  
        /// Lifetime of the Bewegung is the lifetime of the container BetriebsPruefungSessionImpl which is the lifetime of its parent C#-object.
        /// </summary>
        /// <param name="pBelegDaten"></param>
        /// <param name="sCurrentBbsUser"></param>
        public BewegungBetriebsPruefung(BelegDaten* pBelegDaten, PtString* sCurrentBbsUser) : 
          base(pBelegDaten, sCurrentBbsUser)
        {

        }

        /// <summary>
        /// Only the borrowing constructor exists, so there is nothing of its own to free. The base
        /// still runs in both paths.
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

   }

}
