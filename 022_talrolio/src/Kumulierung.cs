/*
 * Wraps a native consolidation tree together with a BuKreisverwaltung object and the cumulation
 * parameters. The constructor takes a reference on each non-null native object. Both dispose paths
 * release them in the reverse order of acquisition and null each pointer, so a repeated release
 * does nothing.
 */
using WeldeVia.Definitions.Fibu;
using weldevia;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

public class Kumulierung : DorrinexConnectObject, IKumulierung
{
	protected unsafe TKonsolidierungsTree* m_pTKonsolidierungsTree;

	protected KumulierungsInfoParameter m_parameter;

	protected unsafe BuKreisverwaltung* m_pBuKreisverwaltung;

	public unsafe Kumulierung(TKonsolidierungsTree* pTKonsolidierungsTree, KumulierungsInfoParameter parameter, BuKreisverwaltung* pBuKreisverwaltung)
	{
		// flag is set only after both references are taken; on an exception the finally block
		// disposes the base object.
		bool flag = false;
		try
		{
			m_parameter = parameter;
			m_pTKonsolidierungsTree = pTKonsolidierungsTree;
			m_pBuKreisverwaltung = pBuKreisverwaltung;
			if (pTKonsolidierungsTree != null)
			{
				NativeMethods.AddRef((TObject*)pTKonsolidierungsTree);
			}
			BuKreisverwaltung* buKreisverwaltung = m_pBuKreisverwaltung;
			if (buKreisverwaltung != null)
			{
				NativeMethods.AddRef((TObject*)buKreisverwaltung);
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
		TKonsolidierungsTree* pTKonsolidierungsTree;
		// BuKreisverwaltung is released before the tree, the reverse of the order in which AddRef
		// ran in the constructor.
		BuKreisverwaltung* pBuKreisverwaltung = m_pBuKreisverwaltung;
		if (pBuKreisverwaltung != null)
		{
			NativeMethods.Release((TObject*)pBuKreisverwaltung);
		}
		m_pBuKreisverwaltung = null;
		pTKonsolidierungsTree = m_pTKonsolidierungsTree;
		if (pTKonsolidierungsTree != null)
		{
			NativeMethods.Release((TObject*)pTKonsolidierungsTree);
		}
		m_pTKonsolidierungsTree = null;
	}

	private void Destroy()
	{
		ReleaseNativeObjects();
	}
}
