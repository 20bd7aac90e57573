/*
 * Specializes the action-journal manager for bookkeeping by reinterpreting the base class's native
 * manager pointer as the bookkeeping type. It holds no native references of its own, so both
 * dispose paths only defer to the base class.
 */
using WeldeVia.Definitions.Fibu;
using weldevia;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace talrolio;

public partial class FibuActionJournalManager : ActionJournalManager, IFibuActionJournalManager
{
	protected unsafe TFibuActionJournalManager* GetTFibuActionJournalManager()
	{
		return (TFibuActionJournalManager*)m_pTActionJournalManager;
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
