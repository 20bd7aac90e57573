/*
 * Wraps a native LohnVorlauf for IVorlauf. The constructor takes one reference on the pointer and
 * disposal drops it. IsAbteilungSelected asks Module1.IsVorlaufSelected with VSELABT for a number
 * and returns false when there is no pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using weldevia;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
	public unsafe partial class VorlaufImpl : DorrinexConnectObject, IVorlauf
	{
		protected LohnVorlauf* m_pVorlauf;

		/// <summary>
		/// Module1.TObject_IncRefCount is called on a non-null pointer when the object is wrapped, and
		/// ReleaseUnmanaged later calls TObject_Release on it. Each wrapper therefore pairs one
		/// TObject_IncRefCount with one TObject_Release.
		/// </summary>
		public VorlaufImpl(LohnVorlauf* pVorlauf)
		{
			// flag turns true only after the reference is taken. If TObject_IncRefCount throws,
			// the finally block disposes the base before the exception leaves the constructor.
			bool flag = false;
			try
			{
				m_pVorlauf = pVorlauf;
				LohnVorlauf* ptr = pVorlauf;
				if (ptr!=null)
				{
					Module1.TObject_IncRefCount((TObject*)ptr);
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

		private void ReleaseUnmanaged()
		{
			if (Module1.GetCurrentBOManager()!=null)
			{
				LohnVorlauf* ptr = m_pVorlauf;
                if (ptr!=null)
				{
					Module1.TObject_Release((TObject*)ptr);
				}
				// Nulling after release lets repeated disposal and later IsAbteilungSelected calls
				// take the null path.
				m_pVorlauf = null;
			}
		}

		private void DisposeManagedResources()
		{
			ReleaseUnmanaged();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsAbteilungSelected(uint nr)
		{
			LohnVorlauf* ptr = m_pVorlauf;
			if (ptr != null)
			{
				bool result = Module1.IsVorlaufSelected(ptr, VorlaufSelect.VSELABT, nr);
				GC.KeepAlive(this);
				return result;
			}
			GC.KeepAlive(this);
			return false;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManagedResources();
					return;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			try
			{
				ReleaseUnmanaged();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
