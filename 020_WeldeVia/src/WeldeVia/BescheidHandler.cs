/*
 * Hooks a connect object that owns no native resources into the dispose pattern. Both dispose
 * paths run an empty release step and then the base disposal.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;

namespace weldevia
{
	/// <summary>
	/// Provides handling of bescheides
	/// </summary>
	public class BescheidHandler : DorrinexConnectObject, IBescheidHandler
	{

		private void ReleaseResources()
		{
		}

		/// <summary>
		/// Called when the object is disposed
		/// </summary>
		private void OnDispose()
		{
			ReleaseResources();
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
					// Runs in finally, so the base cleanup happens even if OnDispose throws.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
