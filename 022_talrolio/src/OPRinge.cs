/*
 * Presents the rings of a FibuProject as an enumerable, built on an IOPs collection fetched lazily
 * from the project. GetEnumerator fetches and caches the IOPs on first use, narrows it to
 * Ausgeziffert entries for the ring filter's account number, and wraps it in an OPRingeEnumerator.
 * Changing the ring filter disposes the cached IOPs, so the next enumeration fetches a new one;
 * Dispose releases it too.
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
using WeldeVia.Definitions.Fibu;
using weldevia;
using std;

namespace talrolio
{
	public partial class OPRinge : DorrinexConnectObject, WeldeVia.Definitions.Fibu.IOPRinge
	{
		/// <summary>
		/// Not disposed here; only the IOPs obtained from the project is owned.
		/// </summary>
		protected FibuProject _fibuProject;

		protected WeldeVia.Definitions.Fibu.IOPs _ops;

		protected WeldeVia.Definitions.Fibu.OPRingFilter _filter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OPRinge(FibuProject fibuProject)
		{
			_fibuProject = fibuProject;
			_ops = null;
		}

		private void CleanUpUnmanaged()
		{
			WeldeVia.Definitions.Fibu.IOPs ops = _ops;
			if (ops != null)
			{
				ops.Dispose();
				_ops = null;
			}
		}

		private void CleanUpManaged()
		{
			CleanUpUnmanaged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEnumerator<WeldeVia.Definitions.Fibu.IOPRing> GetEnumerator()
		{
			WeldeVia.Definitions.Fibu.IOPs ops;
			// Fetches lazily. With no project, or when GetOPs returns null, the method returns
			// null.
			if (_ops == null)
			{
				FibuProject fibuProject = _fibuProject;
				if (fibuProject != null)
				{
					_ops = fibuProject.GetOPs();
				}
			}
			ops = _ops;
			if (ops != null)
			{
				// Rebuilds the OPs filter from the ring filter on every call, carrying over only
				// KontoNr. OPs.SetFilter drops its processor only when this filter differs from
				// the last one.
				WeldeVia.Definitions.Fibu.OPFilter filter = default(WeldeVia.Definitions.Fibu.OPFilter);
				filter.Ausgeziffert = true;
				filter.KontoNr = _filter.KontoNr;
				ops.SetFilter(filter);
				GC.KeepAlive(this);
				// All enumerators from this object share the cached IOPs, and disposing an
				// enumerator leaves it in place.
				return new OPRingeEnumerator(_ops);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetFilter(WeldeVia.Definitions.Fibu.OPRingFilter filter)
		{
			// An equal filter keeps the cached IOPs. For example, setting the same KontoNr twice
			// reuses it, while a new KontoNr disposes it and the next GetEnumerator calls GetOPs
			// again.
			if (!_filter.Equals(filter))
			{
				WeldeVia.Definitions.Fibu.IOPs ops = _ops;
				if (ops != null)
				{
					ops.Dispose();
					_ops = null;
				}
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
