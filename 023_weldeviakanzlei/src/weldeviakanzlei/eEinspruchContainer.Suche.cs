namespace weldeviakanzlei
{
	using System.Collections.Generic;
	using System.Linq;
	using WeldeVia.Definitions.Enums;
	using WeldeVia.Kanzlei;

	public partial class eEinspruchContainer
	{
		public virtual uint StandortNr
		{
			get
			{
				return m_currentStandortNr;
			}
			set
			{
				m_currentStandortNr = value;
			}
		}

		public virtual IList<IeEinspruch> GetEinsprueche(int mandantNr)
		{
			return Suche(mandantNr, 0, null);
		}

		public virtual IList<IeEinspruch> GetEinsprueche(int mandantNr, eEinspruchType typ)
		{
			return Suche(mandantNr, 0, typ);
		}

		public virtual IeEinspruch GetEinspruch(int einspruchsNr)
		{
			return Suche(0, einspruchsNr, null).FirstOrDefault();
		}

		/// <summary>
		/// The objections of the firm at the current site. One that was sent holds its order and takes
		/// its status from it; with a type only those whose document maps to it.
		/// </summary>
		protected unsafe List<IeEinspruch> Suche(int mandantNr, int einspruchsNr, eEinspruchType? typ)
		{
			List<IeEinspruch> list = new List<IeEinspruch>();
			if (m_pTKanzlei == null)
			{
				return list;
			}
			TeEinspruch* p;
			for (int i = 0; (p = NativeMethods.GetEinspruch(m_pTKanzlei, m_currentStandortNr, mandantNr, einspruchsNr, i)) != null; i++)
			{
				eEinspruch einspruch = new eEinspruch(p);
				if (typ != null && MapDocumentType(NativeMethods.GetEinspruchDocumentType(p)) != typ)
				{
					einspruch.Dispose();
					continue;
				}
				TAuftrag* pAuftrag = NativeMethods.GetEinspruchAuftrag(p);
				if (pAuftrag != null)
				{
					einspruch.SetAuftrag(pAuftrag);
					einspruch.Einspruchstatus = MapAuftragsstatus(NativeMethods.GetAuftragsstatus(pAuftrag));
				}
				list.Add(einspruch);
			}
			return list;
		}
	}
}
