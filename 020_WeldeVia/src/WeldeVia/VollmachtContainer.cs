/*
 * Fills the container interface with minimal behaviour: Initialize does nothing, GetCount always
 * returns 0, and DeleteRecht hands the deletion to the given authorisation object.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;

namespace weldevia
{
	using WeldeVia.Definitions;


	public class VollmachtContainer : DorrinexConnectObject, IVollmachtContainer
	{
		protected uint _count;

		public VollmachtContainer()
		{
		}

		private void _Dispose()
		{
		}

		public virtual void Initialize(IBOLibrary boLibrary)
		{
		}

		public virtual int DeleteRecht(IVollmacht vollmacht)
		{
			// Returns whatever the object's Delete returns, for example -1 from a Vollmacht that
			// holds no native record; a null argument throws NullReferenceException.
			return vollmacht.Delete();
		}

		public virtual uint GetCount()
		{
			return 0u;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this._Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
