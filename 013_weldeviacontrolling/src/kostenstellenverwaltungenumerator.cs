/*
 * Iterates a KostenstellenVerwaltung's cost centres as IKostenstelle values by calling GetAt with
 * an index that grows by one on each MoveNext. The sequence ends at the first null GetAt returns,
 * and the enumerator keeps a reference to the collection rather than a copy, so each GetAt reads
 * it as it is at that moment.
 */
using System.Collections.Generic;
using WeldeVia.Definitions.Controlling;

using System;
using System.Collections;
namespace weldeviacontrolling {
   internal class KostenstellenVerwaltungEnumerator : IEnumerator<IKostenstelle> {

      private int m_CurrentPos;
      private IKostenstelle _current;
      private KostenstellenVerwaltung _kostenstellenverwaltung;

      public KostenstellenVerwaltungEnumerator(KostenstellenVerwaltung kostenstellenverwaltung) {
         _kostenstellenverwaltung = kostenstellenverwaltung;
         this.m_CurrentPos = -1;
         this._current = null;
      }


      public virtual IKostenstelle Current {
         get {
            return this._current;
         }
      }

      /// <summary>
      /// The non-generic Current forwards to the typed property, so both report the same cost
      /// centre.
      /// </summary>
      object IEnumerator.Current {
         get {
            return Current;
         }
      }

      public virtual bool MoveNext() {
         IKostenstelle _tmp1;
         _tmp1 = this._kostenstellenverwaltung.GetAt(++this.m_CurrentPos);
         this._current = _tmp1;
         // Returning false here also leaves Current at null.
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
