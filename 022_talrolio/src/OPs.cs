/*
 * Wraps a native TFibuWJ pointer as a filterable IOPs collection. The constructor references the
 * TFibuWJ and, when it has one, its project; the TOPProcessor field starts null. SetFilter with a
 * new filter releases any processor, so none built for an earlier filter survives. Dispose
 * releases all three native references, and non-generic enumeration goes through
 * GetEnumeratorBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex;
using Dorrinex.CLI;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using weldevia;

namespace talrolio
{
	public partial class OPs : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IOPs
	{
		protected unsafe TFibuWJ* m_pTFibuWJ;

		protected unsafe TFibuProjectImp* m_pTProject;

		protected unsafe TOPProcessor* m_pTOPProc;

		/// <summary>
		/// Starts as the default OPFilter value, so a first SetFilter with a default filter changes
		/// nothing.
		/// </summary>
		protected WeldeVia.Definitions.Fibu.OPFilter _filter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public unsafe OPs(TFibuWJ* pTFibuWJ)
		{
			m_pTFibuWJ = null;
			m_pTProject = null;
			m_pTOPProc = null;
			bool flag = false;
			try
			{
				TFibuProjectImp* pProject;
				// All fields were just nulled, so this only stores and AddRefs a non-null TFibuWJ.
				TFibuWJ* pTFibuWJ2 = m_pTFibuWJ;
				if (pTFibuWJ != pTFibuWJ2)
				{
					if (pTFibuWJ2 != null)
					{
						NativeApi.Release(pTFibuWJ2);
					}
					m_pTFibuWJ = pTFibuWJ;
					if (pTFibuWJ != null)
					{
						NativeApi.AddRef(pTFibuWJ);
					}
				}
				// A null TFibuWJ, or one without a project, is not an error. The flag is set
				// before each early return so the finally does not dispose the base, and the
				// project field stays null.
				if (m_pTFibuWJ == null)
				{
					flag = true;
					return;
				}
				pProject = m_pTFibuWJ->m_pProject;
				if (pProject == null)
				{
					flag = true;
					return;
				}
				// The project gets its own reference, which CleanUpUnmanaged releases separately
				// from the TFibuWJ.
				NativeApi.AddRef(pProject);
				m_pTProject = pProject;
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
			TOPProcessor* pTOPProc;
			TFibuProjectImp* pTProject;
			// Releases the TFibuWJ, the project and the processor in that order, nulling each
			// field so a repeated cleanup does nothing.
			TFibuWJ* pTFibuWJ = m_pTFibuWJ;
			if (pTFibuWJ != null)
			{
				NativeApi.Release(pTFibuWJ);
			}
			m_pTFibuWJ = null;
			pTProject = m_pTProject;
			if (pTProject != null)
			{
				NativeApi.Release(pTProject);
			}
			m_pTProject = null;
			pTOPProc = m_pTOPProc;
			if (pTOPProc != null)
			{
				NativeApi.Release(pTOPProc);
			}
			m_pTOPProc = null;
		}

		private void CleanUpManaged()
		{
			CleanUpUnmanaged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEnumerator GetEnumeratorBase()
		{
			// A virtual hook through which the non-generic interface reaches GetEnumerator.
			return GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumeratorBase();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual unsafe void SetFilter(WeldeVia.Definitions.Fibu.OPFilter filter)
		{
			// Only a changed filter releases the processor. For example, OPRinge passing
			// Ausgeziffert true with the same KontoNr on each enumeration keeps it.
			if (!_filter.Equals(filter))
			{
				TOPProcessor* pTOPProc = m_pTOPProc;
				if (pTOPProc != null)
				{
					NativeApi.Release(pTOPProc);
				}
				m_pTOPProc = null;
				_filter = filter;
			}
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
