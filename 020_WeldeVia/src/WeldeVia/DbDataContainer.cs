/*
 * Part of a container that holds a reference to native content. This part releases that reference
 * on dispose and deletes an entry by taking its id from the entry object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using Dorrinex.CLI.BO;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;

namespace weldevia
{
	public partial class DbDataContainer : DorrinexConnectObject, IDbDataContainer
	{
		private unsafe void Resets()
		{
			TDataForNetContent* ptr = this.m_pTDataForNetContent;
			if (ptr != null)
			{
				((TObject*)ptr)->Release();
			}
			// Setting the field to null means a repeated dispose finds nothing left to release.
			this.m_pTDataForNetContent = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
		{
			if (fDisposing)
			{
				try
				{
					this.Resets();
					// The finally block still calls base.Dispose(true) after this return, so the
					// second try is reached only when fDisposing is false.
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				this.Resets();
			}
			finally
			{
				base.Dispose(false);
			}
		}

		public virtual void Loesche(IDbData dbData)
		{
			// Forwards only the entry's Id to the overload that deletes by id. A null dbData
			// throws before anything is deleted.
			this.Loesche(dbData.Id);
			GC.KeepAlive(this);
		}

		private unsafe TDataForNetContent* m_pTDataForNetContent;

		private int _dataType;
	}
}
