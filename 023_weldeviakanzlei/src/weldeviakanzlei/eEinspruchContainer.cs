/*
 * Wraps a native Kanzlei object for the eEinspruch interface. The constructor adds a reference to
 * the given pointer, and Dispose releases it before disposing the base object. MapDocumentType
 * passes the mapping to native code together with this Kanzlei. MapAuftragsstatus turns order
 * status codes into status strings.
 */
namespace weldeviakanzlei
{
	using System;
	using weldevia;
	using WeldeVia.Definitions;
	using System.Runtime.InteropServices;
	using WeldeVia.Definitions.Kanzlei;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using WeldeVia.Definitions.Enums;
	
	public partial class eEinspruchContainer : DorrinexConnectObject, IeEinspruchContainer, IDisposable
	{
		protected unsafe TKanzlei* m_pTKanzlei;

		protected uint m_currentStandortNr;

		/// <summary>
		/// m_pTKanzlei starts as null, so the release branch cannot run here. A null argument is
		/// stored without a reference. If an exception escapes before the flag is set, the base
		/// object is disposed.
		/// </summary>
		public unsafe eEinspruchContainer(TKanzlei* ptCurrentKanzlei)
		{
			m_pTKanzlei = null;
			bool flag = false;
			try
			{
				if (m_pTKanzlei != ptCurrentKanzlei)
				{
					if (m_pTKanzlei != null)
					{
						NativeMethods.ReleaseReference((TObject*)m_pTKanzlei);
					}
					m_pTKanzlei = ptCurrentKanzlei;
					if (ptCurrentKanzlei == null)
					{
						flag = true;
						return;
					}
					NativeMethods.AddReference((TObject*)ptCurrentKanzlei);
				}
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

		private void DisposeManaged()
		{
			ReleaseKanzlei();
		}

		private unsafe void ReleaseKanzlei()
		{
			if (m_pTKanzlei != null)
			{
				NativeMethods.ReleaseReference((TObject*)m_pTKanzlei);
				m_pTKanzlei = null;
			}
		}

		protected unsafe eEinspruchType MapDocumentType(int documentType)
		{
			return (eEinspruchType)NativeMethods.MapEinspruchDocumentType(m_pTKanzlei, documentType);
		}

		/// <summary>
		/// 16 maps to "3", 32 maps to "4", and any other code maps to "2".
		/// </summary>
		protected string MapAuftragsstatus(int auftragsStatus)
		{
			int num = 0;
			if (auftragsStatus != 16)
			{
				int num2;
				if (auftragsStatus == 32)
				{
					num2 = 4;
				}
				else
				{
					num2 = 2;
				}
				num = num2;
			}
			else
			{
				num = 3;
			}
			return num.ToString();
		}

		/// <summary>
		/// The base Dispose runs in finally, so the base object is disposed even if giving back the
		/// reference throws. It gets the same disposing value.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				ReleaseKanzlei();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
