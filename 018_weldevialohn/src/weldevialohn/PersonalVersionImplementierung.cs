/*
 * Wraps a native PersonalVersion record behind IPersonalVersion, so managed callers can read its
 * master data, tax and insurance settings through ordinary methods. Most getters follow a pointer
 * chain from m_pPersonalVersion to a linked native object, then read one value from it. The linked
 * objects are the personnel record, its master data, the building-trade master data or the record
 * returned by GetMandant. When any link in that chain is null, the getter returns a neutral
 * default: 0, false, an empty string, an empty list or null. Most getters end with
 * GC.KeepAlive(this), and the three native buffers the wrapper holds are freed through Dispose,
 * which leads to Destroy.
 */
using System;
using System.Runtime.ExceptionServices;
using WeldeVia.Definitions.Lohn;
using weldevialohn;
using weldevia;
using Dorrinex.CLI.Base;
using System.Collections.Generic;

namespace weldevialohn
{
    public unsafe partial class PersonalVersionImpl : weldevia.DorrinexConnectObject, IPersonalVersion
    {
		/// <summary>
		/// The fields from here to m_Zeitstempel back the virtual properties further down. Those
		/// properties return the stored values without touching native memory, so they still answer
		/// after Destroy has freed the native buffers.
		/// </summary>
		protected int m_Version;
		protected DateTime m_AbrechnungsMonat;
		protected DateTime m_VerrechnungsMonat;
		/// <summary>
		/// Day numbers of the billing period. Both constructors set them to 1 before anything else,
		/// so a wrapper built from a null pointer reports day 1 as both the first and the last day.
		/// </summary>
		protected int m_ErsterAbrechnungstag;
		protected int m_LetzterAbrechnungstag;
		protected DateTime m_Abrechnungszeitpunkt;
		/// <summary>
		/// Native record that nearly every getter starts from. Destroy frees it with Module1.free
		/// and sets it to null, after which every getter that checks it returns its default.
		/// </summary>
		protected PersonalVersion* m_pPersonalVersion;
		/// <summary>
		/// Native buffer freed in Destroy alongside m_pPersonalVersion. The constructors set it to
		/// null before Init runs.
		/// </summary>
		protected LohnPersonalDaten* m_pDaten;
		protected bool m_Abgerechnet;
		protected bool m_Vortrag;
		protected bool m_NullAbgerechnet;
		protected bool m_Storniert;
		protected DateTime m_Zeitstempel;
		/// <summary>
		/// Third native buffer owned by this wrapper. Like m_pDaten, it is set to null by the
		/// constructors and freed by Destroy.
		/// </summary>
		protected LohnPersonalDaten* m_pLohnPersonalDatenRR;

		/// <summary>
		/// Builds a wrapper from a raw IntPtr. A null pointer is accepted: the constructor returns
		/// early with all native pointers left null, so every getter that checks m_pPersonalVersion
		/// yields its default.
		/// </summary>
		public PersonalVersionImpl(IntPtr pointer)
		{
			// The day defaults are set and the three native pointers cleared before Init runs. As
			// a result, the cleanup in the finally block only ever sees null or pointers that Init
			// stored.
			m_ErsterAbrechnungstag = 1;
			m_LetzterAbrechnungstag = 1;
			m_pPersonalVersion = null;
			m_pDaten = null;
			m_pLohnPersonalDatenRR = null;
			// flag is set on both normal exits, the null shortcut and a finished Init.
			// base.Dispose(true) in the finally block therefore runs only when Init throws, and
			// the exception still reaches the caller after that cleanup.
			bool flag = false;
			try
			{
				PersonalVersion* ptr = (PersonalVersion*)pointer.ToPointer();
				if (ptr == null)
				{
					flag = true;
					// The early return still passes through finally, but flag is already true
					// here, so nothing is disposed.
					return;
				}
				Init(ptr);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					// Partial construction: the base object is disposed before the exception
					// leaves the constructor, because the caller never receives a reference it
					// could dispose itself.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Variant for callers that hold a typed PersonalVersion pointer. Unlike the IntPtr
		/// constructor, it has no null shortcut and hands pVersion straight to Init. If Init
		/// throws, the same finally pattern disposes the base object.
		/// </summary>
		public PersonalVersionImpl(PersonalVersion* pVersion, int version)
		{
			m_ErsterAbrechnungstag = 1;
			m_LetzterAbrechnungstag = 1;
			m_pPersonalVersion = null;
			m_pDaten = null;
			m_pLohnPersonalDatenRR = null;
			bool flag = false;
			try
			{
				Init(pVersion);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Frees the three native buffers, but only while Module1.GetCurrentBOManager returns
		/// non-null; otherwise the pointers keep their values and nothing is freed. Each pointer is
		/// set to null after its free, so a second call finds nulls and frees nothing twice.
		/// </summary>
		private void Destroy()
		{
			if (Module1.GetCurrentBOManager() != null)
			{
				if (m_pPersonalVersion != null)
				{
					Module1.free(m_pPersonalVersion);
				}
				m_pPersonalVersion = null;
				if (m_pDaten != null)
				{
					Module1.free(m_pDaten);
				}
				m_pDaten = null;
				if (m_pLohnPersonalDatenRR != null)
				{
					Module1.free(m_pLohnPersonalDatenRR);
				}
				m_pLohnPersonalDatenRR = null;
			}
		}

		/// <summary>
		/// The Dispose(true) cleanup goes through here. It only forwards to Destroy, so both
		/// Dispose paths free the same buffers.
		/// </summary>
		private void Release()
		{
			Destroy();
		}

		/// <summary>
		/// These properties return the cached fields directly. They need no null checks and no
		/// GC.KeepAlive because they read no native memory.
		/// </summary>
		public virtual int Version => m_Version;

		public virtual DateTime AbrechnungsMonat => m_AbrechnungsMonat;

		public virtual DateTime VerrechnungsMonat => m_VerrechnungsMonat;

		public virtual int ErsterAbrechnungstag => m_ErsterAbrechnungstag;

		public virtual int LetzterAbrechnungstag => m_LetzterAbrechnungstag;

		public virtual DateTime Abrechnungszeitpunkt => m_Abrechnungszeitpunkt;

		public virtual bool Abgerechnet => m_Abgerechnet;

		public virtual bool Vortrag => m_Vortrag;

		public virtual bool IsNullAbgerechnet => m_NullAbgerechnet;

		public virtual bool Storniert => m_Storniert;

		public virtual DateTime Zeitstempel => m_Zeitstempel;

		/// <summary>
		/// Reads the personnel number from the record returned by Module1.GetPersonal. Both
		/// m_pPersonalVersion and that record must be non-null, otherwise 0 is returned, so 0 also
		/// stands for a missing record.
		/// </summary>
		public virtual uint GetPersNr()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonal(m_pPersonalVersion) != null)
			{
				uint persNr = Module1.GetPersNr(Module1.GetPersonal(m_pPersonalVersion));
				// Keeps this wrapper reachable until the native read has finished, so the cleanup
				// in Dispose, which can free m_pPersonalVersion, cannot run while the pointer is
				// in use. Nearly every getter below ends the same way.
				GC.KeepAlive(this);
				return persNr;
			}
			GC.KeepAlive(this);
			return 0u;
		}

		/// <summary>
		/// The native running number is a ushort and is widened to uint here; a stored 7 comes back
		/// as 7u.
		/// </summary>
		public virtual uint GetLfdNr()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonal(m_pPersonalVersion) != null)
			{
				ushort lfdNr = Module1.GetLfdNr(Module1.GetPersonal(m_pPersonalVersion));
				GC.KeepAlive(this);
				return lfdNr;
			}
			GC.KeepAlive(this);
			return 0u;
		}

