/*
 * Wraps a native TKanzleiStempelKoordinator and passes each managed call through to a matching
 * CLI.TKanzleiStempelKoordinator_ function. Most calls return that function's int code unchanged.
 * Enum arguments are converted on the way in: KanzleistempelProjektEnum becomes an int project
 * constant through ProjectEnumToConst, and AutomVorbelgegungType becomes a bool parallel flag.
 * Numeric arguments are converted on the way out. After each native call the method calls
 * GC.KeepAlive(this), so the wrapper cannot be finalized while the coordinator pointer is still in
 * use. The coordinator is released only when the container is disposed explicitly.
 */
using WeldeVia.Definitions;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace weldevia;

public class KanzleistempelContainer : DorrinexConnectObject, IKanzleistempelContainer
{
    /// <summary>
    /// Coordinator pointer used by nearly every method below; ReleaseKoordinator sets it to null.
    /// </summary>
    private unsafe TKanzleiStempelKoordinator* m_pTKanzleiStempelKoordinator;

    private List<KanzleistempelItem> _listKanzleistempel;

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only the explicit disposal path frees the coordinator. When disposing is false, only the
        // base class cleanup runs. The finally block makes the base Dispose run even if freeing
        // the coordinator throws.
        if (disposing)
        {
            try
            {
                this.ReleaseKoordinator();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }

    /// <summary>
    /// Setting the field to null afterwards makes a repeated Dispose skip the delete.
    /// </summary>
    private unsafe void ReleaseKoordinator()
    {
        TKanzleiStempelKoordinator* ptkanzleiStempelKoordinator = m_pTKanzleiStempelKoordinator;
        if (ptkanzleiStempelKoordinator != null)
        {
            _ = CLI.CppDelete_t(ptkanzleiStempelKoordinator);
        }
        m_pTKanzleiStempelKoordinator = null;
    }

    public virtual unsafe int AddKanzlei()
    {
        int num = CLI.TKanzleiStempelKoordinator_AddKanzlei(m_pTKanzleiStempelKoordinator);
        GC.KeepAlive(this);
        return num;
    }

    public virtual unsafe int DelKanzlei(int KanzleiNr)
    {
        int num = CLI.TKanzleiStempelKoordinator_DelKanzlei(m_pTKanzleiStempelKoordinator, KanzleiNr);
        GC.KeepAlive(this);
        return num;
    }

    public virtual unsafe int AddStandort(int KanzleiNr)
    {
        int num = CLI.TKanzleiStempelKoordinator_AddStandort(m_pTKanzleiStempelKoordinator, KanzleiNr);
        GC.KeepAlive(this);
        return num;
    }

    public virtual unsafe int DelStandort(int KanzleiNr, int StandortNr)
    {
        int num = CLI.TKanzleiStempelKoordinator_DelStandort(m_pTKanzleiStempelKoordinator, KanzleiNr, StandortNr);
        GC.KeepAlive(this);
        return num;
    }

    /// <summary>
    /// Unlike its sibling methods, this one passes only the Mandant number to the native function
    /// and not the coordinator pointer.
    /// </summary>
    public virtual bool GetKanzleistempelDrucken(int nMandantenNr)
    {
        bool result = CLI.TKanzleiStempelKoordinator_GetKanzleistempelDrucken(nMandantenNr);
        GC.KeepAlive(this);
        return result;
    }

    public virtual unsafe int SetKanzleistempelDrucken(int nMandantenNr, bool bKanzleistempelDrucken)
    {
        int num = CLI.TKanzleiStempelKoordinator_SetKanzleistempelDrucken(m_pTKanzleiStempelKoordinator, nMandantenNr, bKanzleistempelDrucken);
        GC.KeepAlive(this);
        return num;
    }

    public virtual unsafe bool GetBeraternummerDrucken(int nMandantenNr)
    {
        bool result = CLI.TKanzleiStempelKoordinator_GetBeraternummerDrucken(m_pTKanzleiStempelKoordinator, nMandantenNr);
        GC.KeepAlive(this);
        return result;
    }

    public virtual unsafe int SetBeraternummerDrucken(int nMandantenNr, bool bBeraternummerDrucken)
    {
        int num = CLI.TKanzleiStempelKoordinator_SetBeraternummerDrucken(m_pTKanzleiStempelKoordinator, nMandantenNr, bBeraternummerDrucken);
        GC.KeepAlive(this);
        return num;
    }

    /// <summary>
    /// Converts the project before making the native call. A project with no mapping throws
    /// ArgumentOutOfRangeException before anything native runs.
    /// </summary>
    public virtual unsafe int SetZuordnung(KanzleistempelProjektEnum projektEnum, int nKanzlei, int nStandort, int mandantNr)
    {
        int num = ProjectEnumToConst(projektEnum);
        int num2 = CLI.TKanzleiStempelKoordinator_SetZuordnung(m_pTKanzleiStempelKoordinator, num, nKanzlei, nStandort, mandantNr);
        GC.KeepAlive(this);
        return num2;
    }

    /// <summary>
    /// Copies the managed bytes into a native buffer of exactly image.Length bytes. The buffer
    /// pointer and the length are passed together, and the buffer is freed right after the call
    /// returns.
    /// </summary>
    public virtual unsafe int SetLogo(int nKanzlei, int nStandort, int logoType, byte[] image)
    {
        sbyte* ptr = (sbyte*)CLI.CppNew_t((uint)image.Length);
        for (int num = 0; num < image.Length; num++)
        {
            // The cast keeps the bit pattern: byte 200 becomes sbyte -56 and byte 65 stays 65.
            ptr[num] = (sbyte)image[num];
        }
        int num2 = CLI.TKanzleiStempelKoordinator_SetLogo(m_pTKanzleiStempelKoordinator, nKanzlei, nStandort, logoType, ptr, image.Length);
        CLI.delete(ptr);
        GC.KeepAlive(this);
        return num2;
    }

    public virtual unsafe bool ExistProjekt(KanzleistempelProjektEnum projEnum, int nMandantNr)
    {
        int num = ProjectEnumToConst(projEnum);
        bool result = CLI.TKanzleiStempelKoordinator_ExistProjekt(m_pTKanzleiStempelKoordinator, num, nMandantNr);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Assigns every project of every Mandant in the list to the given Kanzlei and Standort, one
    /// native call per pair. The loop stops at the first non-zero result and returns false.
    /// Assignments made before the failure stay in place. Example: if a Mandant has two projects
    /// and the second call returns 3, the first assignment remains set and the method returns
    /// false. An empty list returns true without any native call.
    /// </summary>
    public virtual unsafe bool SetzeStempelInMandanten(List<KanzleistempelPerMandant> listKanzleistempelPerMandant, int kanzleiNr, int standortNr)
    {
        foreach (KanzleistempelPerMandant kanzleistempelPerMandant in listKanzleistempelPerMandant)
        {
            // MandantNr is cast to int before it is passed as the native Mandant argument.
            int num = (int)kanzleistempelPerMandant.MandantNr;
            foreach (KanzleistempelProjektEnum projektEnum in kanzleistempelPerMandant.ProjektEnums)
            {
                int num2 = ProjectEnumToConst(projektEnum);
                int num3 = CLI.TKanzleiStempelKoordinator_SetZuordnung(m_pTKanzleiStempelKoordinator, num2, kanzleiNr, standortNr, num);
                if (num3 != 0)
                {
                    GC.KeepAlive(this);
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Only Parallel becomes true; any other AutomVorbelgegungType value, including Sequenziell, is
    /// sent as false.
    /// </summary>
    public virtual unsafe int SetAutomVorbelegungType(AutomVorbelgegungType type, int nKanzlei, int nStandort)
    {
        bool parallelProcessing = false;
        if (type == AutomVorbelgegungType.Parallel)
        {
            parallelProcessing = true;
        }
        int num = CLI.TKanzleiStempelKoordinator_ZuordnungParallelVerarbeitung(m_pTKanzleiStempelKoordinator, parallelProcessing, nKanzlei, nStandort);
        GC.KeepAlive(this);
        return num;
    }

    public virtual unsafe AutomVorbelgegungType GetAutomVorbelegungType(int nKanzlei, int nStandort)
    {
        // Defaults to Sequenziell and switches to Parallel only when the native side reports
        // parallel processing. This is the reverse of the mapping used by SetAutomVorbelegungType.
        AutomVorbelgegungType result = AutomVorbelgegungType.Sequenziell;
        if (CLI.TKanzleiStempelKoordinator_GetZuordnungParallelVerarbeitung(m_pTKanzleiStempelKoordinator, nKanzlei, nStandort))
        {
            result = AutomVorbelgegungType.Parallel;
        }
        GC.KeepAlive(this);
        return result;
    }

    public virtual unsafe int SetProjektCheck(KanzleistempelProjektEnum projEnum, bool bSet, int kanzleiNr, int standortNr)
    {
        TKanzleiStempelKoordinator* ptkanzleiStempelKoordinator = m_pTKanzleiStempelKoordinator;
        int num = ProjectEnumToConst(projEnum);
        int num2 = CLI.TKanzleiStempelKoordinator_UseProject(ptkanzleiStempelKoordinator, num, bSet, kanzleiNr, standortNr);
        GC.KeepAlive(this);
        return num2;
    }

    /// <summary>
    /// The interval's Id, Bis and Von are cast to int. They are passed in the order von, bis, id,
    /// which differs from the order they are read in.
    /// </summary>
    public virtual unsafe int SetMandantenIntervall(ZuordnungIntervall zuordnungIntervall, int nKanzlei, int nStandort)
    {
        TKanzleiStempelKoordinator* ptkanzleiStempelKoordinator = m_pTKanzleiStempelKoordinator;
        int id = (int)zuordnungIntervall.Id;
        int bis = (int)zuordnungIntervall.Bis;
        int von = (int)zuordnungIntervall.Von;
        int num = CLI.TKanzleiStempelKoordinator_SetMandantenIntervall(ptkanzleiStempelKoordinator, von, bis, id, nKanzlei, nStandort);
        GC.KeepAlive(this);
        return num;
    }

    /// <summary>
    /// Turns the native return code into a bool: 0 gives true and any other code gives false.
    /// Example: a return of 2 gives false.
    /// </summary>
    public virtual unsafe bool DeleteMandantenIntervall(ZuordnungIntervall zuordnungIntervall, int kanzleiNr, int standortNr)
    {
        bool flag = false;
        TKanzleiStempelKoordinator* ptkanzleiStempelKoordinator = m_pTKanzleiStempelKoordinator;
        int id = (int)zuordnungIntervall.Id;
        int bis = (int)zuordnungIntervall.Bis;
        int von = (int)zuordnungIntervall.Von;
        int num = CLI.TKanzleiStempelKoordinator_DelMandantenIntervall(ptkanzleiStempelKoordinator, von, bis, id, kanzleiNr, standortNr);
        bool result;
        if (num != 0)
        {
            result = flag;
        }
        else
        {
            result = true;
        }
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Maps each of the 16 projects to its native constant. ProjectConstToEnum holds exactly the
    /// reverse table, so converting LOHN4PAV gives 15 and converting 15 back gives LOHN4PAV. A new
    /// enum member has to be added to both switches; until then it throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    protected int ProjectEnumToConst(KanzleistempelProjektEnum projektEnum)
    {
        switch (projektEnum)
        {
            case KanzleistempelProjektEnum.BS4PANSI:
                return 0;
            case KanzleistempelProjektEnum.FI_MANSI:
                return 7;
            case KanzleistempelProjektEnum.BIL_RPF:
                return 6;
            case KanzleistempelProjektEnum.BIL_LKAV:
                return 26;
            case KanzleistempelProjektEnum.KFR_521:
                return 18;
            case KanzleistempelProjektEnum.KFR_PANSI:
                return 1;
            case KanzleistempelProjektEnum.NK_KANZLEI:
                return 9;
            case KanzleistempelProjektEnum.LA_NETTO:
                return 20;
            case KanzleistempelProjektEnum.ERTRAG:
                return 17;
            case KanzleistempelProjektEnum.SKR_ALLG:
                return 19;
            case KanzleistempelProjektEnum.BIL_RPRECHT:
                return 24;
            case KanzleistempelProjektEnum.LOHN4PA:
                return 16;
            case KanzleistempelProjektEnum.LOHN4PAV:
                return 15;
            case KanzleistempelProjektEnum.LOHN300:
                return 2;
            case KanzleistempelProjektEnum.MED_WEISS:
                return 12;
            case KanzleistempelProjektEnum.BIL_KAPITAL:
                return 30;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Reverse of ProjectEnumToConst. Constants not in the table, such as 3 or 8, throw
    /// ArgumentOutOfRangeException instead of producing an enum value.
    /// </summary>
    protected KanzleistempelProjektEnum ProjectConstToEnum(int nProjekt)
    {
        switch (nProjekt)
        {
            case 0:
                return KanzleistempelProjektEnum.BS4PANSI;
            case 1:
                return KanzleistempelProjektEnum.KFR_PANSI;
            case 2:
                return KanzleistempelProjektEnum.LOHN300;
            case 6:
                return KanzleistempelProjektEnum.BIL_RPF;
            case 7:
                return KanzleistempelProjektEnum.FI_MANSI;
            case 9:
                return KanzleistempelProjektEnum.NK_KANZLEI;
            case 12:
                return KanzleistempelProjektEnum.MED_WEISS;
            case 15:
                return KanzleistempelProjektEnum.LOHN4PAV;
            case 16:
                return KanzleistempelProjektEnum.LOHN4PA;
            case 17:
                return KanzleistempelProjektEnum.ERTRAG;
            case 18:
                return KanzleistempelProjektEnum.KFR_521;
            case 19:
                return KanzleistempelProjektEnum.SKR_ALLG;
            case 20:
                return KanzleistempelProjektEnum.LA_NETTO;
            case 24:
                return KanzleistempelProjektEnum.BIL_RPRECHT;
            case 26:
                return KanzleistempelProjektEnum.BIL_LKAV;
            case 30:
                return KanzleistempelProjektEnum.BIL_KAPITAL;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
