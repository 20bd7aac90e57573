/*
 * Holds one native WFKorb pointer and frees it when the object is disposed explicitly; the class
 * has no other members.
 */
using WeldeVia.Definitions;
using System;
using System.Runtime.InteropServices;

namespace weldevia;

public class OfficeManager : IPostkorb
{
    private unsafe WFKorb* m_pKorb;

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Frees the WFKorb and sets the field to null, so a repeated Dispose skips the delete.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        WFKorb* pkorb = m_pKorb;
        if (pkorb != null)
        {
            CLI.CppDelete_t(pkorb);
        }
        m_pKorb = null;
    }
}
