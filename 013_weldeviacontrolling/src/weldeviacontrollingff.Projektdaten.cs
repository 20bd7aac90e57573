/*
 * Reads and writes the controlling data of a client through native objects held as raw pointers.
 * ControllingProject loads the native project of a client number and hands out Kostkreis wrappers
 * for its cost circles. A Kostkreis reads rows, financings and investments, and computes values
 * through a calculator it creates on first use. ControllingCashManagement reads and replaces child
 * lists of its own m_pTProject. Lists are read by asking for child 0, 1, 2 … until none comes
 * back, copying each child's fields into a managed object and releasing the child with delete.
 * Writes append children, often after removing the matching ones, so a list is replaced as a
 * whole.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Dorrinex.CLI.Base;

using weldevia;

using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling;

/// <summary>
/// Second half: the project is created by weldevia's IMandant.GetProject, which calls LoadMandant;
/// cost circles, fiscal years, alternative plans and the licence flags over the native project.
/// </summary>
public partial class ControllingProject
{
	/// <summary>Loads the controlling data of the client; false when the client has none.</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public virtual unsafe bool LoadMandant(IMandant mandant, int prj, int vj)
	{
		// ReleaseNative runs before the load, so it runs even when the client is null or the load
		// fails and false is returned.
		ReleaseNative();
		// A null client skips the load altogether and takes the same false path as a client
		// without controlling data.
		TKostProjectImp* ptr = mandant == null ? null : Module1.TKostProjectImp_Load(mandant.MandantNr);
		if (ptr == null)
		{
			return false;
		}
		// One reference is taken for the pointer kept in m_pTProject; every later member of this
		// class reads through that field.
		Module1.TObject_AddRef((TObject*)ptr);
		m_pTProject = ptr;
		return true;
	}

	public virtual unsafe DateTime Prognosedatum
	{
		get
		{
			// Reads the field Prognosedatum of the native project; the setter writes the same
			// field. KeepAlive holds this wrapper reachable until the native call has returned.
			DateTime result = Module1.Datum(m_pTProject, "Prognosedatum");
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			Module1.SetFeld(m_pTProject, "Prognosedatum", value);
			GC.KeepAlive(this);
		}
	}

	public virtual bool IsFinanzManager
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// The licence checks pass Module1.Lizenz only a feature name and no project pointer,
			// so they can be asked before LoadMandant and need no KeepAlive.
			return Module1.Lizenz("Finanzmanager");
		}
	}

	public virtual bool HasControllingLizenz
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.Lizenz("Controlling");
		}
	}

	public virtual bool HasControllingProLizenz
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return Module1.Lizenz("ControllingPro");
		}
	}

	public virtual unsafe IKostkreis GetKostkreisAt(int index)
	{
		// An index past the last cost circle makes Kind return null, and the caller gets null.
		// Otherwise the pointer goes to the Kostkreis wrapper and is not deleted here, unlike the
		// children read below.
		TBasisKostKreis* ptr = Module1.Kind<TBasisKostKreis>(m_pTProject, "Kostkreis", index);
		GC.KeepAlive(this);
		if (ptr != null)
		{
			return new Kostkreis(ptr);
		}
		return null;
	}

	public virtual unsafe IWirtschaftsjahr GetWJAt(int pos)
	{
		TObject* ptr = Module1.Kind<TObject>(m_pTProject, "Wirtschaftsjahr", pos);
		if (ptr == null)
		{
			return null;
		}
		// The fiscal year's fields are copied into a managed object and the native child is
		// deleted straight after, so the result no longer depends on it. Bebucht goes through
		// SetBebucht, not a property.
		Wirtschaftsjahr wj = new Wirtschaftsjahr();
		wj.Beginn = Module1.Datum(ptr, "Beginn");
		wj.Ende = Module1.Datum(ptr, "Ende");
		wj.AktuellePeriode = (int)Module1.Zahl(ptr, "Periode");
		wj.Planjahr = Module1.Schalter(ptr, "Planjahr");
		wj.SetBebucht(Module1.Schalter(ptr, "Bebucht"));
		Module1.delete(ptr);
		GC.KeepAlive(this);
		return wj;
	}

	public virtual unsafe List<IAlternativPlan> GetAlternativPlaene()
	{
		List<IAlternativPlan> list = new List<IAlternativPlan>();
		TObject* ptr;
		// Asks for child 0, 1, 2 … until Kind returns null. The loop counter becomes the plan's
		// Index, so with three plans the Index values are 0, 1 and 2, matching their list
		// positions.
		for (int i = 0; (ptr = Module1.Kind<TObject>(m_pTProject, "AlternativPlan", i)) != null; i++)
		{
			AlternativPlan plan = new AlternativPlan();
			plan.Nummer = (int)Module1.Zahl(ptr, "Nr");
			// StringConvert turns the native text into a string on assignment and is disposed
			// right after, before the next field is read.
			using (StringConvert name = new StringConvert(Module1.Feld(ptr, "Name")))
			{
				plan.Bezeichnung = name;
			}
			using (StringConvert kurz = new StringConvert(Module1.Feld(ptr, "Kurzname")))
			{
				plan.KurzBezeichnung = kurz;
			}
			plan.Synchronisiert = (int)Module1.Zahl(ptr, "Synchronisiert");
			plan.Gesperrt = Module1.Schalter(ptr, "Gesperrt");
			plan.DatumGesperrt = Module1.Datum(ptr, "DatumGesperrt");
			plan.Index = i;
			plan.IsRisikoSimulation = Module1.Schalter(ptr, "Risikosimulation");
			plan.BasisPlan = (int)Module1.Zahl(ptr, "BasisPlan");
			list.Add(plan);
			// The child is released only after every field has been read into plan.
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
		return list;
	}
}

/// <summary>
/// Second half: number, names, cost centres, rows, values, evaluations, financing and investment
/// plans and the scheme containers of the cost circle.
/// </summary>
public partial class Kostkreis
{
	public unsafe TBasisKostKreis* GetTKostKreis()
	{
		// Hands out the raw pointer the wrapper holds; no reference is added here.
		return m_pTKK;
	}

	public virtual unsafe int KostKreisNr
	{
		get
		{
			// The cost circle number is read as a number field and cast to int.
			int result = (int)Module1.Zahl(m_pTKK, "Nr");
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe string GetBezeichnung(Fremdsprache Sprache)
	{
		// Sprachfeld builds the field name from "Name" and the language's number, so each
		// Fremdsprache reads its own name field. The text is converted before StringConvert is
		// disposed.
		using (StringConvert result = new StringConvert(Module1.Feld(m_pTKK, Module1.Sprachfeld("Name", (int)Sprache))))
		{
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual string GetBezeichnung()
	{
		// Reads the name stored for Fremdsprache.Standard.
		return GetBezeichnung(Fremdsprache.Standard);
	}

	/// <summary>Names longer than 200 characters are cut.</summary>
	public virtual unsafe void SetBezeichnung(Fremdsprache Sprache, string bez)
	{
		// A 250-character name is stored as its first 200 characters; a null name is passed on
		// unchanged.
		Module1.SetFeld(m_pTKK, Module1.Sprachfeld("Name", (int)Sprache), bez != null && bez.Length > 200 ? bez.Substring(0, 200) : bez);
		GC.KeepAlive(this);
	}

	public virtual void SetBezeichnung(string bez)
	{
		SetBezeichnung(Fremdsprache.Standard, bez);
	}

	public virtual unsafe int GesamtKSt
	{
		get
		{
			// Counts the Kostenstelle children of the native cost circle.
			int result = Module1.Anzahl(m_pTKK, "Kostenstelle");
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe IKostenstellenVerwaltung GetKostenstellen(DateTime? wj)
	{
		// The fiscal-year argument is ignored, as in GetZeilen.
		return new KostenstellenVerwaltung(Module1.Objekt<TKostStellen>(m_pTKK));
	}

	public virtual unsafe IZeilenVerwaltung GetExtraZeilen(ExtraZeileType extraZeileType, DateTime? wj)
	{
		// Each row type gets its own wrapper over the same cost circle pointer; any other
		// ExtraZeileType gives null.
		switch (extraZeileType)
		{
			case ExtraZeileType.LiquiditaetStruktur:
				return new ZeilenLiquiditaetStruktur(m_pTKK);
			case ExtraZeileType.LiquiditaetSonstige:
				return new ZeilenLiquiditaetSonstige(m_pTKK);
			case ExtraZeileType.LiquiditaetBilanz:
				return new ZeilenLiquiditaetBilanz(m_pTKK, null);
		}
		return null;
	}

	private unsafe TKostSpaltenCalc* GetCalc()
	{
		// The calculator is created on first use and kept in m_pTCalc. Every CalculateValue call
		// on this cost circle, including those made by the annual and range methods, reuses that
		// same calculator.
		if (m_pTCalc == null)
		{
			m_pTCalc = Module1.TKostSpaltenCalc_Create(m_pTKK);
		}
		return m_pTCalc;
	}

	public virtual unsafe int CalculateValue(out double value, int zeilennummer, int kostenstellennummer, IPS ips, BetragMenge betragMenge, DateTime date, Periode periode, int alternativplan)
	{
		double result = 0.0;
		// The native calculation writes through a pointer to the local result. Its return code is
		// passed back unchanged, and the methods below treat only 0 as success.
		int rc = Module1.TKostSpaltenCalc_Calc(GetCalc(), zeilennummer, kostenstellennummer, (int)ips, (int)betragMenge, date, (int)periode, alternativplan, &result);
		// value is set even when rc is not 0.
		value = result;
		GC.KeepAlive(this);
		return rc;
	}

	/// <summary>Twelve months from startDate.</summary>
	public virtual int CalculateAnnualValues(out double[] values, int zeilennummer, int kostenstellennummer, IPS ips, BetragMenge betragMenge, DateTime startDate, Periode periode, int alternativplan)
	{
		// Month i is startDate.AddMonths(i). From 31 January the second month is the last day of
		// February, since AddMonths keeps the day only where the month has it.
		values = new double[12];
		for (int i = 0; i < 12; i++)
		{
			int rc = CalculateValue(out values[i], zeilennummer, kostenstellennummer, ips, betragMenge, startDate.AddMonths(i), periode, alternativplan);
			// On the first non-zero code the method stops; that month keeps the value just
			// computed and the later months stay 0.
			if (rc != 0)
			{
				return rc;
			}
		}
		return 0;
	}

	/// <summary>values[row, month]: one row per entry of zeilennummern, summed over kostenstellennummern.</summary>
	public virtual int CalculateValuesRange(out double[,] values, int[] zeilennummern, int[] kostenstellennummern, IPS ips, BetragMenge betragMenge, DateTime startDate, Periode periode, int alternativplan, int monthCount)
	{
		// Rows are the first index and months the second. The array starts at zero, which is also
		// the result of every cell when kostenstellennummern is empty.
		values = new double[zeilennummern.Length, monthCount];
		for (int z = 0; z < zeilennummern.Length; z++)
		{
			for (int m = 0; m < monthCount; m++)
			{
				// Example: rows {10, 20}, cost centres {1, 2} and monthCount 3 make twelve calls.
				// values[1, 2] is the third-month value of row 20 for cost centre 1 plus that for
				// cost centre 2.
				foreach (int kst in kostenstellennummern)
				{
					int rc = CalculateValue(out double value, zeilennummern[z], kst, ips, betragMenge, startDate.AddMonths(m), periode, alternativplan);
					if (rc != 0)
					{
						// A failing call ends the whole range; cells already summed keep their
						// values and the rest stay 0.
						return rc;
					}
					values[z, m] += value;
				}
			}
		}
		return 0;
	}

	/// <summary>values[ips, row, month]: for each IPS value its plan of the same position (else 0), summed over kostenstellennummern.</summary>
	public virtual int CalculateFullRange(out double[,,] values, int[] zeilennummern, int[] kostenstellennummern, int[] ipsValues, int[] alternativplaene, BetragMenge betragMenge, DateTime startDate, Periode periode, int monthCount)
	{
		// Each IPS value fills one slice, using the plan at the same position of alternativplaene.
		// For ipsValues {0, 1, 2} and alternativplaene {3}, the slices use plans 3, 0 and 0.
		values = new double[ipsValues.Length, zeilennummern.Length, monthCount];
		for (int i = 0; i < ipsValues.Length; i++)
		{
			int rc = CalculateValuesRange(out double[,] range, zeilennummern, kostenstellennummern, (IPS)ipsValues[i], betragMenge, startDate, periode, i < alternativplaene.Length ? alternativplaene[i] : 0, monthCount);
			if (rc != 0)
			{
				return rc;
			}
			for (int z = 0; z < zeilennummern.Length; z++)
			{
				for (int m = 0; m < monthCount; m++)
				{
					// The row-by-month result is copied into slice i; a failure in a later slice
					// returns with the earlier slices already filled.
					values[i, z, m] = range[z, m];
				}
			}
		}
		return 0;
	}

	/// <summary>0 for the project currency, 1 for a target unit.</summary>
	public virtual unsafe int GetHausWaehrung(out string value)
	{
		// The currency text is read first and is always returned through value, whatever the
		// Zieleinheit switch says.
		using (StringConvert result = new StringConvert(Module1.Feld(m_pTKK, "Hauswaehrung")))
		{
			value = result;
		}
		int rc = Module1.Schalter(m_pTKK, "Zieleinheit") ? 1 : 0;
		GC.KeepAlive(this);
		return rc;
	}

	public virtual unsafe bool IsLiquiditaet
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// The switch Liquiditaet of the cost circle, returned as a one-byte boolean because of
			// the U1 marshalling attribute.
			bool result = Module1.Schalter(m_pTKK, "Liquiditaet");
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe bool IsKommune
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			bool result = Module1.Schalter(m_pTKK, "Kommune");
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe Kontenzuordnungen GetKontenZuordnungen(int kostenart, DateTime? wj)
	{
		Kontenzuordnungen result = new Kontenzuordnungen(kostenart);
		// Searches the row whose key is kostenart. When there is none the loop does not run, and
		// an empty Kontenzuordnungen for kostenart comes back.
		TObject* zeile = Module1.Suche<TObject>(m_pTKK, "Zeile", kostenart);
		TObject* ptr;
		for (int i = 0; zeile != null && (ptr = Module1.Kind<TObject>(zeile, "Kontenzuordnung", i)) != null; i++)
		{
			using (StringConvert integration = new StringConvert(Module1.Feld(ptr, "Integration")))
			using (StringConvert unterkonten = new StringConvert(Module1.Feld(ptr, "Unterkonten")))
			{
				// Each mapping takes, in this order, the Integration text, the Von–Bis range, the
				// Soll, Haben, Anfangsbestand and MitUnterkonten switches, and the Unterkonten
				// text.
				result.Add(new Kontenzuordnung(integration, Module1.Zahl(ptr, "Von"), Module1.Zahl(ptr, "Bis"), Module1.Schalter(ptr, "Soll"), Module1.Schalter(ptr, "Haben"),
					Module1.Schalter(ptr, "Anfangsbestand"), Module1.Schalter(ptr, "MitUnterkonten"), unterkonten));
			}
			Module1.delete(ptr);
		}
		// The row is released after all its mappings have been read and released.
		Module1.delete(zeile);
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>The financings of the plan starting on or after start, with their rates from start on.</summary>
	public virtual unsafe List<IFinanzierung> GetFinanzierungen(DateTime start, int alternativPlanIdx)
	{
		List<IFinanzierung> list = new List<IFinanzierung>();
		TObject* ptr;
		for (int i = 0; (ptr = Module1.Kind<TObject>(m_pTKK, "Finanzierung", i)) != null; i++)
		{
			// Only financings of the given plan whose start is on or after start are built; all
			// others are just released.
			if ((int)Module1.Zahl(ptr, "Plan") == alternativPlanIdx && Module1.Datum(ptr, "Start") >= start)
			{
				using (StringConvert name = new StringConvert(Module1.Feld(ptr, "Name")))
				{
					Finanzierung finanzierung = new Finanzierung((uint)Module1.Zahl(ptr, "Nr"), name, (ulong)Module1.Zahl(ptr, "Konto"), Module1.Datum(ptr, "Start"), (decimal)Module1.Betrag(ptr, "Betrag"));
					TObject* rate;
					for (int r = 0; (rate = Module1.Kind<TObject>(ptr, "Rate", r)) != null; r++)
					{
						// Rates are filtered by their own date, so a financing that qualifies
						// keeps only its rates dated on or after start.
						if (Module1.Datum(rate, "Datum") >= start)
						{
							finanzierung.Tilgungsplan.Add(new FinanzierungsRate(Module1.Datum(rate, "Datum"), (decimal)Module1.Betrag(rate, "Schuld"), (decimal)Module1.Betrag(rate, "Zins"), (decimal)Module1.Betrag(rate, "Tilgung")));
						}
						// Every rate child is released, whether it was taken or not.
						Module1.delete(rate);
					}
					list.Add(finanzierung);
				}
			}
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
		return list;
	}

	/// <summary>The investments of the plan starting on or after start, with their depreciation from start on.</summary>
	public virtual unsafe List<IInvestition> GetInvestitionen(DateTime start, int alternativPlanIdx)
	{
		List<IInvestition> list = new List<IInvestition>();
		TObject* ptr;
		for (int i = 0; (ptr = Module1.Kind<TObject>(m_pTKK, "Investition", i)) != null; i++)
		{
			// Same filter as the financings, the given plan and a start on or after start; the Ahk
			// amount becomes the investment's amount.
			if ((int)Module1.Zahl(ptr, "Plan") == alternativPlanIdx && Module1.Datum(ptr, "Start") >= start)
			{
				using (StringConvert name = new StringConvert(Module1.Feld(ptr, "Name")))
				{
					Investition investition = new Investition((uint)Module1.Zahl(ptr, "Nr"), name, (ulong)Module1.Zahl(ptr, "Konto"), Module1.Datum(ptr, "Start"), (decimal)Module1.Betrag(ptr, "Ahk"));
					TObject* rate;
					for (int r = 0; (rate = Module1.Kind<TObject>(ptr, "Rate", r)) != null; r++)
					{
						// Depreciation rows dated before start are left out of Abschreibungen.
						if (Module1.Datum(rate, "Datum") >= start)
						{
							investition.Abschreibungen.Add(new InvestitionsRate(Module1.Datum(rate, "Datum"), (decimal)Module1.Betrag(rate, "Buchwert"), (decimal)Module1.Betrag(rate, "Delta"), (decimal)Module1.Betrag(rate, "Afa")));
						}
						Module1.delete(rate);
					}
					list.Add(investition);
				}
			}
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
		return list;
	}

	public virtual unsafe IKostenStellenSchemenContainer GetKostenStellenSchemenContainer()
	{
		// The second argument picks the scheme kind: 0 here for the cost-centre schemes, 1 below
		// for the row schemes. The column schemes come from a separate object.
		return new KostenStellenSchemenContainer(Module1.TKostLayoutSchemen_Get(m_pTKK, 0));
	}

	public virtual unsafe IZeilenSchemenContainer GetZeilenSchemenContainer()
	{
		return new ZeilenSchemenContainer(Module1.TKostLayoutSchemen_Get(m_pTKK, 1));
	}

	public virtual unsafe ISpaltenSchemenContainer GetSpaltenSchemenContainer()
	{
		return new SpaltenSchemenContainer(Module1.Objekt<TKostSpaltenSchemen>(m_pTKK));
	}
}

/// <summary>
/// Second half: key figures, bank shares, transfers, short-term corrections and the settings string
/// of the cash management, kept with the controlling data of the client.
/// </summary>
public partial class ControllingCashManagement
{
	public virtual unsafe List<CashKennzahl> GetKennzahlen()
	{
		List<CashKennzahl> list = new List<CashKennzahl>();
		TObject* ptr;
		// Each key figure copies its Forderung switch and decodes its Aufteilung text into
		// WertAufteilung. Its Detail children are read the same way into DetailVerteilungen.
		for (int i = 0; (ptr = Module1.Kind<TObject>(m_pTProject, "Kennzahl", i)) != null; i++)
		{
			CashKennzahl kennzahl = new CashKennzahl();
			kennzahl.Forderung = Module1.Schalter(ptr, "Forderung");
			using (StringConvert aufteilung = new StringConvert(Module1.Feld(ptr, "Aufteilung")))
			{
				kennzahl.WertAufteilung.Decode(aufteilung);
			}
			TObject* detail;
			for (int d = 0; (detail = Module1.Kind<TObject>(ptr, "Detail", d)) != null; d++)
			{
				CashDetailVerteilung verteilung = new CashDetailVerteilung();
				using (StringConvert aufteilung = new StringConvert(Module1.Feld(detail, "Aufteilung")))
				{
					verteilung.WertAufteilung.Decode(aufteilung);
				}
				kennzahl.DetailVerteilungen.Add(verteilung);
				Module1.delete(detail);
			}
			list.Add(kennzahl);
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
		return list;
	}

	public virtual unsafe int SetKennzahlen(List<CashKennzahl> listKennzahlen)
	{
		// Every Kennzahl child is removed first, so the stored key figures become exactly the
		// list, in its order; an empty list leaves none. The method always returns 0.
		Module1.Entfernen(m_pTProject, "Kennzahl");
		foreach (CashKennzahl kennzahl in listKennzahlen)
		{
			SetKennzahl(kennzahl);
		}
		GC.KeepAlive(this);
		return 0;
	}

	/// <summary>Adds the key figure behind the others.</summary>
	public virtual unsafe int SetKennzahl(CashKennzahl kennzahl)
	{
		// Appends without removing anything, so calling this on its own adds a further key figure.
		// The Aufteilung texts are written with Encode, the counterpart of the Decode in
		// GetKennzahlen.
		TObject* ptr = Module1.Anhaengen(m_pTProject, "Kennzahl");
		Module1.SetFeld(ptr, "Forderung", kennzahl.Forderung);
		Module1.SetFeld(ptr, "Aufteilung", kennzahl.WertAufteilung.Encode());
		foreach (CashDetailVerteilung verteilung in kennzahl.DetailVerteilungen)
		{
			TObject* detail = Module1.Anhaengen(ptr, "Detail");
			Module1.SetFeld(detail, "Aufteilung", verteilung.WertAufteilung.Encode());
			// Each detail handle is released once its field is set; the key figure's handle is
			// released after all its details.
			Module1.delete(detail);
		}
		Module1.delete(ptr);
		GC.KeepAlive(this);
		return 0;
	}

	public virtual unsafe List<CashKwBankAnteil> GetBankenAufteilung(int kalenderwoche, DateTime date)
	{
		List<CashKwBankAnteil> list = new List<CashKwBankAnteil>();
		TObject* ptr;
		for (int i = 0; (ptr = Module1.Kind<TObject>(m_pTProject, "BankAnteil", i)) != null; i++)
		{
			// Matches on the calendar week and on the year of date only; the month and day of date
			// play no part.
			if (Module1.Zahl(ptr, "Kw") == kalenderwoche && Module1.Zahl(ptr, "Jahr") == date.Year)
			{
				list.Add(new CashKwBankAnteil(kalenderwoche, (int)Module1.Zahl(ptr, "BankId"), Module1.Zahl(ptr, "Zeile"), Module1.Betrag(ptr, "Prozent")));
			}
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
		return list;
	}

	public virtual unsafe void SetBankAufteilung(int kalenderwoche, DateTime date, List<CashKwBankAnteil> listAnteile)
	{
		// Only the shares of that week and year are removed, so other weeks keep theirs; an empty
		// list clears the week.
		Module1.Entfernen(m_pTProject, "BankAnteil", "Kw", kalenderwoche, "Jahr", date.Year);
		foreach (CashKwBankAnteil anteil in listAnteile)
		{
			TObject* ptr = Module1.Anhaengen(m_pTProject, "BankAnteil");
			Module1.SetFeld(ptr, "Kw", kalenderwoche);
			Module1.SetFeld(ptr, "Jahr", date.Year);
			Module1.SetFeld(ptr, "BankId", anteil.BankId);
			Module1.SetFeld(ptr, "Zeile", anteil.ZeileNr);
			Module1.SetFeld(ptr, "Prozent", anteil.Prozent);
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
	}

	public virtual unsafe List<CashKontoTransaktion> GetBankTransaktionen(int kalenderwoche, DateTime date)
	{
		List<CashKontoTransaktion> list = new List<CashKontoTransaktion>();
		TObject* ptr;
		for (int i = 0; (ptr = Module1.Kind<TObject>(m_pTProject, "Transaktion", i)) != null; i++)
		{
			if (Module1.Zahl(ptr, "Kw") == kalenderwoche && Module1.Zahl(ptr, "Jahr") == date.Year)
			{
				CashKontoTransaktion transaktion = new CashKontoTransaktion();
				transaktion.Betrag = Module1.Betrag(ptr, "Betrag");
				transaktion.SourceBankId = (int)Module1.Zahl(ptr, "Quelle");
				transaktion.TargetBankId = (int)Module1.Zahl(ptr, "Ziel");
				list.Add(transaktion);
			}
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
		return list;
	}

	public virtual unsafe void SetBankTransaktionen(int kalenderwoche, DateTime date, List<CashKontoTransaktion> listTransaktion)
	{
		// Replaces the transfers of one week and year, in the same way SetBankAufteilung does for
		// shares.
		Module1.Entfernen(m_pTProject, "Transaktion", "Kw", kalenderwoche, "Jahr", date.Year);
		foreach (CashKontoTransaktion transaktion in listTransaktion)
		{
			TObject* ptr = Module1.Anhaengen(m_pTProject, "Transaktion");
			Module1.SetFeld(ptr, "Kw", kalenderwoche);
			Module1.SetFeld(ptr, "Jahr", date.Year);
			Module1.SetFeld(ptr, "Betrag", transaktion.Betrag);
			Module1.SetFeld(ptr, "Quelle", transaktion.SourceBankId);
			Module1.SetFeld(ptr, "Ziel", transaktion.TargetBankId);
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
	}

	public virtual unsafe List<KurzfristKorrektur> GetKurzfristKorrekturen()
	{
		List<KurzfristKorrektur> list = new List<KurzfristKorrektur>();
		TObject* ptr;
		for (int i = 0; (ptr = Module1.Kind<TObject>(m_pTProject, "Korrektur", i)) != null; i++)
		{
			using (StringConvert name = new StringConvert(Module1.Feld(ptr, "Name")))
			{
				list.Add(new KurzfristKorrektur(Module1.Datum(ptr, "Datum"), name, Module1.Betrag(ptr, "Betrag")));
			}
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
		return list;
	}

	public virtual unsafe void SetKurzfristKorrekturen(List<KurzfristKorrektur> listKurzfristKorrektur)
	{
		// The short-term corrections are replaced as a whole, not per week.
		Module1.Entfernen(m_pTProject, "Korrektur");
		foreach (KurzfristKorrektur korrektur in listKurzfristKorrektur)
		{
			TObject* ptr = Module1.Anhaengen(m_pTProject, "Korrektur");
			Module1.SetFeld(ptr, "Datum", korrektur.Datum);
			Module1.SetFeld(ptr, "Name", korrektur.Bezeichnung);
			Module1.SetFeld(ptr, "Betrag", korrektur.Betrag);
			Module1.delete(ptr);
		}
		GC.KeepAlive(this);
	}

	public virtual unsafe string GetProperty()
	{
		// The settings are a single text field, Einstellungen, of the project; SetProperty
		// overwrites it whole.
		using (StringConvert result = new StringConvert(Module1.Feld(m_pTProject, "Einstellungen")))
		{
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe void SetProperty(string str)
	{
		Module1.SetFeld(m_pTProject, "Einstellungen", str);
		GC.KeepAlive(this);
	}
}
