/*
 * Specializes a generic action-journal entry for bookkeeping. It rewrites the extension-text field
 * into a converted origin code, and it finds the client and that client's bookkeeping project from
 * the entry's native record.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using weldevia;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

public partial class FibuActionJournalEntry : ActionJournalEntry, IFibuActionJournalEntry
{
	public override string GetDataField(ActionJournalEntryDataFieldType dataFieldType)
	{
		string dataField = base.GetDataField(dataFieldType);
		// Empty, whitespace or non-numeric text counts as 0. For example, "12" is passed on as
		// origin 12 and "x" as 0, and the converted origin comes back as its number in decimal
		// text.
		if (dataFieldType == ActionJournalEntryDataFieldType.AE_ExtensionTxt)
		{
			int result = 0;
			if (!string.IsNullOrWhiteSpace(dataField) && !int.TryParse(dataField, out result))
			{
				result = 0;
			}
			dataField = ((int)Buchung.ConvertHerkunft((eBuchungsherkunft)result)).ToString();
		}
		GC.KeepAlive(this);
		return dataField;
	}

	protected unsafe TFibuActionJournalEntry* GetFibuActionJournalEntry()
	{
		return (TFibuActionJournalEntry*)m_pTActionJournalEntry;
	}

	protected unsafe IMandant GetMandant()
	{
		IMandant result = null;
		if (m_pTActionJournalEntry != null)
		{
			BOLibrary bOLibrary = BOLibraryConnector.ReadLibrary();
			if (bOLibrary != null)
			{
				// The client is looked up by the number stored in the native entry, with copy:
				// false; the result is null when there is no native entry or no library.
				result = bOLibrary.GetMandant(NativeMethods.GetMandantNummer((TActionJournalEntry*)m_pTActionJournalEntry), copy: false);
			}
		}
		GC.KeepAlive(this);
		return result;
	}

	protected IFibuProject GetFibuProject()
	{
		IFibuProject result = null;
		IMandant mandant = GetMandant();
		if (mandant != null)
		{
			// Only the bookkeeping project at index 0 is used, and an abstract project yields null
			// instead of being cast.
			IProject project = mandant.GetProject(ProjektSachgebiet.Fibu, 0);
			if (project != null && !project.IsAbstract)
			{
				result = (IFibuProject)project;
			}
		}
		GC.KeepAlive(this);
		return result;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				Destroy();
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
				ReleaseNativeObjects();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	private void ReleaseNativeObjects()
	{
	}

	private void Destroy()
	{
		ReleaseNativeObjects();
	}
}
