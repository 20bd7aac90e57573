/*
 * Reads text, date and address fields from native contact objects by field name and assembles them
 * into managed views of a business partner. Kontakt.Text looks in the partner, or in the branch
 * record when there is no partner, and repeats the lookup on the fallback contact when the field
 * is empty; the firm and person variants read only their partner and have no fallback. Address and
 * communication lists are built by walking the partner's numbered child records, each deleted
 * after its fields are copied.
 */
using System;
using System.Collections.Generic;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;

namespace weldevia
{
	public partial class Kontakt
	{
		/// <summary>
		/// Text des Feldes feld des nativen Objekts p; "" ohne Objekt oder Wert.
		/// </summary>
		internal static unsafe string Feld(void* p, string feld)
		{
			if (p == null)
				return "";
			using (StringConvert converter = new StringConvert(Module1.Text(p, feld)))
				return converter;
		}

		internal static unsafe DateTime? DatumFeld(void* p, string feld)
		{
			if (p == null)
				return null;
			PtDate datum = Module1.DatumFeld(p, feld);
			// Year 0 returns null; any other year builds a DateTime from year, month and day with
			// no time part.
			return datum.Year == 0 ? (DateTime?)null : new DateTime(datum.Year, datum.Month, datum.Day);
		}

		internal static unsafe Adresse GetAdresse(void* p)
		{
			// With p null every field comes back as "", so the result is never null.
			return new Adresse { Strasse = Feld(p, "Strasse"), Postleitzahl = Feld(p, "Plz"), Ort = Feld(p, "Ort"), Land = Feld(p, "Land") };
		}

		/// <summary>
		/// Feld des Partners (oder der Zusatzadresse); ist es leer, das des Ersatzkontakts.
		/// </summary>
		protected unsafe string Text(string feld)
		{
			string text = Feld(m_pGeschaeftspartner != null ? (void*)m_pGeschaeftspartner : m_pTFiliale, feld);
			// Only an empty string triggers the fallback, and a fallback contact can have its own
			// fallback, so the lookup may chain.
			if (text == "" && m_kontaktFallback != null)
				text = m_kontaktFallback.Text(feld);
			System.GC.KeepAlive(this);
			return text;
		}

		protected unsafe List<Adresse> GetAdressen()
		{
			List<Adresse> list = new List<Adresse>();
			// The branch address, when present, always comes first, ahead of the partner's own
			// addresses in child order.
			if (m_pTFiliale != null)
				list.Add(GetAdresse(m_pTFiliale));
			TFiliale* p;
			for (int i = 0; m_pGeschaeftspartner != null && (p = Module1.Kind<TFiliale>(m_pGeschaeftspartner, "Adresse", i)) != null; i++)
			{
				list.Add(GetAdresse(p));
				CLI.CppDelete_t(p);
			}
			System.GC.KeepAlive(this);
			return list;
		}

		protected unsafe List<Kommunikation> GetKommunikation()
		{
			List<Kommunikation> list = new List<Kommunikation>();
			TFiliale* p;
			for (int i = 0; m_pGeschaeftspartner != null && (p = Module1.Kind<TFiliale>(m_pGeschaeftspartner, "Kommunikation", i)) != null; i++)
			{
				list.Add(new Kommunikation { Art = Feld(p, "Art"), Wert = Feld(p, "Wert") });
				CLI.CppDelete_t(p);
			}
			System.GC.KeepAlive(this);
			return list;
		}
	}

	public partial class KontaktFirma
	{
		protected unsafe string Text(string feld)
		{
			string text = Kontakt.Feld(this.GetGeschaeftspartner(), feld);
			System.GC.KeepAlive(this);
			return text;
		}
	}

	public partial class KontaktPerson
	{
		protected unsafe string Text(string feld)
		{
			string text = Kontakt.Feld(this.GetGeschaeftspartner(), feld);
			System.GC.KeepAlive(this);
			return text;
		}

		protected unsafe DateTime? Datum(string feld)
		{
			DateTime? datum = Kontakt.DatumFeld(this.GetGeschaeftspartner(), feld);
			System.GC.KeepAlive(this);
			return datum;
		}
	}

	public partial class Kind
	{
		/// <summary>
		/// Kontaktdaten des Kindes; fehlende Angaben kommen vom Partner, zu dem es gehört.
		/// </summary>
		protected unsafe IKontakt GetKontakt()
		{
			TGeschaeftspartner* p = Module1.TKind_GetGeschaeftspartner(m_pKind);
			IKontakt kontakt = p == null ? null : new Kontakt(p, m_pGPFallback);
			System.GC.KeepAlive(this);
			return kontakt;
		}
	}
}
