/*
 * Walks a ZeilenLiquiditaetSonstige collection by position, asking it for one row per index
 * through GetAt. MoveNext advances the index, stores what GetAt returns as Current and stops the
 * enumeration at the first null, so no count is consulted.
 */
using System.Collections.Generic;
using WeldeVia.Definitions.Controlling;

using System;
using System.Collections;
namespace weldeviacontrolling {
   internal class ZeilenLiquiditaetSonstigeEnumerator : IEnumerator<IZeile> {

      private int m_CurrentPos;
      private IZeile _current;
      private ZeilenLiquiditaetSonstige _ZeilenLiquiditaetSonstige;

      public ZeilenLiquiditaetSonstigeEnumerator(ZeilenLiquiditaetSonstige zeilenliquiditaetsonstige) {
         _ZeilenLiquiditaetSonstige = zeilenliquiditaetsonstige;
         // Starting at -1 makes the first MoveNext ask for index 0.
         this.m_CurrentPos = -1;
         this._current = null;
      }


      public virtual IZeile Current {
         get {
            return this._current;
         }
      }

      object IEnumerator.Current {
         get {
            return Current;
         }
      }

      public virtual bool MoveNext() {
         IZeile _tmp1;
         // Pre-increment: position -1 becomes 0 on the first call, 1 on the second, and so on.
         _tmp1 = this._ZeilenLiquiditaetSonstige.GetAt(++this.m_CurrentPos);
         this._current = _tmp1;
         return _tmp1 != null;
      }

      public virtual void Reset() {
         this.m_CurrentPos = -1;
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
      protected virtual void Dispose(bool disposing) {
      }

      public void Dispose() {
         this.Dispose(true);
         GC.SuppressFinalize(this);
      }
   }
}
