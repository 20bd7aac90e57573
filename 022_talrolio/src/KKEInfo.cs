/*
 * Wraps a native KKE object and describes its evaluation kinds and its mode per year. The two
 * kinds are built in managed code from their number, so GetAuswertungsArten and
 * GetDefaultAuswertungsart need no native call. GetModus asks the native object and maps its code
 * to KKEModus. Only the native pointer is owned: each constructor takes a reference, and disposal
 * releases it once.
 */
using WeldeVia.Definitions.Fibu;
using weldevia;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

public class KKEInfo : DorrinexConnectObject, IKKEInfo
{
	protected unsafe TKKE* m_pTKKE;

	protected bool m_bEnglisch;

	public virtual Auswertungsart GetAuswertungsart(string uniqueKey)
	{
		// Lookup by key is not supported here and yields null for every key.
		return null;
	}

	protected Auswertungsart GetAuswertungsart(int nummer)
	{
		Auswertungsart auswertungsart = null;
		// Numbers other than 1 and 2 yield null, which ends the loop in GetAuswertungsArten.
		switch (nummer)
		{
		case 1:
			auswertungsart = new Auswertungsart(1, "Vollhafter", new List<AuswertungSpaltendefinition>());
			auswertungsart.UniqueId = "1";
			break;
		case 2:
		{
			auswertungsart = new Auswertungsart(2, "Teilhafter", new List<AuswertungSpaltendefinition>());
			int num = 2;
			auswertungsart.UniqueId = num.ToString();
			break;
		}
		}
		GC.KeepAlive(this);
		return auswertungsart;
	}

	public unsafe KKEInfo(TKKE* pTKKE, [MarshalAs(UnmanagedType.U1)] bool bEnglisch)
	{
		bool flag = false;
		try
		{
			m_bEnglisch = bEnglisch;
			m_pTKKE = pTKKE;
			if (pTKKE != null)
			{
				NativeMethods.AddRef((TObject*)pTKKE);
			}
			GC.KeepAlive(this);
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

	public unsafe KKEInfo(TKKE* pTKKE)
	{
		bool flag = false;
		try
		{
			m_bEnglisch = false;
			m_pTKKE = pTKKE;
			if (pTKKE != null)
			{
				NativeMethods.AddRef((TObject*)pTKKE);
			}
			GC.KeepAlive(this);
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

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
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

	private unsafe void ReleaseNativeObjects()
	{
		TKKE* pTKKE = m_pTKKE;
		if (pTKKE != null)
		{
			NativeMethods.Release((TObject*)pTKKE);
		}
		m_pTKKE = null;
	}

	private void Destroy()
	{
		ReleaseNativeObjects();
	}

	public virtual List<Auswertungsart> GetAuswertungsArten()
	{
		Auswertungsart auswertungsart;
		int i = 1;
		List<Auswertungsart> list = new List<Auswertungsart>();
		// Counts up from 1 until a number yields null: 1 and 2 are added and 3 returns null, so
		// the list holds two kinds.
		for (auswertungsart = GetAuswertungsart(1); auswertungsart != null; auswertungsart = GetAuswertungsart(++i))
		{
			list.Add(auswertungsart);
		}
		GC.KeepAlive(this);
		return list;
	}

	public virtual Auswertungsart GetDefaultAuswertungsart()
	{
		return GetAuswertungsart(1);
	}

	public virtual unsafe KKEModus GetModus(int jahresIndex)
	{
		KKEModus result = KKEModus.Undefined;
		TKKE* pTKKE = m_pTKKE;
		if (pTKKE != null)
		{
			// Native codes 1 to 3 map to Hafter, Bestand and Erwerb; any other code, or a missing
			// native object, leaves Undefined.
			switch (NativeMethods.GetKKEModus(pTKKE, jahresIndex))
			{
			case 1:
				result = KKEModus.Hafter;
				break;
			case 2:
				result = KKEModus.Bestand;
				break;
			case 3:
				result = KKEModus.Erwerb;
				break;
			}
		}
		GC.KeepAlive(this);
		return result;
	}
}
