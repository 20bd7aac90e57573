/*
 * Wraps a native data record pointer, reports its numeric ID as a string and stores managed
 * objects in it as serialized bytes. Construction and disposal follow the same reference pattern
 * as the other wrappers: Conditions.Required on a non-null pointer, Conditions.Release in
 * _Dispose, and base cleanup in finally blocks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;

namespace weldevia
{
	using WeldeVia.Definitions;
	using WeldeVia.Definitions.Common;


	public partial class DbData : DorrinexConnectObject, IDbData
	{
		private unsafe TDataForNet *m_pTDataForNet;

		public unsafe DbData(TDataForNet *pTDataForNet)
		{
			bool init = false;
			try
			{
				m_pTDataForNet = pTDataForNet;
				if (pTDataForNet != null)
				{
					Conditions.Required((TObject *)pTDataForNet);
				}
				GC.KeepAlive(this);
				init = true;
			}
			finally
			{
				if (!init)
				{
					base.Dispose(true);
				}
			}
		}

		private unsafe void _Dispose()
		{
			if (m_pTDataForNet != null)
			{
				Conditions.Release((TObject *)m_pTDataForNet);
			}
			m_pTDataForNet = null;
		}

		private void _SafeDispose()
		{
			this._Dispose();
		}

		public virtual unsafe string Id
		{
			get
			{
				// The native long ID is formatted in decimal, so 42 becomes "42".
				long val = TDataForNet.GetID(m_pTDataForNet);
				string result = $"{val}";
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Serializes through UseFull.ObjectToBytes, then copies the bytes into an unmanaged buffer
		/// because SetRawData takes a native pointer and a length. The buffer is freed as soon as
		/// SetRawData returns, so it is valid only during that call. The return value is the byte
		/// count.
		/// </summary>
		public virtual unsafe int SerializeData<T>(T data, EnumSerialisationType serialisationType)
		{
			byte[] array = UseFull.ObjectToBytes(data, serialisationType);
			int num = array.Length;
			sbyte* ptr = (sbyte*)Marshal.AllocHGlobal(num).ToPointer();
			IntPtr destination = (IntPtr)ptr;
			Marshal.Copy(array, 0, destination, num);
			TDataForNet.SetRawData(m_pTDataForNet, ptr, num);
			Marshal.FreeHGlobal(destination);
			GC.KeepAlive(this);
			return num;
		}

		/// <summary>
		/// Both parameterless overloads default to XmlCompressed, so data written by one is read
		/// back in the same format by the other.
		/// </summary>
		public virtual int SerializeData<T>(T data)
		{
			return SerializeData(data, EnumSerialisationType.XmlCompressed);
		}

		public virtual T DeserializeData<T>()
		{
			return this.DeserializeData<T>(EnumSerialisationType.XmlCompressed);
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
				try
				{
					this._Dispose();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
