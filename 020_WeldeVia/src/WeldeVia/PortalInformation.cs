/*
 * Reports portal state by calling native status functions and returning their results as bool or
 * enum values. The two enum getters check the raw int with Enum.IsDefined, so an unknown code
 * raises an exception instead of becoming an undefined enum value. It also holds a native
 * TPortalExtension pointer, which an explicit Dispose frees and sets to null; none of the status
 * methods in this file use that pointer.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using System.Runtime.InteropServices;
namespace weldevia;

public class PortalInformation : IPortalInformation
{
    private unsafe TPortalExtension* _pPortalExtension;

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseNative();
        }
    }

    /// <summary>
    /// Frees the native pointer, then suppresses finalization; only this explicit path releases it.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private unsafe void ReleaseNative()
    {
        TPortalExtension* pportalExtension = _pPortalExtension;
        if (pportalExtension != null)
        {
            _ = CLI.CppDelete_t(pportalExtension);
        }
        _pPortalExtension = null;
    }

    public virtual bool IsPortalActivated()
    {
        // Always passes isTest false.
        bool result = CLI.TPortalInfo_IsPortalActivated(isTest: false);
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool IsPortalAlive()
    {
        bool result = CLI.TPortalInfo_isPortalALive();
        GC.KeepAlive(this);
        return result;
    }

    public virtual OneClickActivationStatus GetOneClickActivationStatus()
    {
        int oneClickActivationStatus = CLI.GetOneClickActivationStatus(0);
        // Rejects any code that OneClickActivationStatus does not define and reports the raw value
        // in the exception message; the cast below only runs for defined values.
        if (!Enum.IsDefined(typeof(OneClickActivationStatus), oneClickActivationStatus))
        {
            throw new InvalidCastException("Wert nicht in Enum OneClickActivationStatus enthalten: " + oneClickActivationStatus);
        }
        GC.KeepAlive(this);
        return (OneClickActivationStatus)oneClickActivationStatus;
    }

    public virtual PortalPrintservice GetPrintserviceActivationStatus()
    {
        int printserviceActivationStatus = CLI.GetPrintserviceActivationStatus(0);
        // Same check as the one-click status, applied to PortalPrintservice.
        if (!Enum.IsDefined(typeof(PortalPrintservice), printserviceActivationStatus))
        {
            throw new InvalidCastException("Wert nicht in Enum PortalPrintservice enthalten: " + printserviceActivationStatus);
        }
        GC.KeepAlive(this);
        return (PortalPrintservice)printserviceActivationStatus;
    }

    public virtual bool IsCurrentDbActivated()
    {
        bool result = CLI.TPortalInfo_isCurrentDbActivated();
        GC.KeepAlive(this);
        return result;
    }
}
