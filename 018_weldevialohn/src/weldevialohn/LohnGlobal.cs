/*
 * Exposes global payroll settings and license checks through ILohnGlobal, mostly by forwarding to
 * Module1 native routines and converting their results. Native strings become managed strings
 * through a StringConvert that is disposed on both the success and failure paths. IntPtr arguments
 * are wrapped in implementation objects. GetISO3Laenderkennzeichen is managed code: it maps a
 * country key to a three-letter code by reading a semicolon-separated file from the common
 * application data folder.
 */
namespace weldevialohn;

using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections.Generic;
using System.IO;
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
using Dorrinex.Configuration;

public partial class LohnGlobal : DorrinexConnectObject, ILohnGlobal
{
    /// <summary>
    /// Holds no native resources, so releasing does nothing and disposal only reaches the base
    /// class.
    /// </summary>
    private void ReleaseUnmanaged()
    {
    }

    private void ReleaseManaged() => this.ReleaseUnmanaged();

    public LohnGlobal()
    {
    }

    public virtual unsafe bool IsAbstract
    {
        [return: MarshalAs(UnmanagedType.U1)]
get => false;
    }

    public virtual unsafe IAllgemeineDaten GetAllgemeineDaten(DateTime GueltigAb)
    {
        IAllgemeineDaten result = (IAllgemeineDaten)new AllgemeineDatenImpl(GueltigAb);
        return result;
    }

    /// <summary>
    /// A zero IntPtr yields null rather than a wrapper around a null Lohnart pointer.
    /// </summary>
    public virtual unsafe ILohnart GetLohnart(IntPtr p)
    {
        Lohnart* ptr = (Lohnart*)p.ToPointer();
        ILohnart result = (ILohnart)((ptr != null) ? new LohnartImpl(ptr) : null);
        return result;
    }

