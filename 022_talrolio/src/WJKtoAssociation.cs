/*
 * Wraps a native account association and copies its variant records into managed AssocVariante
 * objects. A variant is read at fixed byte offsets: a leading int selects the type, two
 * account-number values give Factor and KtoExtensionFront, and a native string gives
 * KtoExtensionEnd. The native object is reference-counted, with AddRef at construction and a
 * single release on disposal.
 */
using Dorrinex.CLI.Base;
using WeldeVia.Definitions.Fibu;
using weldevia;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

public class WJKtoAssociation : DorrinexConnectObject, IWJKtoAssociation
{
	private unsafe TWJKtoAssociation* m_pTWJKtoAssociation;

	public unsafe WJKtoAssociation(TWJKtoAssociation* pTWJKtoAssociation)
	{
		bool flag = false;
		try
		{
			m_pTWJKtoAssociation = pTWJKtoAssociation;
			if (pTWJKtoAssociation != null)
			{
				NativeMethods.AddRef((TObject*)pTWJKtoAssociation);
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

	protected unsafe WJKtoAssociation()
	{
		bool flag = false;
		try
		{
			m_pTWJKtoAssociation = null;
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
		TWJKtoAssociation* pTWJKtoAssociation = m_pTWJKtoAssociation;
		if (pTWJKtoAssociation != null)
		{
			NativeMethods.Release((TObject*)pTWJKtoAssociation);
		}
		m_pTWJKtoAssociation = null;
	}

	private void Destroy()
	{
		ReleaseNativeObjects();
	}

	protected unsafe void CopyAssocVariente(TWJKtoAssociation.TAssocVariante* aAssocVariante, AssocVariante assocVariante)
	{
		// Tags 0 to 3 map to the four AssocVariantenTyp values; any other tag leaves Typ as it
		// was.
		switch (*(int*)aAssocVariante)
		{
		case 0:
			assocVariante.Typ = AssocVariantenTyp.None;
			break;
		case 1:
			assocVariante.Typ = AssocVariantenTyp.Result;
			break;
		case 2:
			assocVariante.Typ = AssocVariantenTyp.BWA;
			break;
		case 3:
			assocVariante.Typ = AssocVariantenTyp.KKE;
			break;
		}
		assocVariante.Factor = Convert.ToUInt64(NativeMethods.GetKontoNummerWert((KontoNummer*)((byte*)aAssocVariante + 8)));
		assocVariante.KtoExtensionFront = Convert.ToUInt64(NativeMethods.GetKontoNummerWert((KontoNummer*)((byte*)aAssocVariante + 32)));
		// The string converter is disposed even if the conversion throws.
		StringConvert extensionConvert = new StringConvert((PtString*)((byte*)aAssocVariante + 56));
		try
		{
			assocVariante.KtoExtensionEnd = extensionConvert.op_Implicit();
		}
		finally
		{
			((IDisposable)extensionConvert).Dispose();
		}
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			// On explicit disposal the return takes effect after the finally block's
			// base.Dispose(true), so the finalizer path below is not also reached.
			try
			{
				Destroy();
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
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
