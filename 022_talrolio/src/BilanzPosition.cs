/*
 * Holds one position built from native strings: the constructor converts each sbyte* text through
 * StringConvert into a managed string, then records the number, area, kind and definition and
 * starts an empty list of values. Values are added with AddBilanzWert and read back by index
 * through Wert, which falls back to zero.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Fibu;
using Dorrinex.CLI.Base;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace talrolio
{
	public unsafe class BilanzPosition: IBilanzPosition
	{
		protected uint m_Position;
		protected string m_Kuerzel;
		protected string m_Bezeichnung;
		protected string m_XBRLTaxonomie;
		protected string m_Gliederung;
		protected List<PositionsWert> m_Werte;
		protected Bereich m_Bereich;
		protected PositionsArt m_PositionsArt;
		protected IAuswPositionDefinition _definition;

		public BilanzPosition(int position, sbyte* kuerzel, sbyte* bezeichnung, sbyte* xbrlTaxonomie, Bereich bereich, PositionsArt posart, sbyte* gliederung,
			IAuswPositionDefinition definition)
		{
			// The int is cast unchecked to uint, so a negative position wraps around; for example
			// -1 becomes 4294967295.
			m_Position = (uint) position;
			// Each StringConvert is disposed when its using block ends, so all four strings are
			// assigned in the innermost block while every converter is still alive; assignment
			// relies on StringConvert converting implicitly to string.
			using (StringConvert kuerzelText = new StringConvert(kuerzel)) 
			{
				using (StringConvert bezeichnungText = new StringConvert(bezeichnung)) 
				{
					using (StringConvert taxonomieText = new StringConvert(xbrlTaxonomie)) 
					{
						using (StringConvert gliederungText = new StringConvert(gliederung)) 
						{
							m_Kuerzel = kuerzelText;
							m_Bezeichnung = bezeichnungText;
							m_XBRLTaxonomie = taxonomieText;
							m_Bereich = bereich;
							m_PositionsArt = posart;
							m_Gliederung = gliederungText;
							_definition = definition;
							// The list starts empty, so Wert returns 0 until AddBilanzWert has
							// been called.
							m_Werte = new List<PositionsWert>();
						}
					}
				}
			}
		}

		private void CleanUp()
		{
		}

		private void Destroy()
		{
			CleanUp();
		}

		~BilanzPosition() => CleanUp();

		/// <summary>
		/// Appends without checks, so null entries and duplicates are kept; Bilanzwerte returns
		/// this same list, so callers can also change it directly.
		/// </summary>
		public void AddBilanzWert(PositionsWert wert)
		{
			m_Werte.Add(wert);
			GC.KeepAlive(this);
		}

		public virtual uint Position => this.m_Position;

		public virtual string Kuerzel => this.m_Kuerzel;

		public virtual string Bezeichnung => this.m_Bezeichnung;

		public virtual string XBRLTaxonomie => this.m_XBRLTaxonomie;

		public virtual List<PositionsWert> Bilanzwerte => this.m_Werte;

		/// <summary>
		/// Returns the Betrag at index, or 0 when the list is null, the index lies outside 0 to
		/// Count-1, or the entry is null; for example, with two values Wert(2) gives 0.
		/// </summary>
		public virtual decimal Wert(int index)
		{
			var value = 0m;
			if (this.m_Werte != null)
			{
				if ((index >= 0) && (index < this.m_Werte.Count))
				{
					if (this.m_Werte[index] != null)
					{
						value = this.m_Werte[index].Betrag;
						GC.KeepAlive(this);
						return value;
					}
				}
			}
			GC.KeepAlive(this);
			return value;
		}

		public virtual Bereich Bereich => this.m_Bereich;

		public virtual PositionsArt PositionsArt => this.m_PositionsArt;

		public virtual string Gliederung => this.m_Gliederung;

		public virtual IAuswPositionDefinition GetDefinition() => this._definition;

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			CleanUp();
		}

		/// <summary>
		/// Runs the shared disposal path first, then suppresses finalization so the garbage
		/// collector does not run the finalizer afterwards.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
