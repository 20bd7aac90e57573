/*
 * Collection wrapper over a native TFibuWJ object that hands out booking enumerators. It holds one
 * reference on that object from construction until Dispose, plus a filter that starts as
 * BUCHUNGENFILTER_ALLE. Each GetEnumerator call builds a new BuchungenEnumerator from the pointer
 * and from the filter set at that moment.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex;
using Dorrinex.CLI;
using Dorrinex.CLI.Base;
using weldevia;

namespace talrolio
{
	public partial class Buchungen : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IBuchungen
	{
		protected unsafe TFibuWJ* m_pTFibuWJ;

		protected WeldeVia.Definitions.Fibu.BuchungenFilter _filter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe Buchungen(TFibuWJ* pTFibuWJ)
		{
			bool flag = false;
			try
			{
				m_pTFibuWJ = pTFibuWJ;
				if (pTFibuWJ != null)
				{
					NativeApi.AddRef(pTFibuWJ);
				}
				_filter = WeldeVia.Definitions.Fibu.BuchungenFilter.BUCHUNGENFILTER_ALLE;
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

		private unsafe void CleanUpUnmanaged()
		{
			TFibuWJ* pTFibuWJ = m_pTFibuWJ;
			if (pTFibuWJ != null)
			{
				NativeApi.Release(pTFibuWJ);
			}
			m_pTFibuWJ = null;
		}

		private void CleanUpManaged()
		{
			CleanUpUnmanaged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe IEnumerator GetEnumerator()
		{
			// The enumerator AddRefs the pointer itself, so it stays usable after this collection
			// is disposed; a null pointer is passed through unchanged.
			return new BuchungenEnumerator(m_pTFibuWJ, _filter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetFilter(WeldeVia.Definitions.Fibu.BuchungenFilter filter)
		{
			// Takes effect only for enumerators created after this call.
			_filter = filter;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					CleanUpManaged();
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
					CleanUpUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
