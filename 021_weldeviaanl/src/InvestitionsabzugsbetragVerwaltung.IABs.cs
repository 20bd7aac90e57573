/*
 * Holds a project pointer and the native IAB list fetched for the filter's Papierkorb flag, with a
 * reference on each. ReleaseNative gives both references back and nulls the fields. GetIAB wraps
 * one list entry chosen by index.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
	using ANL;

	public partial class InvestitionsabzugsbetragVerwaltung
	{
		/// <summary>
		/// Constructor: die IABs des Projekts zum Filter (mit oder ohne Papierkorb).
		/// </summary>
		public unsafe InvestitionsabzugsbetragVerwaltung(TAnlProjectImp* pTAnlProject, IABFilter filter)
		{
			Boolean bContructed = false;
			try
			{
				_filter = filter;
				m_pTAnlProjekt = pTAnlProject;
				if (pTAnlProject != null)
					pTAnlProject->IncRefcount();
				// Only the filter's Papierkorb flag reaches the native side; the whole filter is
				// kept in _filter.
				m_pIABVerwaltung = AnlNative.GetIABVerwaltung(pTAnlProject, filter.Papierkorb);
				((TObject*)m_pIABVerwaltung)->InkrementiereReferenzzaehlung();
				GC.KeepAlive(this);
				bContructed = true;
			}
			finally
			{
				if (!bContructed)
					base.Dispose(true);
			}
		}

		private unsafe void ReleaseNative()
		{
			if (m_pIABVerwaltung != null)
				((TObject*)m_pIABVerwaltung)->DekrementiereReferenzzaehlung();
			// Nulling each field after its release makes a second ReleaseNative call do nothing.
			m_pIABVerwaltung = null;
			if (m_pTAnlProjekt != null)
				m_pTAnlProjekt->ReleaseRef();
			m_pTAnlProjekt = null;
		}

		/// <summary>
		/// Liefert den IAB an der Stelle index (0 bis GetAnzahlIABs() - 1), sonst null.
		/// </summary>
		public virtual unsafe IInvestitionsabzugsbetrag GetIAB(uint index)
		{
			TAnlInvestitionsabzugsbetrag* pTIAB = m_pIABVerwaltung->GibIAB(index);
			// Each call builds a new wrapper, so two calls with the same index return separate
			// objects that share the project pointer.
			Investitionsabzugsbetrag iab = pTIAB == null ? null : new Investitionsabzugsbetrag(m_pTAnlProjekt, pTIAB);
			GC.KeepAlive(this);
			return iab;
		}
	}
}
