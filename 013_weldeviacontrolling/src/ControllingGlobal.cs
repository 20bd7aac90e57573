/*
 * Disposes the controlling global object by running its own managed cleanup and then always
 * handing control to the base connect object's disposal.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using Dorrinex.CLI.Base;

using weldevia;

using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling;

public partial class ControllingGlobal : DorrinexConnectObject, IControllingGlobal
{
	public ControllingGlobal()
	{
	}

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
				// Runs even after the early return or an exception from DisposeManaged, so base
				// disposal always follows.
				base.Dispose(true);
			}
		}
		base.Dispose(false);
	}
}
