using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace talrolio
{
	public partial class Buchung
	{
		/// <summary>Die Herkunft der Buchung, aus dem nativen Wert über ConvertHerkunft.</summary>
		public virtual unsafe WeldeVia.Definitions.Fibu.Buchungsherkunft Herkunft
		{
			get
			{
				WeldeVia.Definitions.Fibu.Buchungsherkunft result = WeldeVia.Definitions.Fibu.Buchungsherkunft.NIX;
				FibuBelegI* pTFibuBeleg = m_pTFibuBeleg;
				if (pTFibuBeleg != null && pTFibuBeleg->m_pBuchung != null)
				{
					result = ConvertHerkunft((eBuchungsherkunft)pTFibuBeleg->m_pBuchung->Herkunft);
				}
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>Die Buchungsdetails; der Zugriff auf die Details wird beim ersten Aufruf geholt.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe IEnumerator GetEnumerator()
		{
			if (m_pTBuAccess == null && m_pTFibuBeleg != null)
			{
				m_pTBuAccess = Module1.FibuBelegI_GetBuchungsAccess(m_pTFibuBeleg);
				if (m_pTBuAccess != null)
				{
					NativeApi.AddRef(m_pTBuAccess);
				}
			}
			return new BuchungEnumerator(this, m_pTBuAccess);
		}

		protected partial class BuchungEnumerator
		{
			/// <summary>Ein neues Detail an der aktuellen Stelle; null vor dem Anfang und hinter dem Ende.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected unsafe object GetCurrent()
			{
				BuchungsDetail result = null;
				TBuchungsAccess* pTBuAccess = m_pTBuAccess;
				if (pTBuAccess != null)
				{
					TBuchungsAccess.BuchungsInfo* pInfo = Module1.TBuchungsAccess_GetInfo(pTBuAccess, m_lCurrentPos);
					if (pInfo != null)
					{
						try
						{
							result = new BuchungsDetail(_parentBuchung, pInfo);
						}
						finally
						{
							Module1.delete(pInfo, 528u);
						}
					}
				}
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
