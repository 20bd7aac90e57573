using System;
using WeldeVia.Definitions;

namespace weldevia
{
	public partial class Wuerfel
	{
		public unsafe Wuerfel(TMandant* pTMandant)
		{
			try
			{
				this.m_pTMandant = pTMandant;
				if (pTMandant != null)
				{
					Module1.TObject_AddRef((TObject*)pTMandant);
					this.m_pTWuerfel = Module1.TWuerfel_Open(pTMandant);
					if (this.m_pTWuerfel != null)
						Module1.TObject_AddRef((TObject*)this.m_pTWuerfel);
				}
				System.GC.KeepAlive(this);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// The cube of the client for the range and date; null when the client has no cube.
		/// </summary>
		public virtual unsafe ICube GetCube(String bereich, DateTime date, Auswertungskreis auswertungskreis, Int32 kst, Int32 kostkreis)
		{
			if (this.m_pTWuerfel == null)
				return null;
			TDataInterface* pTInterface = Module1.TDataInterface_Open(this.m_pTWuerfel, bereich, date, auswertungskreis != null ? (uint)auswertungskreis.Nummer : 0u, kst, kostkreis);
			ICube cube = new Cube(this.m_pTWuerfel, pTInterface);
			System.GC.KeepAlive(this);
			return cube;
		}
	}

	public partial class WuerfelAnsicht
	{
		/// <summary>
		/// The cube tool of the current client, opened on first use.
		/// </summary>
		protected unsafe TWuerfelAktTool* GetTool()
		{
			if (this.m_pAktTool == null)
			{
				TMandant* pMandant = this.m_pMandant != null || this.m_Mandant == 0 ? this.m_pMandant : Module1.GetMandant(this.m_Mandant);
				if (pMandant != null)
				{
					this.m_pAktTool = Module1.TWuerfelAktTool_Open(pMandant);
					if (this.m_pAktTool != null)
						Module1.TObject_AddRef((TObject*)this.m_pAktTool);
				}
				if (pMandant != this.m_pMandant)
					CLI.CppDelete_t(pMandant);
			}
			return this.m_pAktTool;
		}
	}
}
