/*
 * Enumerates the rows of a ZeilenVerwaltung by index, fetching each one with GetAt; a null result
 * ends the walk and also becomes Current.
 */
using System.Collections.Generic;
using WeldeVia.Definitions.Controlling;

using System;
using System.Collections;
namespace weldeviacontrolling {
   internal class ZeilenVerwaltungEnumerator : IEnumerator<IZeile> {

      private int m_CurrentPos;
      private IZeile _current;
      private ZeilenVerwaltung _zeilenverwaltung;

      public ZeilenVerwaltungEnumerator(ZeilenVerwaltung zeilenverwaltung) {
         _zeilenverwaltung = zeilenverwaltung;
         this.m_CurrentPos = -1;
         this._current = null;
      }


      /// <summary>
      /// Holds the row fetched by the latest MoveNext; before the first call it is null.
      /// </summary>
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
         _tmp1 = this._zeilenverwaltung.GetAt(++this.m_CurrentPos);
         this._current = _tmp1;
         return _tmp1 != null;
      }

      /// <summary>
      /// Only the position is rewound, so the next MoveNext fetches index 0 again.
      /// </summary>
      public virtual void Reset() {
         this.m_CurrentPos = -1;
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptionsAttribute()]
      protected virtual void Dispose(bool disposing) {
      }

      /// <summary>
      /// Dispose(bool) has an empty body, so disposing releases nothing.
      /// </summary>
      public void Dispose() {
         this.Dispose(true);
         GC.SuppressFinalize(this);
      }
   }
}