		/// <summary>
		/// Same guard chain as GetPersNr, but reads the id instead of the number.
		/// </summary>
		public virtual uint GetPersId()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonal(m_pPersonalVersion) != null)
			{
				uint persId = Module1.GetPersId(Module1.GetPersonal(m_pPersonalVersion));
				GC.KeepAlive(this);
				return persId;
			}
			GC.KeepAlive(this);
			return 0u;
		}

		/// <summary>
		/// Department number from the master data returned by GetPersonalStammdaten, widened from
		/// ushort. Returns 0 when either pointer is missing.
		/// </summary>
		public virtual uint GetAbteilung()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				ushort nr = Module1.GetAbteilung(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return nr;
			}
			GC.KeepAlive(this);
			return 0u;
		}

		/// <summary>
		/// Creates a new PersonalAbrechnungImpl around the native billing record on every call, so
		/// two calls return two distinct wrappers over the same native data. Returns null when
		/// there is no billing record.
		/// </summary>
		public virtual IPersonalAbrechnung GetAbrechnung()
		{
			if (m_pPersonalVersion != null && Module1.GetPersAbrech(m_pPersonalVersion) != null)
			{
				IPersonalAbrechnung result = new PersonalAbrechnungImpl(Module1.GetPersAbrech(m_pPersonalVersion));
				GC.KeepAlive(this);
				return result;
			}
			return null;
		}

		/// <summary>
		/// Reads one flag bit of the master data through GetBitIImReg, selected by a fixed id.
		/// GetAusschlussU2 below reads the next id the same way.
		/// </summary>
		public virtual bool GetAusschlussU1()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool bitIImReg = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3673);
				GC.KeepAlive(this);
				return bitIImReg;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetAusschlussU2()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool bitIImReg = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3674);
				GC.KeepAlive(this);
				return bitIImReg;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// The flag is read only when GetPersonalArtImVersion returns 3 or 2. Any other type, or
		/// missing master data, yields false without calling GetAusKSVauslUnlesArt.
		/// </summary>
		public virtual bool GetKrankenkasseAusland()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && (Module1.GetPersonalArtImVersion(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 3 || Module1.GetPersonalArtImVersion(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 2))
			{
				bool ausKSVauslUnlesArt = Module1.GetAusKSVauslUnlesArt(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return ausKSVauslUnlesArt;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Wraps the native personnel record in a new PersonalCLR on each call. Returns null when
		/// the record is missing.
		/// </summary>
		public virtual IPersonal GetPersonal()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonal(m_pPersonalVersion) != null)
			{
				IPersonal result = new PersonalCLR(Module1.GetPersonal(m_pPersonalVersion));
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return null;
		}

		/// <summary>
		/// The text getters share one pattern: three pointer checks down to the record from
		/// GetStammdatenPtr, a StringConvert built from the native text, and its implicit
		/// conversion to string. result starts as string.Empty, so any missing link gives an empty
		/// string rather than null.
		/// </summary>
		public virtual string GetTitel()
		{
			string result = string.Empty;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != null)
			{
				using StringConvert stringConverter = new StringConvert(Module1.GetPersonaltitel(Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion))));
				// The string is taken from stringConverter inside the using block, before the
				// converter is disposed at the end of that block.
				result = stringConverter;
			}
			GC.KeepAlive(this);
			return result;
		}

		public virtual string GetVorsatzwort()
		{
			string result = string.Empty;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != null)
			{
				using StringConvert stringConverter = new StringConvert(Module1.GetVorsatzwort(Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion))));
				result = stringConverter;
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Same pattern as GetTitel. The native text is returned with no trimming or case change.
		/// </summary>
		public virtual string GetNachname()
		{
			string result = string.Empty;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != null)
			{
				using StringConvert stringConverter = new StringConvert(Module1.GetNachname(Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion))));
				result = stringConverter;
			}
			GC.KeepAlive(this);
			return result;
		}

		public virtual string GetVorname()
		{
			string result = string.Empty;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != null)
			{
				using StringConvert stringConverter = new StringConvert(Module1.GetVorname(Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion))));
				result = stringConverter;
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Maps the native code to one letter: 1 gives "M", 2 "W", 3 "D" and 4 "X". Any other code,
		/// including 0, and missing master data give an empty string. GetGeschlecht may be called
		/// up to four times, once per tested branch.
		/// </summary>
		public virtual string GetGeschlecht()
		{
			string result = string.Empty;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				if (Module1.GetGeschlecht(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 1)
				{
					result = "M";
				}
				else if (Module1.GetGeschlecht(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 2)
				{
					result = "W";
				}
				else if (Module1.GetGeschlecht(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 3)
				{
					result = "D";
				}
				else if (Module1.GetGeschlecht(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 4)
				{
					result = "X";
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The stored code is passed through unchanged; 0 also stands for missing master data.
		/// </summary>
		public virtual int GetFamilienstand()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int familienstand = Module1.GetFamilienstand(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return familienstand;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Upper-cases the text with ToUpper, which follows the current culture, so a stored "de"
		/// comes back as "DE". The empty-string default passes through unchanged.
		/// </summary>
		public virtual string GetLaenderkennzeichen()
		{
			string result = string.Empty;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != null)
			{
				using StringConvert stringConverter = new StringConvert(Module1.GetLaenderkennz(Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion))));
				result = stringConverter;
				result = result.ToUpper();
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Converts the upper-cased code from GetLaenderkennzeichen with
		/// LohnGlobal.GetISO3Laenderkennzeichen. When the master data is missing, that helper
		/// receives string.Empty.
		/// </summary>
		public virtual string GetISO3Laenderkennzeichen()
		{
			string result = LohnGlobal.GetISO3Laenderkennzeichen(GetLaenderkennzeichen());
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Passing bAlwaysReal: true to Module1.GetPLZ is the only difference from the other text
		/// getters.
		/// </summary>
		public virtual string GetPLZ()
		{
			string result = string.Empty;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != null)
			{
				using StringConvert stringConverter = new StringConvert(Module1.GetPLZ(Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion)), bAlwaysReal: true));
				result = stringConverter;
			}
			GC.KeepAlive(this);
			return result;
		}

		public virtual string GetOrt()
		{
			string result = string.Empty;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != null)
			{
				using StringConvert stringConverter = new StringConvert(Module1.GetOrt(Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion))));
				result = stringConverter;
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Same text pattern, written with early returns instead of a result variable; the
		/// empty-string default is the same.
		/// </summary>
		public virtual string GetAnschriftZusatz()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != null)
			{
				using StringConvert stringConverter = new StringConvert(Module1.GetAnschriftzusatz(Module1.GetStammdatenPtr(Module1.GetPersonalStammdaten(m_pPersonalVersion))));
				string result = stringConverter;
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return string.Empty;
		}

		/// <summary>
		/// True when the native period-rate field is non-zero: a stored 1 gives true and 0 gives
		/// false.
		/// </summary>
		public virtual bool GetPVSachsen()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool flag = Module1.getBGdDersonalstammdaten_iPeriodensatzSachsen(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != 0;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Builds a display label for the tax class. Classes 0 to 6 map to fixed words, class 7
		/// splits on one master-data bit, class 9 formats a factor and class 10 gives "null". Class
		/// 8, values above 10 and missing master data all keep the empty string.
		/// </summary>
		public virtual string GetSteuerklasseMitPauschal()
		{
			string empty = string.Empty;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				switch (Module1.GetSteuerklasse(Module1.GetPersonalStammdaten(m_pPersonalVersion)))
				{
				case 0:
					empty = "frei";
					break;
				case 1:
					empty = "eins";
					break;
				case 2:
					empty = "zwei";
					break;
				case 3:
					empty = "drei";
					break;
				case 4:
					empty = "vier";
					break;
				case 5:
					empty = "fünf";
					break;
				case 6:
					empty = "sechs";
					break;
				case 7:
					// Class 7 chooses between two labels by a master-data bit: a set bit gives the
					// NB label and a clear bit the HB label.
					if (Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3728))
					{
						empty = "Geringf. pSt NB";
						break;
					}
					empty = "Geringf. pSt HB";
					break;
				case 9:
				{
					// The factor comes from GetPauschalsteuerFaktor and is formatted with two
					// decimals in the current culture. A factor of 2 gives "pSt 2.00%" with a
					// period separator, or "pSt 2,00%" under a culture that uses a comma.
					double pauschalsteuerFaktor = GetPauschalsteuerFaktor();
					empty = $"pSt {pauschalsteuerFaktor:0.00}%";
					break;
				}
				case 10:
					empty = "null";
					break;
				}
			}
			GC.KeepAlive(this);
			return empty;
		}

		/// <summary>
		/// True only for a positive GrdLStFreibetrag; zero or negative amounts give false.
		/// </summary>
		public virtual bool GetIsBeschrSteuerpflicht()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool flag = Module1.GetGrdLStFreibetrag(Module1.GetPersonalStammdaten(m_pPersonalVersion)) > 0;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Tax class 9 is the same case that GetSteuerklasseMitPauschal formats as a percentage
		/// label.
		/// </summary>
		public virtual bool IsPauschalVersteuert()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool flag = Module1.GetSteuerklasse(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 9;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Tax class 7 matches the two "Geringf." labels produced by GetSteuerklasseMitPauschal.
		/// </summary>
		public virtual bool IsGeringfPauschalVersteuert()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool flag = Module1.GetSteuerklasse(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 7;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// The native value is passed through unchanged; 0.0 when the master data is missing.
		/// </summary>
		public virtual double GetAbwKappungKirchensteuer()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double abwKappungKirchensteuer = Module1.GetAbwKappungKirchensteuer(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return abwKappungKirchensteuer;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// The answer is derived rather than stored: any eKonfession value other than
		/// LohnKirchensteuer.EnumKonfessionen.keine gives true.
		/// </summary>
		public virtual bool GetKirchensteuerpflicht()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool flag = Module1.getBGdDersonalstammdaten_eKonfession(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != LohnKirchensteuer.EnumKonfessionen.keine;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual double GetKinderfreibetrag()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double kinderFreib = Module1.GetKinderFreib(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return kinderFreib;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetFaktor()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double factor = Module1.GetFactor(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return factor;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// Reads an amount through GetFremdZuschlag, whose fixed id selects the field. Several
		/// getters below use the same accessor with other ids.
		/// </summary>
		public virtual double GetGewFreibetrag()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fremdZuschlag = Module1.GetFremdZuschlag(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3916);
				GC.KeepAlive(this);
				return fremdZuschlag;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual bool GetAusschlussElstam()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool bitIImReg = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3850);
				GC.KeepAlive(this);
				return bitIImReg;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Inverted test: any value from GetPauschVersteuert other than 2 gives true, so 0 and 1
		/// count. Missing master data gives false, not true.
		/// </summary>
		public virtual bool GetIsHauptbeschaeftigung()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool flag = 2 != Module1.GetPauschVersteuert(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Converts the stored personnel type into a group number with ConvBeschToPersGrp instead
		/// of returning it raw.
		/// </summary>
		public virtual int GetPersonengruppe()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int num = Module1.ConvBeschToPersGrp(Module1.GetPersonalArtImVersion(Module1.GetPersonalStammdaten(m_pPersonalVersion)));
				GC.KeepAlive(this);
				return num;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual bool IsMehrfachmeldung2022()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool mehrfachmeldung = Module1.GetMehrfachmeldung(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return mehrfachmeldung;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// The KV group is passed through as stored. The RV variant below forwards its mitVW flag
		/// to the native call, and the AV variant converts the stored code first.
		/// </summary>
		public virtual int GetBeitragsgruppeKV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int gruppeKrkvTeil = Module1.GetGruppeKrkvTeil(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return gruppeKrkvTeil;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual int GetBeitragsgruppeRV(bool mitVW)
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int num2 = Module1.GetBeitragsgruppeRV(Module1.GetPersonalStammdaten(m_pPersonalVersion), mitVW);
				GC.KeepAlive(this);
				return num2;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// AVIntern2Extern turns the code returned by GetAvBeitragsgruppe into the value returned
		/// here.
		/// </summary>
		public virtual int GetBeitragsgruppeAV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int num = Module1.AVIntern2Extern(Module1.GetAvBeitragsgruppe(Module1.GetPersonalStammdaten(m_pPersonalVersion)));
				GC.KeepAlive(this);
				return num;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual int GetBeitragsgruppePV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int gruppePvTeil = Module1.GetGruppePvTeil(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return gruppePvTeil;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual bool GetGeringverdiener()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				// The false argument is passed to GetIstIstGeringverdiener as it stands.
				bool istIstGeringverdiener = Module1.GetIstIstGeringverdiener(Module1.GetPersonalStammdaten(m_pPersonalVersion), false);
				GC.KeepAlive(this);
				return istIstGeringverdiener;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetMehrfachbeschaeftigung()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool istInTsvMitMehrBeschaeft = Module1.GetIstInTsvMitMehrBeschaeft(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return istInTsvMitMehrBeschaeft;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual double GetFremdEntgeltLfd()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double entgeltFremdLfd = Module1.GetEntgeltFremdLfd(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return entgeltFremdLfd;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetFremdEntgeltEbz()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double entgeltFremdEbz = Module1.GetEntgeltFremdEbz(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return entgeltFremdEbz;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// The MeBe getters from here guard only on the result of GetPersonalStammdaten. The paired
		/// Lfd and Ebz getters for KV, RV and AV each pass their own id to GetFremdZuschlag.
		/// </summary>
		public virtual double GetMeBeKVPflichtLfd()
		{
			if (Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fremdZuschlag = Module1.GetFremdZuschlag(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3982);
				GC.KeepAlive(this);
				return fremdZuschlag;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetMeBeKVPflichtEbz()
		{
			if (Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fremdZuschlag = Module1.GetFremdZuschlag(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3986);
				GC.KeepAlive(this);
				return fremdZuschlag;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetMeBeRVPflichtLfd()
		{
			if (Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fremdZuschlag = Module1.GetFremdZuschlag(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3983);
				GC.KeepAlive(this);
				return fremdZuschlag;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetMeBeRVPflichtEbz()
		{
			if (Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fremdZuschlag = Module1.GetFremdZuschlag(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3987);
				GC.KeepAlive(this);
				return fremdZuschlag;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetMeBeAVPflichtLfd()
		{
			if (Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fremdZuschlag = Module1.GetFremdZuschlag(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3984);
				GC.KeepAlive(this);
				return fremdZuschlag;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetMeBeAVPflichtEbz()
		{
			if (Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fremdZuschlag = Module1.GetFremdZuschlag(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3988);
				GC.KeepAlive(this);
				return fremdZuschlag;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// Passes bReal: true to GetMeBeiGtBbgInStamm; returns false when the master data is
		/// missing.
		/// </summary>
		public virtual bool GetMeBeEinkuenfteUeberBBG()
		{
			if (Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool meBeiGtBbgInStamm = Module1.GetMeBeiGtBbgInStamm(Module1.GetPersonalStammdaten(m_pPersonalVersion), bReal: true);
				GC.KeepAlive(this);
				return meBeiGtBbgInStamm;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Reads an integer field through GetInt by a fixed id. GetMeBeSVTage below uses the same
		/// accessor with another id.
		/// </summary>
		public virtual int GetMeBeRechtskreis()
		{
			if (Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int @int = Module1.GetInt(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3831);
				GC.KeepAlive(this);
				return @int;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual int GetMeBeSVTage()
		{
			if (Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int @int = Module1.GetInt(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3947);
				GC.KeepAlive(this);
				return @int;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual bool GetMehrfachbezug()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool bitIImReg = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3771);
				GC.KeepAlive(this);
				return bitIImReg;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual int GetStatuskennzeichen()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int statKennz = Module1.GetStatKennz(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return statKennz;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual bool IsSaisonarbeiter()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool saisonarbeiter = Module1.GetSaisonarbeiter(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return saisonarbeiter;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// First takes one of two native answers. When CEgtKvGbTeil is true, the result is
		/// CGetKrkvGbTeil; otherwise it is true only for a KV status code of 2. For personnel types
		/// 24 and 52, a true result is then replaced by the inverse of one master-data bit, while a
		/// false result is never changed by that step.
		/// </summary>
		public virtual bool IsKVPrivatVersichert()
		{
			bool flag = false;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				flag = Module1.CEgtKvGbTeil(Module1.GetPersonalStammdaten(m_pPersonalVersion)) ? Module1.CGetKrkvGbTeil(Module1.GetPersonalStammdaten(m_pPersonalVersion)) : Module1.GetKrkvStatKennz(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 2;
				int personalArtImVersion = Module1.GetPersonalArtImVersion(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				if (flag)
				{
					// Example: type 24 with status code 2 and the bit set gives false; with the
					// bit clear, the result stays true.
					if (personalArtImVersion == 24 || personalArtImVersion == 52)
					{
						flag = !Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 4351);
					}
				}
			}
			GC.KeepAlive(this);
			return flag;
		}

		/// <summary>
		/// True when GetBitIIImReg is set, or when the personnel type enum is 0 and GetDecDivBG is
		/// non-zero. The second test only runs when the first is false.
		/// </summary>
		public virtual bool IsKVFreiwilligVersichert()
		{
			bool result = false;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				result = Module1.GetBitIIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion)) || (Module1.GetPersonalartENum(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 0 && Module1.GetDecDivBG(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != 0u);
			}
			GC.KeepAlive(this);
			return result;
		}

		public virtual double GetKVBasisabsicherung()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double kVBasisabsicherung = Module1.GetKVBasisabsicherung(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return kVBasisabsicherung;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetPVBasisabsicherung()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double pVBasisabsicherung = Module1.GetPVBasisabsicherung(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return pVBasisabsicherung;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual bool IsWiedereingliederung()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool wiedereingliederung = Module1.GetWiedereingliederung(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return wiedereingliederung;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// The value comes from the record that GetMandant returns for the personnel record, so
		/// three pointers must be non-null. Any non-zero value from GetKraftfahrzeughalter gives
		/// true.
		/// </summary>
		public virtual bool GetOefentlicherDienst()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonal(m_pPersonalVersion) != null && Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion)) != null)
			{
				bool flag = Module1.GetKraftfahrzeughalter(Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion))) != 0;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Berufsklasse values 1, 3 and 5 count. GetBaulohn below accepts any non-zero class, so
		/// every case that is true here is also true there.
		/// </summary>
		public virtual bool GetZVBau()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonal(m_pPersonalVersion) != null && Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion)) != null)
			{
				bool flag = Module1.GetBerufsklasse(Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion))) == 1 || Module1.GetBerufsklasse(Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion))) == 3 || Module1.GetBerufsklasse(Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion))) == 5;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetBaulohn()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonal(m_pPersonalVersion) != null && Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion)) != null)
			{
				bool flag = Module1.GetBerufsklasse(Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion))) != 0;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Zero and negative codes are clamped to 0, so a stored -1 comes back as 0 while 4 comes
		/// back as 4. Missing master data also gives 0.
		/// </summary>
		public virtual int GetGrundAenderungArbeitszeit()
		{
			int num;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				num = Module1.GetAenderungGrund(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				int result;
				if (num <= 0)
				{
					result = 0;
				}
				else
				{
					result = num;
				}
				return result;
			}
			return 0;
		}

		public virtual double GetDurchschnittArbeitszeit()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double aenderungDurch = Module1.GetAenderungDurch(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return aenderungDurch;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// Three flags with neighbouring bit ids, read the same way as the other GetBitIImReg
		/// getters.
		/// </summary>
		public virtual bool GetGleitzoneBestandsschutz2023()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool bitIImReg = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 4605);
				GC.KeepAlive(this);
				return bitIImReg;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetGleitzoneBefreiungKVPV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool bitIImReg = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 4606);
				GC.KeepAlive(this);
				return bitIImReg;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetGleitzoneBefreiungAV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool bitIImReg = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 4607);
				GC.KeepAlive(this);
				return bitIImReg;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetVerzichtANAnteilRV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool bitIImReg = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3915);
				GC.KeepAlive(this);
				return bitIImReg;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// A chain of three tests: personnel type 2, then an RV group of 5 or 6 read with mitVW:
		/// true, and only then the master-data bit. Failing an earlier test leaves false; for
		/// example, type 2 with RV group 1 gives false without reading the bit.
		/// </summary>
		public virtual bool GetVerzichtRVFreiheit()
		{
			bool result = false;
			if (m_pPersonalVersion != null && Module1.GetPersonalArtImVersion(Module1.GetPersonalStammdaten(m_pPersonalVersion)) == 2)
			{
				if (5 == Module1.GetBeitragsgruppeRV(Module1.GetPersonalStammdaten(m_pPersonalVersion), mitVW: true) || 6 == Module1.GetBeitragsgruppeRV(Module1.GetPersonalStammdaten(m_pPersonalVersion), mitVW: true))
				{
					result = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3846);
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// The bit is read only when CGetBGrdDersonalstammdaten_bMinijob reports true; otherwise
		/// the answer is false.
		/// </summary>
		public virtual bool GetVerzichtRVFreiheit120()
		{
			bool result = false;
			if (m_pPersonalVersion != null && Module1.CGetBGrdDersonalstammdaten_bMinijob(Module1.GetPersonalStammdaten(m_pPersonalVersion)))
			{
				result = Module1.GetBitIImReg(Module1.GetPersonalStammdaten(m_pPersonalVersion), 4214);
			}
			GC.KeepAlive(this);
			return result;
		}

		public virtual bool GetElterneigenschaft()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				// TestMode: true is passed to the native call as a fixed argument.
				bool bGetElternEigenschaftInStamm = Module1.GetBGetElternEigenschaftInStamm(Module1.GetPersonalStammdaten(m_pPersonalVersion), TestMode: true);
				GC.KeepAlive(this);
				return bGetElternEigenschaftInStamm;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// True for a positive count from GetSbezVersorg; GetAnzahlVersorgungsbezuege returns that
		/// count itself.
		/// </summary>
		public virtual bool GetVersorgungsbezug()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool flag = Module1.GetSbezVersorg(Module1.GetPersonalStammdaten(m_pPersonalVersion)) > 0;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetRentenbezug()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				// Reads bRentenBezug directly from the struct behind the master data. The pointer
				// from GetDbBase is cast to CNDbPersonalStammdaten*, and any non-zero value counts
				// as true.
				bool flag = ((CNDbPersonalStammdaten*)Module1.GetDbBase((TBaseObject*)Module1.GetPersonalStammdaten(m_pPersonalVersion)))->bRentenBezug != 0;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetKnappschaft()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool knappAbsZahlungStamm = Module1.GetKnappAbsZahlungStamm(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return knappAbsZahlungStamm;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Collects up to nine percentages, for slots 1 to 9, as whole numbers. Nothing is
		/// collected when any of the four pointer checks fails, or when the same two ExtendedCheck
		/// values that GetAusschlussUV tests are present.
		/// </summary>
		public virtual List<int> GetGTSProzent()
		{
			List<int> list = new List<int>();
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null && Module1.GetPersonal(m_pPersonalVersion) != null && Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion)) != null)
			{
				ExtendedCheck extendedChecks = Module1.GetExtendedChecks(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				bool ausschlussUV = ExtendedCheck.UVSkZumVersBeze == extendedChecks || ExtendedCheck.UVSkFuerSkZwarZum == extendedChecks;
				if (!ausschlussUV)
				{
					for (int i = 1; i <= 9; i++)
					{
						double num2;
						// When GetGtsPzValid reports false for every slot, slot 1 defaults to 100
						// and the rest to 0, so the list is just [100].
						if (Module1.GetGtsPzValid(Module1.GetPersonalStammdaten(m_pPersonalVersion)))
						{
							num2 = Module1.GetGTSPzAusStamm(Module1.GetPersonalStammdaten(m_pPersonalVersion), (ushort)i);
						}
						else if (i == 1)
						{
							num2 = 100.0;
						}
						else
						{
							num2 = 0.0;
						}
						// num3 and num4 measure the distance from zero. Only values above 0.001
						// pass, so zero and negative entries are dropped.
						double num3 = num2 - 0.0;
						double num4 = num3;
						if (num4 < 0.0)
						{
							num4 = Math.Abs(num4);
						}
						if (!(num4 < 0.001) && num3 > 0.001)
						{
							// The cast truncates: stored percentages 60.5 and 39.5 are added as 60
							// and 39, and a stored 0.0005 is skipped.
							list.Add((int)num2);
						}
					}
				}
			}
			GC.KeepAlive(this);
			return list;
		}

		public virtual int GetKnappschaftBesonderheit()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int knappBesonderheit = Module1.GetKnappBesonderheit(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return knappBesonderheit;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Reads fResturlaub from the Base part of the struct behind the master data.
		/// </summary>
		public virtual double GetResturlaubVorjahr()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fResturlaub = ((CNDbPersonalStammdaten*)Module1.GetDbBase((TBaseObject*)Module1.GetPersonalStammdaten(m_pPersonalVersion)))->Base.fResturlaub;
				GC.KeepAlive(this);
				return fResturlaub;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// Adds the value GetResturlaubVorjahr reads, iUrlLfdJahr and iUrlAntrag, then subtracts
		/// GetUrlaubGenommen(). For example, 5 + 30 + 2 - 10 = 27. Missing data gives 0.0.
		/// </summary>
		public virtual double GetResturlaub()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				GC.KeepAlive(this);
				CNDbPersonalStammdaten* ptr = (CNDbPersonalStammdaten*)Module1.GetDbBase((TBaseObject*)Module1.GetPersonalStammdaten(m_pPersonalVersion));
				DbBase* @base = Module1.GetDbBase((TBaseObject*)Module1.GetPersonalStammdaten(m_pPersonalVersion));
				CNDbPersonalStammdaten* ptr2 = (CNDbPersonalStammdaten*)Module1.GetDbBase((TBaseObject*)Module1.GetPersonalStammdaten(m_pPersonalVersion));
				double num = ((CNDbPersonalStammdaten*)@base)->Base.fResturlaub + ptr->iUrlLfdJahr + ptr2->iUrlAntrag;
				return num - GetUrlaubGenommen();
			}
			return 0.0;
		}

		/// <summary>
		/// Returns iUrlLfdJahr as a double, the same field that GetResturlaub adds in.
		/// </summary>
		public virtual double GetUrlaubLfdJahr()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double iUrlLfdJahr = ((CNDbPersonalStammdaten*)Module1.GetDbBase((TBaseObject*)Module1.GetPersonalStammdaten(m_pPersonalVersion)))->iUrlLfdJahr;
				GC.KeepAlive(this);
				return iUrlLfdJahr;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// True for any KugZielgebiet other than PersonalStammdaten.KugZielgebietEnum.Ausland;
		/// missing master data gives false.
		/// </summary>
		public virtual bool GetWeiterbildung()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool flag = Module1.CGetKugZielgebiet(Module1.GetPersonalStammdaten(m_pPersonalVersion)) != PersonalStammdaten.KugZielgebietEnum.Ausland;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// This getter and GetKugLeistungssatz read from the version record itself, so only
		/// m_pPersonalVersion needs checking.
		/// </summary>
		public virtual int GetKugBezugsmonate()
		{
			if (m_pPersonalVersion != null)
			{
				int kugBezugsmonate = Module1.GetKugBezugsmonate(m_pPersonalVersion);
				GC.KeepAlive(this);
				return kugBezugsmonate;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual int GetKugLeistungssatz()
		{
			if (m_pPersonalVersion != null)
			{
				int kugLeistungssatz = Module1.GetKugLeistungssatz(m_pPersonalVersion);
				GC.KeepAlive(this);
				return kugLeistungssatz;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual bool IsAzubi()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool iSAzubi = Module1.GetIsAzubi(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return iSAzubi;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual double GetKugUmlage()
		{
			return 0.0;
		}

		public virtual double GetKugZuschussProz()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double kugZuschussProz = Module1.GetKugZuschussProz(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return kugZuschussProz;
			}
			return 0.0;
		}

		public virtual bool GetKugZuschussKeineErrechnung()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool kugZuschussKeineErrechnung = Module1.GetKugZuschussKeineErrechnung(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return kugZuschussKeineErrechnung;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Forwards to GetSteuerklasseAusLeistungsgruppe and does no native reading of its own.
		/// </summary>
		public virtual int GetKugSteuerklasse()
		{
			return GetSteuerklasseAusLeistungsgruppe();
		}

		/// <summary>
		/// Both flags passed to GetKugStdSatz are fixed to true.
		/// </summary>
		public virtual double GetKugStdSatz()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double kugStdSatz = Module1.GetKugStdSatz(Module1.GetPersonalStammdaten(m_pPersonalVersion), bTestPersonal: true, bHoleAusStamm: true);
				GC.KeepAlive(this);
				return kugStdSatz;
			}
			return 0.0;
		}

		/// <summary>
		/// Makes the same native call as GetStammdatenStatus further down, which only splits the
		/// pointer checks into two steps.
		/// </summary>
		public virtual int GetMitarbeiterStatus()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int ceGetMitarbeiterStatus = Module1.CeGetMitarbeiterStatus(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return ceGetMitarbeiterStatus;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Returns the day stored in the master data. Only when that day is 0, bDefaultMandant is
		/// true and the GetMandant record exists is getBGdDSysDefaultValues_iAuszahlungLfz used
		/// instead. A stored 15 is returned as it is; a stored 0 with bDefaultMandant false stays
		/// 0.
		/// </summary>
		public virtual int GetTagBescheinigungLfz(bool bDefaultMandant)
		{
			int num = 0;
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				num = Module1.GetTagBescheinigungLfz(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				if (num == 0 && bDefaultMandant && Module1.GetPersonal(m_pPersonalVersion) != null && Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion)) != null)
				{
					num = Module1.getBGdDSysDefaultValues_iAuszahlungLfz(Module1.GetMandant(Module1.GetPersonal(m_pPersonalVersion)));
				}
			}
			GC.KeepAlive(this);
			return num;
		}

		public virtual ushort GetLohnarttexttyp()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				ushort lohnarttextyp = Module1.GetLohnarttextyp(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return lohnarttextyp;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Exclusion holds for either of two ExtendedCheck values; GetGTSProzent applies the same
		/// test to return an empty list.
		/// </summary>
		public virtual bool GetAusschlussUV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				ExtendedCheck extendedChecks = Module1.GetExtendedChecks(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				bool flag = ExtendedCheck.UVSkZumVersBeze == extendedChecks || ExtendedCheck.UVSkFuerSkZwarZum == extendedChecks;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// The reason code from GetUVVersichertExcludeReason is passed through; 0 when the master
		/// data is missing.
		/// </summary>
		public virtual int GetGrundAusschlussUV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int uVVersichertExcludeReason = Module1.GetUVVersichertExcludeReason(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return uVVersichertExcludeReason;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual int GetSchBeWoArbeitz()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int schBeWoArbeitz = Module1.GetSchBeWoArbeitz(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return schBeWoArbeitz;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual int GetSchBeDienststel()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int schBeDienststel = Module1.GetSchBeDienststel(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return schBeDienststel;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Passes the address of the knKST field inside the struct behind the master data to
		/// GetKstNrAusKNummer. The number is cast to uint and then to int for the return.
		/// </summary>
		public virtual int GetStammKostenst()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				uint kstNrAusKNummer = (uint)Module1.GetKstNrAusKNummer(&((CNDbPersonalStammdaten*)Module1.GetDbBase((TBaseObject*)Module1.GetPersonalStammdaten(m_pPersonalVersion)))->knKST);
				GC.KeepAlive(this);
				return (int)kstNrAusKNummer;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Same as GetStammKostenst, but reads the knKTRG field.
		/// </summary>
		public virtual int GetStammKostentr()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				uint kstNrAusKNummer = (uint)Module1.GetKstNrAusKNummer(&((CNDbPersonalStammdaten*)Module1.GetDbBase((TBaseObject*)Module1.GetPersonalStammdaten(m_pPersonalVersion)))->knKTRG);
				GC.KeepAlive(this);
				return (int)kstNrAusKNummer;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Writes the flag into the native record. If the record then carries a non-zero
		/// nTSMerkmal, that marker is passed to SetDbTSMerkmalChanged with false; a zero marker
		/// skips that call.
		/// </summary>
		public virtual void SetVortragImportiert(bool set)
		{
			if (m_pPersonalVersion != null)
			{
				Module1.setVortrag_bImportiert(m_pPersonalVersion, set);
				uint value = (uint)m_pPersonalVersion->nTSMerkmal;
				if (value != 0)
				{
					Module1.SetDbTSMerkmalChanged(value, false);
				}
			}
			GC.KeepAlive(this);
		}

		public virtual bool GetVortragImportiert()
		{
			bool vortrag_bImportiert = Module1.getVortrag_bImportiert(m_pPersonalVersion);
			GC.KeepAlive(this);
			return vortrag_bImportiert;
		}

		/// <summary>
		/// Only the native flag changes here. The m_Abgerechnet field behind the Abgerechnet
		/// property keeps whatever value it had.
		/// </summary>
		public virtual void SetAbgerechnet()
		{
			if (m_pPersonalVersion != null)
			{
				// Writes true into the native "billed" flag. The timestamp marker is handled the
				// same way as in SetVortragImportiert.
				Module1.setVortrag_bIstAbgerechnet(m_pPersonalVersion, true);
				uint value = (uint)m_pPersonalVersion->nTSMerkmal;
				if (value != 0)
				{
					Module1.SetDbTSMerkmalChanged(value, false);
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// position must be 1 to 5. The expression (uint)(position - 1) &lt;= 4u maps 1..5 to 0..4
		/// and turns 0 or any negative value into a huge unsigned number, so one comparison rejects
		/// both ends. Position 0 or 6 therefore returns 0.0 without a native call.
		/// </summary>
		public virtual double GetStammdatenGetLohnsatz(int position)
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null && (uint)(position - 1) <= 4u)
				{
					double lohnsatz = Module1.getBGdDersonalstammdaten_iLohnsatz(personalStammdaten, position);
					GC.KeepAlive(this);
					return lohnsatz;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// Weekly working time from the master data; 0.0 when either pointer is missing.
		/// </summary>
		public virtual double GetStammdatenWoechentlicheArbeitszeit()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null)
				{
					double num = Module1.CGetBGrdDersonalstammdaten_dblWeekWorkTime(personalStammdaten);
					GC.KeepAlive(this);
					return num;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual int GetStammdatenStatus()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null)
				{
					int ceGetMitarbeiterStatus = Module1.CeGetMitarbeiterStatus(personalStammdaten);
					GC.KeepAlive(this);
					return ceGetMitarbeiterStatus;
				}
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// The Bau getters read the separate record returned by GetPersonalStammdatenBau and return
		/// their defaults when it is null.
		/// </summary>
		public virtual bool GetStammdatenBauBerufsgruppeStationaer()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdatenBau* personalStammdatenBau = Module1.GetPersonalStammdatenBau(m_pPersonalVersion);
				if (personalStammdatenBau != null)
				{
					// Any non-zero stored value counts as true.
					bool flag = Module1.GetBBauStationaer(personalStammdatenBau) != 0;
					GC.KeepAlive(this);
					return flag;
				}
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetStammdatenBauIsSchwerbehindert()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdatenBau* personalStammdatenBau = Module1.GetPersonalStammdatenBau(m_pPersonalVersion);
				if (personalStammdatenBau != null)
				{
					bool flag = Module1.GetBSchwerbehindert(personalStammdatenBau) != 0;
					GC.KeepAlive(this);
					return flag;
				}
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual double GetStammdatenBauStundenLohnausgleich()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdatenBau* personalStammdatenBau = Module1.GetPersonalStammdatenBau(m_pPersonalVersion);
				if (personalStammdatenBau != null)
				{
					double bBauStundenAusgleichArbeitszeitkonto = Module1.GetBBauStundenAusgleichArbeitszeitkonto(personalStammdatenBau);
					GC.KeepAlive(this);
					return bBauStundenAusgleichArbeitszeitkonto;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual int GetStammdatenBauBerufsgruppe()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdatenBau* personalStammdatenBau = Module1.GetPersonalStammdatenBau(m_pPersonalVersion);
				if (personalStammdatenBau != null)
				{
					int bauBerufsgruppe = Module1.GetBauBerufsgruppe(personalStammdatenBau);
					GC.KeepAlive(this);
					return bauBerufsgruppe;
				}
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Reads dblBauFremddatenVjEntgelt straight from the struct that GetDbBase returns for the
		/// building record.
		/// </summary>
		public virtual double GetStammdatenBauFremddatenVJBetrag()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdatenBau* personalStammdatenBau = Module1.GetPersonalStammdatenBau(m_pPersonalVersion);
				if (personalStammdatenBau != null)
				{
					double dblBauFremddatenVjEntgelt = ((PersonalStammdatenBau*)Module1.GetDbBase((TBaseObject*)personalStammdatenBau))->dblBauFremddatenVjEntgelt;
					GC.KeepAlive(this);
					return dblBauFremddatenVjEntgelt;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetStammdatenBauFremddatenVJTage()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdatenBau* personalStammdatenBau = Module1.GetPersonalStammdatenBau(m_pPersonalVersion);
				if (personalStammdatenBau != null)
				{
					double dblBauFremddatenVjTage = ((PersonalStammdatenBau*)Module1.GetDbBase((TBaseObject*)personalStammdatenBau))->dblBauFremddatenVjTage;
					GC.KeepAlive(this);
					return dblBauFremddatenVjTage;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// The Qualifizierungsgeld getters check in two steps: the version pointer first, then the
		/// master-data pointer.
		/// </summary>
		public virtual double GetQualifizierungsgeldStdSatz()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null)
				{
					double qgStundensatz = Module1.GetQGStundensatz(personalStammdaten);
					GC.KeepAlive(this);
					return qgStundensatz;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual bool GetQualifizierungsgeldTeilnahme()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null)
				{
					bool qGTeilnahme = Module1.GetQGTeilnahme(personalStammdaten);
					GC.KeepAlive(this);
					return qGTeilnahme;
				}
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual double GetQualifizierungsgeldAABetragRM()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null)
				{
					// Each amount comes from GetQGFremdzuschuss with a fixed id per field; the
					// following getters differ only in that id.
					double qGFremdzuschuss = Module1.GetQGFremdzuschuss(personalStammdaten, 4695);
					GC.KeepAlive(this);
					return qGFremdzuschuss;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetQualifizierungsgeldSollEntgeltRM()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null)
				{
					double qGFremdzuschuss = Module1.GetQGFremdzuschuss(personalStammdaten, 4685);
					GC.KeepAlive(this);
					return qGFremdzuschuss;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetQualifizierungsgeldIstEntgeltRM()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null)
				{
					double qGFremdzuschuss = Module1.GetQGFremdzuschuss(personalStammdaten, 8123);
					GC.KeepAlive(this);
					return qGFremdzuschuss;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetQualifizierungsgeldSollentgPauschalRM()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null)
				{
					double qGFremdzuschuss = Module1.GetQGFremdzuschuss(personalStammdaten, 4684);
					GC.KeepAlive(this);
					return qGFremdzuschuss;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetQualifizierungsgeldIstentgPauschalRM()
		{
			if (m_pPersonalVersion != null)
			{
				PersonalStammdaten* personalStammdaten = Module1.GetPersonalStammdaten(m_pPersonalVersion);
				if (personalStammdaten != null)
				{
					double qGFremdzuschuss = Module1.GetQGFremdzuschuss(personalStammdaten, 4688);
					GC.KeepAlive(this);
					return qGFremdzuschuss;
				}
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual int GetAnzahlVWLVertraege()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int anzahlVwlVertraege = Module1.GetAnzahlVwlVertraege(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return anzahlVwlVertraege;
			}
			GC.KeepAlive(this);
			return 0;
		}

		public virtual double GetVWLAnteilAG()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double getVWLAnteilAG = Module1.GetGetVWLAnteilAG(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return getVWLAnteilAG;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual bool GetKeinKrankentagegeldPKV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool kvKeinKrankentagegeld = Module1.GetKvKeinKrankentagegeld(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return kvKeinKrankentagegeld;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetKVOhneKrankengeld()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool kvOhneKrankengeld = Module1.GetKvOhneKrankengeld(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return kvOhneKrankengeld;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// The EEL amounts use GetFremdZuschlag with their own ids, the same accessor that
		/// GetGewFreibetrag uses.
		/// </summary>
		public virtual double GetEELBruttoMan()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fremdZuschlag = Module1.GetFremdZuschlag(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3854);
				GC.KeepAlive(this);
				return fremdZuschlag;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		public virtual double GetEELNettoMan()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				double fremdZuschlag = Module1.GetFremdZuschlag(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3855);
				GC.KeepAlive(this);
				return fremdZuschlag;
			}
			GC.KeepAlive(this);
			return 0.0;
		}

		/// <summary>
		/// Both tests must hold: GetBitVKAusStamm with bReal: true, and a non-zero integer from
		/// GetInt. The GetInt call is skipped when the first test fails.
		/// </summary>
		public virtual bool GetAVAusMonatlBez()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool flag = Module1.GetBitVKAusStamm(Module1.GetPersonalStammdaten(m_pPersonalVersion), bReal: true) && Module1.GetInt(Module1.GetPersonalStammdaten(m_pPersonalVersion), 3638) != 0;
				GC.KeepAlive(this);
				return flag;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetSV1Prz()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool aGSV1Prozent = Module1.GetAGSV1Prozent(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return aGSV1Prozent;
			}
			GC.KeepAlive(this);
			return false;
		}

		public virtual bool GetVereinfachPKV()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				bool agPkvVereinfachen = Module1.GetAgPkvVereinfachen(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return agPkvVereinfachen;
			}
			GC.KeepAlive(this);
			return false;
		}

		/// <summary>
		/// Passes the GetInt value for a fixed field id straight through.
		/// </summary>
		public virtual int GetVersnrHerkunftPZ()
		{
			int @int = Module1.GetInt(Module1.GetPersonalStammdaten(m_pPersonalVersion), 4691);
			GC.KeepAlive(this);
			return @int;
		}

		/// <summary>
		/// The native count is a uint and is cast to int for the return.
		/// </summary>
		public virtual int GetAnzahlKinderU25()
		{
			uint cntAnzahlKinderU25 = Module1.GetCntAnzahlKinderU25(Module1.GetPersonalStammdaten(m_pPersonalVersion));
			GC.KeepAlive(this);
			return (int)cntAnzahlKinderU25;
		}

		/// <summary>
		/// Hands m_pPersonalVersion directly to the native check and returns its answer.
		/// </summary>
		public virtual bool CheckMindestanforderungHybrid()
		{
			bool result = Module1.CheckMindestanforderungHybrid(m_pPersonalVersion);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Returns the count whose positivity GetVersorgungsbezug tests.
		/// </summary>
		public virtual int GetAnzahlVersorgungsbezuege()
		{
			if (m_pPersonalVersion != null && Module1.GetPersonalStammdaten(m_pPersonalVersion) != null)
			{
				int sbezVersorg = Module1.GetSbezVersorg(Module1.GetPersonalStammdaten(m_pPersonalVersion));
				GC.KeepAlive(this);
				return sbezVersorg;
			}
			GC.KeepAlive(this);
			return 0;
		}

		/// <summary>
		/// Both paths free the native buffers first and then call base.Dispose once.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// With disposing true, Release runs inside try. The return ends the method after the
			// finally block has called base.Dispose, so the lower block does not run as well. If
			// Release throws, the finally block still disposes the base before the exception
			// leaves.
			if (disposing)
			{
				try
				{
					Release();
					return;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			// With disposing false, the method calls Destroy directly, and finally guarantees that
			// base.Dispose(false) follows.
			try
			{
				Destroy();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
