/*
 * Exposes a native payment-key record as a payment condition: number, description, net days, and
 * up to three discount percentages with their day counts. Each property reads its field straight
 * from the record at a fixed byte offset, so the offsets must match the native layout. With no
 * record, every number reads 0 and the description reads null.
 */
using Dorrinex.CLI.Base;
using WeldeVia.Definitions.Fibu;
using weldevia;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

public partial class ZahlungsKondition : DorrinexConnectObject, IZahlungsKondition
{
	private unsafe ZahlungsSchluessel* m_pDbZahlSL;

	public virtual unsafe int Nummer
	{
		get
		{
			int result = 0;
			ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
			if (pDbZahlSL != null)
			{
				// The number is not read as a plain int field; it comes through GetKeyNummer from
				// a Key structure embedded in the record.
				result = NativeMethods.GetKeyNummer((Key*)((byte*)pDbZahlSL + 24 * 4));
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe string Bezeichnung
	{
		get
		{
			string result = null;
			ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
			if (pDbZahlSL != null)
			{
				// The converter is disposed in finally even if ToString throws.
				StringConvert stringConvert = new StringConvert((PtString*)((byte*)pDbZahlSL + 49 * 4));
				try
				{
					result = stringConvert.ToString();
				}
				finally
				{
					((IDisposable)stringConvert).Dispose();
				}
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe int NettoTage
	{
		get
		{
			int result = 0;
			ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
			if (pDbZahlSL != null)
			{
				result = *(int*)((byte*)pDbZahlSL + 48 * 4);
			}
			return result;
		}
	}

	public virtual unsafe decimal SkontoProzent
	{
		get
		{
			decimal result = default(decimal);
			ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
			if (pDbZahlSL != null)
			{
				// The native value is a double; Convert.ToDecimal rounds it to at most 15
				// significant digits and throws OverflowException for NaN, infinity or values
				// beyond decimal's range.
				result = Convert.ToDecimal(*(double*)((byte*)pDbZahlSL + 32 * 4));
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe int SkontoTage
	{
		get
		{
			int result = 0;
			ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
			if (pDbZahlSL != null)
			{
				result = *(int*)((byte*)pDbZahlSL + 28 * 4);
			}
			return result;
		}
	}

	public virtual unsafe decimal SkontoProzent2
	{
		get
		{
			decimal result = default(decimal);
			ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
			if (pDbZahlSL != null)
			{
				// Same double-to-decimal conversion as SkontoProzent, applied to the second
				// percentage field.
				result = Convert.ToDecimal(*(double*)((byte*)pDbZahlSL + 34 * 4));
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe int SkontoTage2
	{
		get
		{
			int result = 0;
			ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
			if (pDbZahlSL != null)
			{
				result = *(int*)((byte*)pDbZahlSL + 29 * 4);
			}
			return result;
		}
	}

	public virtual unsafe decimal SkontoProzent3
	{
		get
		{
			decimal result = default(decimal);
			ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
			if (pDbZahlSL != null)
			{
				result = Convert.ToDecimal(*(double*)((byte*)pDbZahlSL + 36 * 4));
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public virtual unsafe int SkontoTage3
	{
		get
		{
			int result = 0;
			ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
			if (pDbZahlSL != null)
			{
				result = *(int*)((byte*)pDbZahlSL + 30 * 4);
			}
			return result;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				// Explicit disposal goes through Destroy, while finalization calls
				// ReleaseNativeObjects directly; base.Dispose runs in finally on both paths, so it
				// is reached even if the release throws.
				Destroy();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				ReleaseNativeObjects();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	private void Destroy()
	{
		ReleaseNativeObjects();
	}
}