    /// <summary>
    /// The native version string passes through StringConvert. The flag makes finally dispose it
    /// only when the conversion throws, and the line after the block disposes it on success.
    /// GetProdId, GetModId and GetKundennummer follow the same pattern.
    /// </summary>
    public virtual unsafe string GetLohnVersion()
    {
        StringConvert stringConvert = new StringConvert(Module1.GetProgramVersion());
        bool resourceWasCreated = false;
        string result;
        try
        {
            StringConvert stringConvert2;
            result = ((stringConvert2 = stringConvert).op_Implicit());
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

    public virtual unsafe string GetProdId()
    {
        StringConvert stringConvert = new StringConvert(Module1.GetProdID());
        bool resourceWasCreated = false;
        string result;
        try
        {
            StringConvert stringConvert2;
            result = ((stringConvert2 = stringConvert).op_Implicit());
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

    public virtual unsafe string GetModId()
    {
        StringConvert stringConvert = new StringConvert(Module1.GetModID());
        bool resourceWasCreated = false;
        string result;
        try
        {
            StringConvert stringConvert2;
            result = ((stringConvert2 = stringConvert).op_Implicit());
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

    public virtual unsafe string GetKundennummer()
    {
        StringConvert stringConvert = new StringConvert(Module1.LizGetKundenNr());
        bool resourceWasCreated = false;
        string result;
        try
        {
            StringConvert stringConvert2;
            result = ((stringConvert2 = stringConvert).op_Implicit());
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

    /// <summary>
    /// Reads the stored file number, increments it, writes it back and returns the new value: a
    /// stored 41 is saved and returned as 42. The value passes through int, so a stored number
    /// above int.MaxValue comes back negative.
    /// </summary>
    public virtual unsafe int GetNextADSDateiNr()
    {
        Module1.hve(false);
        int num = (int)Module1.GetADSDateiNr() + 1;
        Module1.hve(false);
        Module1.SetADSDateiNr((uint)num);
        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
public virtual unsafe bool HasPortal()
    {
        // Returns true when ihf returns true or when either the LohnPortal or the
        // MitarbeiterPortal feature is licensed. Only when all three checks fail is the result
        // false, and the feature checks are skipped once ihf is true.
        bool flag = true;
        if (!Module1.ihf() && Module1.LizHasFeature(LIZFEATURES.LohnPortal) == 0 && Module1.LizHasFeature(LIZFEATURES.MitarbeiterPortal) == 0)
        {
            flag = false;
        }
        return flag;
    }

    [return: MarshalAs(UnmanagedType.U1)]
public virtual unsafe bool HasPortalDb()
    {
        bool result = Module1.ihe();
        GC.KeepAlive(this);
        return result;
    }

    public virtual unsafe int CheckLocalTime()
    {
        int result = Module1.CheckLocalTime(60000);
        GC.KeepAlive(this);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
public virtual unsafe bool IsModIdValid()
    {
        bool result = Module1.IsModIDValid();
        GC.KeepAlive(this);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
public virtual unsafe bool HasBBSRight(uint firmNr)
    {
        // Looks up the firm-specific base object first and falls back to the one from hop when the
        // firm has none. Any nonzero right from BbsGetMandantRight counts as granted.
        PtBase* ptr = Module1.GetDbBaseFirma(Module1.GetDbBaseStDbTools(), firmNr);
        if (ptr == null)
        {
            ptr = Module1.hop(Module1.GetDbBaseStDbTools());
        }
        bool result = Module1.BbsGetMandantRight((TBaseObject*)ptr, firmNr, 0, 0) != 0;
        GC.KeepAlive(this);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
public virtual unsafe bool IsDebugMode(int level)
    {
        bool result = Module1.IsDEBUGMode(level);
        GC.KeepAlive(this);
        return result;
    }

    public virtual unsafe void InitLohnFelder()
    {
        Module1.InitLohnFelder();
    }

    [return: MarshalAs(UnmanagedType.U1)]
public virtual unsafe bool HasKanzleiLizenz()
    {
        bool result = Module1.ibo();
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Defaults to "DEU", which is returned unchanged when the file is missing or no row matches. A
    /// null or blank key is treated as "D".
    /// </summary>
    public static string GetISO3Laenderkennzeichen(string landkenner)
    {
        string text = "DEU";
        if (string.IsNullOrWhiteSpace(landkenner))
        {
            landkenner = "D";
        }
        string text2 = Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.CommonApplicationData), "import", "lohn", "staatsan.csv");
        if (File.Exists(text2))
        {
            List<List<string>> list = new List<List<string>>();
            // Reads the file in the ANSI code page of the de-DE culture, one row per line,
            // splitting on ';' with no trimming or quote handling.
            Encoding encoding = Encoding.GetEncoding(new System.Globalization.CultureInfo("de-DE").TextInfo.ANSICodePage);
            string[] array = File.ReadAllLines(text2, encoding);
            for (int i = 0; i < array.Length; i++)
            {
                string s = array[i];
                List<string> list2 = new List<string>();
                list2.AddRange(s.Split(';'));
                list.Add(list2);
            }
            // Takes the first row whose fifth field equals the key exactly, case included, and
            // returns its twelfth field. A matching row with fewer than twelve fields returns an
            // empty string. Example: key "X" and row "a;b;c;d;X;f;g;h;i;j;k;XYZ" give "XYZ".
            foreach (List<string> current in list)
            {
                if (current.Count > 4 && current[4] == landkenner)
                {
                    text = ((current.Count > 11) ? current[11] : "");
                    break;
                }
            }
        }
        return text;
    }

    [return: MarshalAs(UnmanagedType.U1)]
public virtual unsafe bool IsQuarinexOrLorbezoLmgOwner()
    {
        bool result = Module1.ibw(true);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Uses the same pattern as BeitragsnachweisImpl: release in try and base Dispose in finally,
    /// on both the disposing and the non-disposing path.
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
        }
        else
        {
            try
            {
                this.ReleaseUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
