/*
 * Implements IPortalSettingsManager with only the dispose pattern; its release step is empty and
 * no state is held.
 */
using WeldeVia.Definitions;
using System;
using System.Runtime.InteropServices;
namespace weldevia;

public class PortalSettingsManager : IPortalSettingsManager
{
    private void ReleaseManaged()
    {
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManaged();
        }
    }

    /// <summary>
    /// Suppresses finalization after the empty release runs.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
