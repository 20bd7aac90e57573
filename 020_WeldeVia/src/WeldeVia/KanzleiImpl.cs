/*
 * Stores basic Kanzlei values (number, optional id, name) in managed fields and owns one native
 * TKanzlei object through a raw pointer. Other values are read live through that pointer or
 * through helper methods in other parts of this partial class. Disposal frees the native object on
 * both the explicit and the finalizer path. Reads that use the pointer end with GC.KeepAlive so
 * the object cannot be finalized while the native call is running.
 */
using WeldeVia.Definitions;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia;

public partial class KanzleiImpl : DorrinexConnectObject, IKanzlei
{
    /// <summary>
    /// Shares a partial class with code that is not in this file.
    /// </summary>
    protected IntPtr m_ptrKanzlei;

    protected uint m_Nr;

    protected uint? m_KanzleiId;

    protected string m_KanzleiName;

    /// <summary>
    /// Owned native object; ReleaseNative frees it and sets the field back to null.
    /// </summary>
    protected unsafe TKanzlei* m_pTKanzlei;

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches release the native object: the disposing branch goes through
        // ReleaseManaged. The finally blocks make the base class Dispose run even if the release
        // throws.
        if (disposing)
        {
            try
            {
                this.ReleaseManaged();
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
                this.ReleaseNative();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }

    /// <summary>
    /// Sets the pointer to null after freeing it, so a second Dispose or a later finalizer call
    /// does nothing here.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        TKanzlei* ptkanzlei = m_pTKanzlei;
        if (ptkanzlei != null)
        {
            CLI.CppDelete_t(ptkanzlei);
        }
        m_pTKanzlei = null;
    }

    private void ReleaseManaged()
    {
        ReleaseNative();
    }

    public virtual uint Nr
    {
        get
        {
            return m_Nr;
        }
        set
        {
            m_Nr = value;
        }
    }

    public virtual string KanzleiName
    {
        get
        {
            return m_KanzleiName;
        }
        set
        {
            m_KanzleiName = value;
        }
    }

    public virtual uint? KanzleiId
    {
        get
        {
            return m_KanzleiId;
        }
        set
        {
            m_KanzleiId = value;
        }
    }

    /// <summary>
    /// Calls the overload that takes an index and passes 0.
    /// </summary>
    public virtual Adresse GetAdresse()
    {
        return GetAdresse(0u);
    }

    public virtual unsafe uint KanzleiTopfId
    {
        get
        {
            // Reads through the native pointer, so it is only valid before disposal sets the
            // pointer to null.
            uint result = CLI.TKanzlei_GetKanzleiTopfId(m_pTKanzlei);
            GC.KeepAlive(this);
            return result;
        }
    }

    public virtual Guid? GUID
    {
        get
        {
            // Takes the Guid from GetStandortGuid with index 0. The getter is declared nullable,
            // but the value is always converted from a non-null Guid, so it never returns null.
            Guid result = GetStandortGuid(0u);
            GC.KeepAlive(this);
            return result;
        }
    }
}
