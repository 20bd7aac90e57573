/*
 * Wraps a native fiscal-year object and answers queries about evaluation kinds and the positions
 * of one kind. The constructor takes its own reference on the native object. Both dispose paths
 * release that object and the view pointer, nulling each pointer so that a second release does
 * nothing. GetPosition keeps the positions of the last requested kind in _Positionen and reloads
 * them only when a different Art is asked for.
 */
using WeldeVia.Definitions.Fibu;
using weldevia;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

internal partial class BwaInfo : DorrinexConnectObject, IBwaInfo
{
	private unsafe TFibuWJ* m_pTWJ;

	private unsafe TBWAView* m_pTBWAView;

	private BwaInfoParameter _bwaInfoParameter;

	private List<IBwaPosition> _Positionen;

	private Auswertungsart _Auswertungsart;

	public virtual Auswertungsart GetAuswertungsart(string uniqueKey)
	{
		// Convert.ToInt32 turns null into 0 and throws FormatException on non-numeric text, and
		// the cast to uint wraps negatives, so "-1" becomes 4294967295.
		Auswertungsart result = GetAuswertungsart((uint)Convert.ToInt32(uniqueKey));
		GC.KeepAlive(this);
		return result;
	}

	public unsafe BwaInfo(TFibuWJ* pTWJ, BwaInfoParameter parameter)
	{
		bool flag = false;
		try
		{
			m_pTWJ = pTWJ;
			if (pTWJ != null)
			{
				NativeMethods.AddRef((TObject*)pTWJ);
			}
			m_pTBWAView = null;
			_bwaInfoParameter = parameter;
			_Positionen = null;
			_Auswertungsart = null;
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
		TBWAView* pTBWAView;
		TFibuWJ* pTWJ = m_pTWJ;
		if (pTWJ != null)
		{
			NativeMethods.Release((TObject*)pTWJ);
		}
		m_pTWJ = null;
		pTBWAView = m_pTBWAView;
		if (pTBWAView != null)
		{
			NativeMethods.Release((TObject*)pTBWAView);
		}
		m_pTBWAView = null;
	}

	private void Destroy()
	{
		ReleaseNativeObjects();
	}

	public virtual Auswertungsart GetDefaultAuswertungsart()
	{
		return GetAuswertungsart(1u);
	}

	public virtual BwaInfoParameter GetParameter()
	{
		return _bwaInfoParameter;
	}

	public virtual IBwaPosition GetPosition(uint position, Auswertungsart auswertungsart)
	{
		// The cache is compared by Art only. Clearing _Auswertungsart before the reload means a
		// reload that throws leaves no kind marked as loaded, so the next call tries again.
		if (_Auswertungsart == null || _Auswertungsart.Art != auswertungsart.Art)
		{
			_Auswertungsart = null;
			GetBwaPositionen(auswertungsart);
		}
		using (List<IBwaPosition>.Enumerator enumerator = _Positionen.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				IBwaPosition current = enumerator.Current;
				if (current.Position == position)
				{
					GC.KeepAlive(this);
					return current;
				}
			}
		}
		return null;
	}
}
