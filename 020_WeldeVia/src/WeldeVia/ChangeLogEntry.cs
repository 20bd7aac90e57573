using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Dorrinex.Configuration;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions.Enums;
using WeldeVia.Definitions;

namespace weldevia
{
	#region ChangeLogEntry

	/// <summary>
	/// Eintrag auf der Aktivitätenliste
	/// </summary>
	public unsafe partial class ChangeLogEntry : DorrinexConnectObject, IChangeLogEntry
	{
		/// <summary>
		/// Native entry whose reference this object holds after TObject_AddRef; released with TObject_Release.
		/// </summary>
		private TChangeLogEntry* m_pChangeLogEntry;
		private Dictionary<ChangeLogEntryParam, string> _params;

		/// <summary>
		/// Releases the native reference only on explicit disposal; from the finalizer the pointer
		/// is left untouched.
		/// </summary>
		private void ReleaseResources([MarshalAs(UnmanagedType.U1)] System.Boolean isFinalizer)
		{
			if (!isFinalizer)
			{
				if (m_pChangeLogEntry != null)
				{
					// Releases the reference taken in the constructor; the pointer is nulled
					// afterwards so a second release cannot happen.
					Module1.TObject_Release((TObject*)this.m_pChangeLogEntry);
				}
				m_pChangeLogEntry = null;
			}
		}

		private void OnFinalize()
		{
			ReleaseResources(true);
		}

		/// <summary>
		/// Konstruktor, der ein <see cref="ChangeLogEntry"/> Objekt
		/// aus dem zugrundeliegenden <see cref="TChangeLogEntry"/>
		/// UDO instanziert.
		/// </summary>
		/// <param name="pTChangeLogEntry">Objekt `TChangeLogEntry`</param>
		/// <returns>Eine neue Instanz von <see cref="ChangeLogEntry"/></returns>
		public ChangeLogEntry(TChangeLogEntry* pTChangeLogEntry)
		{

			// Starts from null so that the comparison below always swaps in the passed entry
			// unless it is itself null.
			this.m_pChangeLogEntry = null;

			System.Boolean success = false;
			try
			{
				TChangeLogEntry* pEntry = pTChangeLogEntry;
				if (this.m_pChangeLogEntry != pEntry)
				{
					if (this.m_pChangeLogEntry != null)
					{
						Module1.TObject_Release((TObject*)this.m_pChangeLogEntry);
					}
					this.m_pChangeLogEntry = pTChangeLogEntry;
					if (pTChangeLogEntry != null)
					{
						// Takes a reference to the native entry, balanced by TObject_Release in
						// ReleaseResources.
						Module1.TObject_AddRef((TObject*)pTChangeLogEntry);
					}
				}

				// Keeps this wrapper reachable until the native calls above have finished.
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				if (!success)
				{
					// If anything failed before success was set, the partly built object is
					// disposed at once.
					base.Dispose(true);
				}
			}
		}

		private void OnDispose()
		{
			ReleaseResources(false);
		}

		/// <summary>
		/// Gibt an, ob kein zugrundeliegendes Objekt vorhanden ist
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsNull()
		{
			return this.m_pChangeLogEntry == null;
		}

		/// <summary>
		/// Gibt das Projekt des Eintrages zurück
		/// </summary>
		public virtual string PrjName
		{
			get
			{
				// The name comes from the PrjId number via the module table; PrjId is declared
				// elsewhere in this partial class.
				var tmp = Dorrinex.Configuration.Modules.NumberToName((Dorrinex.Configuration.ModuleNumber)this.PrjId);
				GC.KeepAlive(this);
				return tmp;
			}
		}

		/// <summary>
		/// Gets the extended data for the current <see cref="ChangeLogEntry"/>
		/// </summary>
		/// <returns>The xml element containing the extended data (if any, <code>null</code> otherwise).</returns>
		public virtual XElement GetExtendedDataXElement()
		{         
			XElement tmp = null;
			// Without a native entry the result is null and no XML is parsed.
			if (this.m_pChangeLogEntry != null)
			{
				// XDocument.Parse throws on empty or malformed text rather than returning null.
				var data = GetExtendedData();
				if (!string.IsNullOrEmpty(data))
				{
					try
					{
						var xml = XDocument.Parse(data);
						if (xml != null)
						{
							tmp = xml.Root;
						}
					}
					catch (System.Xml.XmlException)
					{
						tmp = null;
					}
				}
			}

			GC.KeepAlive(this);    
			return tmp;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					OnDispose();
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
					// The finalizer path passes true to ReleaseResources, which then leaves the
					// native entry alone.
					OnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
    }

    #endregion
}
