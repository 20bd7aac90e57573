/*
 * Wraps a native Beitragsnachweis object and its LohnBetrieb behind IBeitragsnachweis, reading
 * status, id and cancellation flag through Module1 native queries. Both pointers are released
 * through TObject_Release when the wrapper is disposed. Each native query keeps the wrapper alive
 * until the native call has returned.
 */
namespace weldevialohn;

using System;
using System.Runtime.InteropServices;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Admin;
using WeldeVia.Definitions.Basic;
using WeldeVia.Definitions.Lohn;
using WeldeVia.Definitions.Lohn.CrossPlatform;
using Dorrinex.CLI.Lohn;
using Dorrinex.CLI.Base;
using Dorrinex.CLI.Core;
using Dorrinex.CLI;

public partial class BeitragsnachweisImpl : DorrinexConnectObject, IBeitragsnachweis
{
    /// <summary>
    /// Releases and clears both pointers only while a current business object manager exists. With
    /// no manager, the pointers stay untouched and nothing is released.
    /// </summary>
    private unsafe void ReleaseUnmanaged()
    {
        if (Module1.GetCurrentBOManager() != null)
        {
            Beitragsnachweis* ptr = this.m_pNW;
            if (ptr != null)
            {
                Module1.TObject_Release((TObject*)ptr);
            }
            this.m_pNW = null;
            if (this._betrieb != null)
            {
                Module1.TObject_Release((TObject*)this._betrieb);
            }
            this._betrieb = null;
        }
    }

    private void ReleaseManaged() => this.ReleaseUnmanaged();

    /// <summary>
    /// Returns -1 when no native object is attached; otherwise returns the native status converted
    /// to int.
    /// </summary>
    public virtual unsafe int GetStatus()
    {
        Beitragsnachweis* ptr = this.m_pNW;
        int result;
        if (ptr != null)
        {
            result = (int)Module1.GetBeitragsnachweisStatus(ptr);
            GC.KeepAlive(this);
        }
        else
        {
            result = -1;
            GC.KeepAlive(this);
        }
        return result;
    }

    public virtual bool Schaetzung
    {
        [return: MarshalAs(UnmanagedType.U1)]
get => this.m_Schaetzung;
    }

    public virtual unsafe string GetId()
    {
        // Reads a string field at byte offset 252 of the object returned by GetBeitragsnachweisDaten; the offset must
        // match the native layout. m_pNW is not null-checked here.
        StringConvert stringConvert = new StringConvert((PtString*)((byte*)Module1.GetBeitragsnachweisDaten((TBaseObject*)this.m_pNW) + 252));
        // If the conversion throws, finally disposes the converter. On success the flag skips
        // that, and the converter is disposed once after the block.
        bool resourceWasCreated = false;
        string result;
        try
        {
            result = stringConvert.op_Implicit();
            resourceWasCreated = true;
        }
        finally
        {
            if (!resourceWasCreated)
            {
                ((IDisposable)stringConvert).Dispose();
            }
        }
        ((IDisposable)stringConvert).Dispose();
        GC.KeepAlive(this);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
public virtual unsafe bool IsStornierung()
    {
        bool result = Module1.IsBeitragsnachweisStorniert(this.m_pNW);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Both branches release the native pointers and call the base Dispose from finally, so base
    /// cleanup still runs if releasing throws. ReleaseManaged only delegates to ReleaseUnmanaged.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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
            return;
        }
        try
        {
            this.ReleaseUnmanaged();
        }
        finally
        {
            base.Dispose(false);
        }
    }

    protected unsafe Beitragsnachweis* m_pNW;
    protected bool m_Schaetzung;
    protected unsafe LohnBetrieb* _betrieb;
}
