/*
 * Copies a native data blob into a managed byte array and deserializes it into T, and opens a
 * native content container by data type and deletes entries from it by numeric id. Both wrappers
 * do nothing when their native pointer is null.
 */
using System;
using System.Runtime.InteropServices;

namespace weldevia
{
	using WeldeVia.Definitions;
	using WeldeVia.Definitions.Common;

	public partial class DbData
	{
		public virtual unsafe T DeserializeData<T>(EnumSerialisationType serialisationType)
		{
			T result = default(T);
			if (m_pTDataForNet != null)
			{
				int num;
				sbyte* ptr = TDataForNet.GetRawData(m_pTDataForNet, &num);
				// The native buffer is copied and handed to Module1.delete before deserialising,
				// so this happens even when num is 0; an empty blob yields default(T).
				byte[] array = new byte[num];
				Marshal.Copy((IntPtr)ptr, array, 0, num);
				Module1.delete(ptr, (uint)num);
				if (num > 0)
				{
					result = UseFull.BytesToObject<T>(array, serialisationType);
				}
			}
			GC.KeepAlive(this);
			return result;
		}
	}

	public partial class DbDataContainer
	{
		public unsafe DbDataContainer(int dataType)
		{
			this._dataType = dataType;
			this.m_pTDataForNetContent = Module1.TDataForNetContent_Open(dataType);
			if (this.m_pTDataForNetContent != null)
			{
				((TObject*)this.m_pTDataForNetContent)->AddRef();
			}
			GC.KeepAlive(this);
		}

		public virtual unsafe void Loesche(string id)
		{
			if (this.m_pTDataForNetContent != null)
			{
				// id must be a decimal long; text such as "12a" makes long.Parse throw
				// FormatException before any native call.
				Module1.TDataForNetContent_Loesche(this.m_pTDataForNetContent, long.Parse(id));
			}
			GC.KeepAlive(this);
		}
	}
}
