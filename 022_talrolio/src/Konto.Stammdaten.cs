/*
 * Read accessors for native account and contact-person data. Each accessor copies its native
 * pointer into a local and returns a neutral default (0 or an empty string) when that pointer is
 * null. Native text is converted through a StringConvert that is disposed right after the copy.
 * GC.KeepAlive(this) keeps the object reachable until the native call has returned.
 */
using System;
using Dorrinex.CLI.Base;

namespace talrolio
{
	public partial class Konto
	{
		protected unsafe ulong GetNummer()
		{
			ulong result = 0;
			var pTFibuKonto = m_pTFibuKonto;
			if (pTFibuKonto != null)
				result = dorrinex.TFibuKonto_GetNummer(pTFibuKonto);
			GC.KeepAlive(this);
			return result;
		}

		protected unsafe string GetKurzbezeichnung()
		{
			string result = "";
			var pTFibuKonto = m_pTFibuKonto;
			// "Kurz" and "Lang" choose which text of the account is read; both descriptions go
			// through the same native call.
			if (pTFibuKonto != null)
				using (var conv = new StringConvert(dorrinex.TFibuKonto_GetText(pTFibuKonto, "Kurz")))
					result = conv;
			GC.KeepAlive(this);
			return result;
		}

		protected unsafe string GetLangbezeichnung()
		{
			string result = "";
			var pTFibuKonto = m_pTFibuKonto;
			if (pTFibuKonto != null)
				using (var conv = new StringConvert(dorrinex.TFibuKonto_GetText(pTFibuKonto, "Lang")))
					result = conv;
			GC.KeepAlive(this);
			return result;
		}
	}

	public partial class SachKontoExt
	{
		protected unsafe ulong GetReferenzkontoNr()
		{
			ulong result = 0;
			var pTFibuKonto = m_pTFibuKonto;
			if (pTFibuKonto != null)
				result = dorrinex.TFibuKonto_GetReferenzkontoNr(pTFibuKonto);
			GC.KeepAlive(this);
			return result;
		}
	}

	public partial class PersKontoAnsprechpartner
	{
		public virtual bool IsAbstract { get { return false; } }

		/// <summary>
		/// Builds a new contact object on every read, so two reads give distinct objects, each
		/// holding the name as it was at that call.
		/// </summary>
		public virtual WeldeVia.Definitions.IKontaktPerson PersonDaten { get { return new PersKontoAnsprechpartnerKontakt(GetAnsprechpartnerName()); } }

		protected unsafe string GetAnsprechpartnerName()
		{
			string result = "";
			if (m_pTPersKonto != null)
				using (var conv = new StringConvert(dorrinex.TPersonenKonto_GetAnsprechpartner(m_pTPersKonto)))
					result = conv;
			GC.KeepAlive(this);
			return result;
		}
	}

	public partial class PersKontoAnsprechpartnerKontakt
	{
		public virtual bool IsAbstract { get { return false; } }
	}
}
