/*
 * Holds native references to an ANL.TAnlWj object and an inventory administration object, and
 * enumerates the latter through AnlInventurverwaltungEnumerator. Class_Destructor releases the
 * administration reference before the TAnlWj reference and nulls each pointer, so a second
 * disposal releases nothing. Both disposal paths call it before base.Dispose.
 */
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;
using weldevia;
using System.Collections;
using System.Runtime.ExceptionServices;

namespace weldeviaanl
{
	internal unsafe partial class AnlInventurverwaltung : DorrinexConnectObject,
	                                              IAnlInventurVerwaltung
	{
		private ANL.TAnlWj* m_pTAnlWj;
		private ANL.TAnlInventurVerwaltung* m_pTInventurVerwaltung;

		private IAnlInventur _defaultInventur;

		private void DisposeManaged()
		{
			Class_Destructor();
		}

		private void Class_Destructor()
		{
			if (m_pTInventurVerwaltung != null) AnlNative.ReleaseObject((TObject*)m_pTInventurVerwaltung);
			m_pTInventurVerwaltung = null;
			
			if (m_pTAnlWj != null) AnlNative.ReleaseObject((TObject*)m_pTAnlWj);
			m_pTAnlWj = null;
		}

		#region IEnumerable<IAnlInventur>-Objekt

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public virtual IEnumerator<IAnlInventur> GetEnumerator()
		{
			// A new enumerator is built over the stored pointer on each call; nothing is cached
			// here.
			return new AnlInventurverwaltungEnumerator(m_pTInventurVerwaltung);
		}

		#endregion

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if ((disposing))
			{
				try {
					DisposeManaged();
				}
				finally {
					base.Dispose(true);
				}
			}
			else
			{
				try {
					Class_Destructor();
				} finally {
					base.Dispose(false);
				}
			}
		}
	}
}
