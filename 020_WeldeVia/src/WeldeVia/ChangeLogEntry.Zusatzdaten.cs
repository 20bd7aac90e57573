/*
 * Reads the project id and the extended data text of the native change-log entry, returning 0 or
 * an empty string once the native pointer is null.
 */
using System;
using Dorrinex.CLI.Base;

namespace weldevia
{
	public unsafe partial class ChangeLogEntry
	{
		public virtual int PrjId
		{
			get
			{
				int result = this.m_pChangeLogEntry != null ? Module1.TChangeLogEntry_GetPrjId(this.m_pChangeLogEntry) : 0;
				GC.KeepAlive(this);
				return result;
			}
		}

		public string GetExtendedData()
		{
			string result = "";
			if (this.m_pChangeLogEntry != null)
			{
				using (StringConvert converter = new StringConvert(Module1.TChangeLogEntry_GetExtendedData(this.m_pChangeLogEntry)))
					result = converter;
			}
			GC.KeepAlive(this);
			return result;
		}
	}
}
