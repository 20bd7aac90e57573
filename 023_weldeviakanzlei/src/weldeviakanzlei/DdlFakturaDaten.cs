/*
 * Holds the data of one print and billing job for a Kanzlei and Mandant, with its letter
 * properties kept as string pairs in BriefEigenschaften. GetBriefType classifies the job from
 * those pairs. PatchPrintJob subtracts included pages from the matching page count and, for color
 * types, renames the letter key. DdlFaktura.PatchDruckJobData calls the two in that order.
 * CompareTo orders jobs by Kanzlei number, then Mandant number, then order date.
 */
namespace weldeviakanzlei
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	public class DdlFakturaDaten : IComparable, IDisposable
	{
		/// <summary>
		/// Odd values are black-and-white types and even values are color types. PatchPrintJob
		/// picks the page key from this low bit.
		/// </summary>
		public enum BriefTypes
		{
			Unknown = 0,
			Letter = 1,
			LetterColor = 2,
			CompactLetter = 3,
			CompactLetterColor = 4,
			LargeLetter = 5,
			LargeLetterColor = 6,
		}

		private bool m_bIgnoreJob;

		private bool m_bHasError;

		private int m_nKanzleiNr;

		private int m_nMandantNr;

		private string m_sOrganizationId;

		private string m_sMandantName;

		private string m_sJobId;

		private string m_sErrorMessage;

		private DateTime m_Auftragsdatum;

		private DateTime m_Lieferdatum;

		private Dictionary<string, string> m_Dictionary;

		/// <summary>
		/// BriefEigenschaften starts empty. OrganizationId, JobId and Lieferdatum keep their
		/// default values.
		/// </summary>
		public DdlFakturaDaten()
		{
			IgnoreJob = false;
			HasError = false;
			KanzleiNr = 0;
			MandantNr = 0;
			DateTime dateTime = default(DateTime);
			Auftragsdatum = dateTime;
			ErrorMessage = "";
			Mandantname = "";
			BriefEigenschaften = new Dictionary<string, string>();
		}

		/// <summary>
		/// Disposes only when the dictionary's runtime type implements IDisposable. A plain
		/// Dictionary does not, so then nothing happens.
		/// </summary>
		private void DisposeBriefEigenschaften()
		{
			IDisposable disposable = (object)BriefEigenschaften as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}

		/// <summary>
		/// Null sorts before any job, and a non-job argument throws. Differences come from
		/// subtraction, so Kanzlei 3 against 5 gives -2. Only when Kanzlei and Mandant both match
		/// does Auftragsdatum decide.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			DdlFakturaDaten ddlFakturaDaten = obj as DdlFakturaDaten;
			if (ddlFakturaDaten == null)
			{
				throw new Exception("CompareTo: Vergleichsobjekt ist nicht vom Typ \"weldeviaKanzlei.DdlFakturaDaten\"");
			}
			int num = KanzleiNr - ddlFakturaDaten.KanzleiNr;
			if (num == 0)
			{
				num = MandantNr - ddlFakturaDaten.MandantNr;
				if (num == 0)
				{
					DateTime b = ddlFakturaDaten.Auftragsdatum;
					DateTime a = Auftragsdatum;
					num = a.CompareTo(b);
				}
			}
			return num;
		}

		public virtual bool IgnoreJob
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bIgnoreJob;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_bIgnoreJob = value;
			}
		}

		public virtual bool HasError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bHasError;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_bHasError = value;
			}
		}

		public virtual int KanzleiNr
		{
			get
			{
				return m_nKanzleiNr;
			}
			set
			{
				m_nKanzleiNr = value;
			}
		}

		public virtual int MandantNr
		{
			get
			{
				return m_nMandantNr;
			}
			set
			{
				m_nMandantNr = value;
			}
		}

		public virtual string OrganizationId
		{
			get
			{
				return m_sOrganizationId;
			}
			set
			{
				m_sOrganizationId = value;
			}
		}

		public virtual string Mandantname
		{
			get
			{
				return m_sMandantName;
			}
			set
			{
				m_sMandantName = value;
			}
		}

		public virtual string JobId
		{
			get
			{
				return m_sJobId;
			}
			set
			{
				m_sJobId = value;
			}
		}

		public virtual string ErrorMessage
		{
			get
			{
				return m_sErrorMessage;
			}
			set
			{
				m_sErrorMessage = value;
			}
		}

		public virtual DateTime Auftragsdatum
		{
			get
			{
				return m_Auftragsdatum;
			}
			set
			{
				m_Auftragsdatum = value;
			}
		}

		public virtual DateTime Lieferdatum
		{
			get
			{
				return m_Lieferdatum;
			}
			set
			{
				m_Lieferdatum = value;
			}
		}

		public virtual Dictionary<string, string> BriefEigenschaften
		{
			get
			{
				return m_Dictionary;
			}
			set
			{
				m_Dictionary = value;
			}
		}

		/// <summary>
		/// Checks Letter, then CompactLetter, then LargeLetter. A key counts only if its value
		/// parses to a positive integer. A positive PagesColorSimplex picks the color variant. For
		/// example, {"CompactLetter":"1","PagesColorSimplex":"2"} gives CompactLetterColor, while
		/// "Letter":"0" falls through to the next key.
		/// </summary>
		public DdlFakturaDaten.BriefTypes GetBriefType()
		{
			int value = 0;
			string value2 = null;
			if (BriefEigenschaften.TryGetValue("Letter", out value2) && int.TryParse(value2, out value) && value > 0)
			{
				if (BriefEigenschaften.TryGetValue("PagesColorSimplex", out value2) && int.TryParse(value2, out value) && value > 0)
				{
					return DdlFakturaDaten.BriefTypes.LetterColor;
				}
				return DdlFakturaDaten.BriefTypes.Letter;
			}
			if (this.BriefEigenschaften.TryGetValue("CompactLetter", out value2) && int.TryParse(value2, out value) && value > 0)
			{
				if (this.BriefEigenschaften.TryGetValue("PagesColorSimplex", out value2) && int.TryParse(value2, out value) && value > 0)
				{
					return DdlFakturaDaten.BriefTypes.CompactLetterColor;
				}
				return DdlFakturaDaten.BriefTypes.CompactLetter;
			}
			if (this.BriefEigenschaften.TryGetValue("LargeLetter", out value2) && int.TryParse(value2, out value) && value > 0)
			{
				if (this.BriefEigenschaften.TryGetValue("PagesColorSimplex", out value2) && int.TryParse(value2, out value) && value > 0)
				{
					return DdlFakturaDaten.BriefTypes.LargeLetterColor;
				}
				return DdlFakturaDaten.BriefTypes.LargeLetter;
			}
			return DdlFakturaDaten.BriefTypes.Unknown;
		}

		/// <summary>
		/// Unknown (0) changes nothing. Black-and-white types reduce PagesBWSimplex and color types
		/// reduce PagesColorSimplex, never going below zero. For example, LetterColor with
		/// PagesColorSimplex "5" and 2 included pages gives "3", and 7 included pages gives "0". A
		/// missing or non-positive count is left as it is.
		/// </summary>
		public void PatchPrintJob(DdlFakturaDaten.BriefTypes theType, int inclusivePages)
		{
			int value = 0;
			string value2 = null;
			string key;
			string key2;
			int num2 = Convert.ToInt32(theType);
			value2 = null;
			if (num2 > 0)
			{
				int num3 = num2 & 1;
				if (num3 != 0)
				{
					key = "PagesBWSimplex";
				}
				else
				{
					key = "PagesColorSimplex";
				}
				if (BriefEigenschaften.TryGetValue(key, out value2) && int.TryParse(value2, out value) && value > 0)
				{
					value -= inclusivePages;
					if (value <= 0)
					{
						BriefEigenschaften[key] = "0";
					}
					else
					{
						int value3 = value;
						BriefEigenschaften[key] = value3.ToString();
					}
				}
				// Color types move the letter value to a key with "Color" appended, so "Letter"
				// becomes "LetterColor". The indexer throws if the key is absent. Through
				// PatchDruckJobData the key is present, because GetBriefType required it.
				if (num3 == 0)
				{
					if (theType == DdlFakturaDaten.BriefTypes.LetterColor)
					{
						key2 = "Letter";
					}
					else
					{
						string obj;
						if (theType == DdlFakturaDaten.BriefTypes.CompactLetterColor)
						{
							obj = "CompactLetter";
						}
						else
						{
							obj = "LargeLetter";
						}
						key2 = obj;
					}
					value2 = BriefEigenschaften[key2];
					BriefEigenschaften.Remove(key2);
					key = key2 + "Color";
					BriefEigenschaften.Add(key, value2);
				}
			}
		}

		/// <summary>
		/// Only the managed dictionary is released, and only when disposing is true.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeBriefEigenschaften();
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
