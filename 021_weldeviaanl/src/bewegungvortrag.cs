/*
 * Extends Bewegung with carry-forward values that are read from and written to the native movement
 * returned by GetTAnlBewegung. Both properties convert between the decimal that callers use and
 * the double that the native object stores, so a decimal with more significant digits than a
 * double can hold is rounded on the way in. Disposal adds no cleanup of its own and defers to
 * Bewegung.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using ANL;

namespace weldeviaanl
{
    /// <summary>
    /// Summary description for BewegungVortrag.
    /// </summary>
    public unsafe class BewegungVortrag : Bewegung, IBewegungVortrag
    {
        //...........................................
        // IVortragFoerderung
        //...........................................
        private System.Collections.Generic.List<VortragFoerderung> _foerderungenList = new System.Collections.Generic.List<VortragFoerderung>();
        //...........................................
        // IVortragAKHKAbzug
        //...........................................
        private System.Collections.Generic.List<VortragAKHKAbzug> _akhkAbzugList = new System.Collections.Generic.List<VortragAKHKAbzug>();
        //...........................................
        // IVortragSonderAfA
        //...........................................
        private VortragSonderAfA _vortragSonderAfA = new VortragSonderAfA();
        /// <summary>
        /// Both branches only call Bewegung.Dispose, which runs Bewegung's ReleaseReferences and
        /// then the base disposal.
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

        /// <summary>
        /// (V02) moved
        /// </summary>
        public virtual decimal VortragTeilwertAfA
        {
            get
            {
              // Convert.ToDecimal throws OverflowException if the native double is NaN, infinite,
              // or outside the decimal range.
              decimal _result = Convert.ToDecimal(this.GetTAnlBewegung()->GetAfATw());
              GC.KeepAlive(this);
              return _result;
            }
            set
            {
              // Example: 1234.56m becomes the double 1234.56 and is stored on the native movement;
              // reading it back passes through Convert.ToDecimal again.
              GetTAnlBewegung()->SetAfATw(Convert.ToDouble(value));
              GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// (V03) moved
        /// </summary>
        public virtual decimal VortragAKHKAbzug
        {
            get
            {
              // Uses the same double-to-decimal path as VortragTeilwertAfA.
              decimal _result = Convert.ToDecimal(this.GetTAnlBewegung()->GetAkhkAbzug());
              GC.KeepAlive(this);
              return _result;
            }
            set
            {
              GetTAnlBewegung()->SetAkhkAbzug(Convert.ToDouble(value));
              GC.KeepAlive(this);
            }
        }

   }

}
