/*
 * Wraps a native fiscal-year object for the site management of that year. The constructor stores
 * the pointer and raises its reference count, and ReleaseNative lowers it again. Dispose(true)
 * reaches ReleaseNative through DisposeManaged, while Dispose(false) calls it directly; both then
 * call the base Dispose. The non-generic enumerator forwards to the typed GetEnumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using WeldeVia.Definitions.Anl;

///////////////////////////////////////////////////////////////////////////////
// Dateiname      : AnlStandortVerwaltung.cs 
// Beschreibung : Verwaltungsklasse für die Standorte eines AnlWirtschaftsjahrs.
///////////////////////////////////////////////////////////////////////////////
namespace weldeviaanl
{
	using Dorrinex.CLI.Base;
	using System.Runtime.CompilerServices;
	using unsigned = System.UInt32;
	using SP_Numerische_Gebiete = System.Int32;
	using TAnlDatum = System.UInt32;
	using TAnlJahr = System.Int32;
	using ANL;
	using weldevia;
	using WeldeVia;
	using WeldeVia.Definitions.Anl;
	using System.Runtime.ExceptionServices;

	/// <summary>
	/// Verwaltung für die Standorte eines Wirtschaftsjahrs
	/// </summary>
	public partial class AnlStandortVerwaltung : DorrinexConnectObject, IAnlStandortVerwaltung
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		public unsafe AnlStandortVerwaltung(TAnlWj* pTAnlWj)
		{
			// The flag stays false if the assignment or the increment throws, and the finally
			// block then disposes the base, so a half-built object is released.
			Boolean bContructed = false;
			try
			{
				// TAnlWj-Zeiger zuweisen (Haupt-WJ).
				m_pTAnlWj = pTAnlWj;

				// A null year is accepted and gets no increment, and ReleaseNative skips null in
				// the same way, so increments and decrements stay paired.
				if (pTAnlWj != null)
					((TObject*)pTAnlWj)->InkrementiereReferenzzaehlung(); // Referenzzählung des Objekts hochsetzen.

				GC.KeepAlive(this);
				bContructed = true;
			}
			finally
			{
				if (!bContructed)
					base.Dispose(true);
			}
		}

		private void DisposeManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// Gibt die Referenz auf das Wirtschaftsjahr frei.
		/// </summary>
		private unsafe void ReleaseNative()
		{
			// Setting the field to null after the decrement turns a repeated release into a no-op,
			// so the count never drops twice.
			TAnlWj* pTAnlWj = m_pTAnlWj;
			if (pTAnlWj != null)
				((TObject*)pTAnlWj)->DekrementiereReferenzzaehlung();
			m_pTAnlWj = null;
		}

		/// <summary>
		/// Destruktor.
		/// </summary>
		protected override void Dispose(bool bDestructing)
		{
			// The base Dispose sits in finally blocks, so it runs even if the native release
			// throws.
			if (bDestructing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseNative();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#region Old Stuff :-)
		private unsafe TAnlWj* m_pTAnlWj;
		#endregion

	}

}
