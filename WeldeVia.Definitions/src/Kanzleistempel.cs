/*
 * Manages office stamps: adding and removing offices and locations, and the per-client switches
 * for printing the stamp and the adviser number. It also covers assigning projects to an office
 * and location, logos, the automatic pre-assignment mode, and client number ranges. Mutating
 * methods return an int, while queries return a bool or the mode enum. KanzleistempelPerMandant
 * bundles the projects of one client for SetzeStempelInMandanten, which applies stamps for a
 * single office and location.
 */
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    public interface IKanzleistempelContainer
    {
        int AddKanzlei();
        int DelKanzlei(int KanzleiNr);
        int AddStandort(int KanzleiNr);
        int DelStandort(int KanzleiNr, int StandortNr);
        bool GetKanzleistempelDrucken(int nMandantenNr);
        int SetKanzleistempelDrucken(int nMandantenNr, bool bKanzleistempelDrucken);
        bool GetBeraternummerDrucken(int nMandantenNr);
        int SetBeraternummerDrucken(int nMandantenNr, bool bBeraternummerDrucken);
        /// <summary>
        /// Binds one project type of one client to an office and a location. ExistProjekt asks
        /// whether such a project exists for a client.
        /// </summary>
        int SetZuordnung(KanzleistempelProjektEnum projektEnum, int nKanzlei, int nStandort, int mandantNr);
        int SetLogo(int nKanzlei, int nStandort, int logoType, byte[] image);
        bool ExistProjekt(KanzleistempelProjektEnum projEnum, int nMandantNr);
        /// <summary>
        /// Takes a whole list, so one call can stamp many clients with the same office and
        /// location.
        /// </summary>
        bool SetzeStempelInMandanten(List<KanzleistempelPerMandant> listKanzleistempelPerMandant, int kanzleiNr, int standortNr);
        int SetAutomVorbelegungType(AutomVorbelgegungType type, int nKanzlei, int nStandort);
        AutomVorbelgegungType GetAutomVorbelegungType(int nKanzlei, int nStandort);
        int SetProjektCheck(KanzleistempelProjektEnum projEnum, bool bSet, int kanzleiNr, int standortNr);
        /// <summary>
        /// ZuordnungIntervall bounds a range by Von and Bis. DeleteMandantenIntervall removes such
        /// a range again and, unlike the setter, returns a bool.
        /// </summary>
        int SetMandantenIntervall(ZuordnungIntervall zuordnungIntervall, int nKanzlei, int nStandort);
        bool DeleteMandantenIntervall(ZuordnungIntervall zuordnungIntervall, int kanzleiNr, int standortNr);
    }

    public class KanzleistempelItem { }

    public class KanzleistempelPerMandant
    {
        public uint MandantNr { get; set; }
        /// <summary>
        /// Not initialised, so it stays null until assigned.
        /// </summary>
        public List<KanzleistempelProjektEnum> ProjektEnums { get; set; }
    }

    public class ZuordnungIntervall
    {
        /// <summary>
        /// uint fields cannot hold negative numbers, so a range such as Von 100, Bis 199 is
        /// expressed only in non-negative values.
        /// </summary>
        public uint Id { get; set; }
        public uint Von { get; set; }
        public uint Bis { get; set; }
    }

    public enum KanzleistempelProjektEnum
    {
        FI_MANSI, SKR_ALLG, ERTRAG, BS4PANSI, KFR_521, KFR_PANSI, BIL_KAPITAL, BIL_LKAV, BIL_RPF, BIL_RPRECHT,
        LOHN300, LOHN4PA, LOHN4PAV, LA_NETTO, MED_WEISS, NK_KANZLEI
    }

    /// <summary>
    /// Sequenziell is the zero value, so a mode that is never set means sequential.
    /// </summary>
    public enum AutomVorbelgegungType { Sequenziell, Parallel }
}
