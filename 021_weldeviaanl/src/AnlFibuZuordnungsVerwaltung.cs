using System;
using WeldeVia.Definitions.Anl;

///////////////////////////////////////////////////////////////////////////////
// Klassennamen   : AnlFibuZuordnungsVerwaltung, AnlKostVerwaltung, FoerdergeberVerwaltung
// Beschreibung   : Verwaltung der FiBu-Kontenzuordnungen eines Jahres, der Kostenstellen/-träger
//                  und der Fördergeber eines Projekts.
///////////////////////////////////////////////////////////////////////////////
namespace weldeviaanl
{
	using ANL;
	using weldevia;

	/// <summary>
	/// Verwaltung der FiBu-Kontenzuordnungen eines Wirtschaftsjahrs.
	/// </summary>
	public class AnlFibuZuordnungsVerwaltung : DorrinexConnectObject, IAnlFibuZuordnungsVerwaltung
	{
		private unsafe TAnlWj* m_pTAnlWj;

		public unsafe AnlFibuZuordnungsVerwaltung(TAnlWj* pTAnlWj)
		{
			m_pTAnlWj = pTAnlWj;
			if (pTAnlWj != null)
				((TObject*)pTAnlWj)->InkrementiereReferenzzaehlung();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Anzahl der Kontenzuordnungen des Jahres.
		/// </summary>
		public virtual unsafe int GetAnzahl()
		{
			int iRet = AnlNative.GetFibuZuordnungAnzahl(m_pTAnlWj);
			GC.KeepAlive(this);
			return iRet;
		}

		private unsafe void ReleaseNative()
		{
			if (m_pTAnlWj != null)
				((TObject*)m_pTAnlWj)->DekrementiereReferenzzaehlung();
			m_pTAnlWj = null;
		}

		protected override void Dispose(bool bDestructing)
		{
			try
			{
				ReleaseNative();
			}
			finally
			{
				base.Dispose(bDestructing);
			}
		}
	}

	/// <summary>
	/// Verwaltung der Kostenstellen bzw. Kostenträger eines Wirtschaftsjahrs.
	/// </summary>
	public class AnlKostVerwaltung : DorrinexConnectObject
	{
	}

	/// <summary>
	/// Verwaltung der Fördergeber eines Projekts.
	/// </summary>
	public class FoerdergeberVerwaltung : DorrinexConnectObject, IFoerdergeberVerwaltung
	{
		private unsafe TAnlProjectImp* m_pTAnlProject;

		public unsafe FoerdergeberVerwaltung(TAnlProjectImp* pTAnlProject)
		{
			m_pTAnlProject = pTAnlProject;
			if (pTAnlProject != null)
				pTAnlProject->IncRefcount();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Name des Fördergebers mit der Nummer, null wenn es ihn nicht gibt.
		/// </summary>
		public virtual unsafe string GetName(ulong nummer)
		{
			string name = m_pTAnlProject == null ? null : AnlNative.GetFoerdergeberName(m_pTAnlProject, nummer);
			GC.KeepAlive(this);
			return name;
		}

		private unsafe void ReleaseNative()
		{
			if (m_pTAnlProject != null)
				m_pTAnlProject->ReleaseRef();
			m_pTAnlProject = null;
		}

		protected override void Dispose(bool bDestructing)
		{
			try
			{
				ReleaseNative();
			}
			finally
			{
				base.Dispose(bDestructing);
			}
		}
	}
}
