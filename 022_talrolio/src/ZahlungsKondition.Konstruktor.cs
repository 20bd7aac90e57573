/*
 * Holds a native payment key with a reference taken in the constructor and dropped in
 * ReleaseNativeObjects. A failed constructor disposes the base before the exception leaves, and
 * nulling the pointer makes a repeated release do nothing.
 */
using System;

namespace talrolio;

public partial class ZahlungsKondition
{
	public unsafe ZahlungsKondition(ZahlungsSchluessel* pDbZahlSL)
	{
		bool flag = false;
		try
		{
			m_pDbZahlSL = pDbZahlSL;
			if (pDbZahlSL != null)
			{
				NativeMethods.AddRef((TObject*)pDbZahlSL);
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

	private unsafe void ReleaseNativeObjects()
	{
		ZahlungsSchluessel* pDbZahlSL = m_pDbZahlSL;
		if (pDbZahlSL != null)
		{
			NativeMethods.Release((TObject*)pDbZahlSL);
		}
		m_pDbZahlSL = null;
	}
}
