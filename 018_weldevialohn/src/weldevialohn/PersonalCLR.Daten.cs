/*
 * Wraps one native Personal record. Fields are read and written through Module1 on m_pPersonal,
 * and neighbouring records of the same mandant are found by matching the Nr and NrAlt fields.
 * Versions are picked from the Version children by Versionen, which builds each wrapper through
 * PersonalVersionImpl.Aus. The constructor raises the native use count of the record it wraps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
    /// <summary>Die Glieder von PersonalCLR, die der Commit nicht enthält: über das native Objekt (die Felder des Elements in den Daten).</summary>
    public unsafe partial class PersonalCLR
    {
        /// <summary>
        /// Copies m_pPersonal into the target mandant via PersonalKopieren and wraps the result in
        /// a new PersonalCLR; personalnummer is cast to ulong for that call.
        /// </summary>
        public virtual IPersonal CopyTo(UInt32 mandant, Int64 personalnummer, DateTime monat, bool mitSvNummer) => Module1.Wrap(Module1.PersonalKopieren(m_pPersonal, mandant, (ulong)personalnummer, mitSvNummer), p => new PersonalCLR((Personal*)p));
        /// <summary>Legt die Version versionsnr des Abrechnungsmonats an; 0, -1 wenn es sie schon gibt.</summary>
        public virtual int CreateVersion(DateTime abrechnungsmonat, int versionsnr, out IPersonalVersion version)
        {
            // Success returns 0 together with the new version. When NeueVersion returns null, the
            // result is -1 and version is null.
            XElement e = Module1.NeueVersion(m_pPersonal, abrechnungsmonat, versionsnr);
            version = e != null ? PersonalVersionImpl.Aus(e) : null;
            return e != null ? 0 : -1;
        }
        /// <summary>
        /// Removes the matching entry from the unsent list; an unknown formularID does nothing
        /// because of ?..
        /// </summary>
        public virtual void DeleteBEAFormular(string formularID) => Module1.Eintrag(m_pPersonal, "UnverschickteBEAFormulare", "Wert", formularID)?.Remove();
        public virtual void DeleteEELFormular(string formularID) => Module1.Eintrag(m_pPersonal, "UnverschickteEELFormulare", "Wert", formularID)?.Remove();
        public virtual DateTime GetAustritt() => Module1.Wert<DateTime>(m_pPersonal, "Austritt");
        /// <summary>
        /// The Daten entry is keyed by feld, position, gueltigAb and abrMonat together. SetDaten
        /// uses the same four keys, so a value written there is read back here with the same
        /// arguments.
        /// </summary>
        public virtual string GetDaten(string feld, int position, DateTime gueltigAb, DateTime abrMonat) => Module1.Wert<string>(Module1.Eintrag(m_pPersonal, "Daten", "Feld", feld, "Position", position, "GueltigAb", gueltigAb, "AbrMonat", abrMonat), "Wert");
        public virtual DateTime GetEintritt() => Module1.Wert<DateTime>(m_pPersonal, "Eintritt");
        public virtual DateTime GetEintrittPersonal() => Module1.Wert<DateTime>(m_pPersonal, "EintrittPersonal");
        public virtual Guid GetEmploymentPeriod() => Module1.Wert<Guid>(m_pPersonal, "EmploymentPeriod");
        /// <summary>
        /// Among the versions marked Abgerechnet, returns the last one by month and then by version
        /// number; null when there is none.
        /// </summary>
        public virtual IPersonalVersion GetLetzteAbgerechneteVersion() => Versionen(e => Module1.Wert<bool>(e, "Abgerechnet")).OrderBy(v => v.AbrechnungsMonat).ThenBy(v => v.Version).LastOrDefault();
        public virtual List<Tuple<DateTime, DateTime>> GetMeldegrund61Zeitraeume() => Module1.Kinder(m_pPersonal, "Meldegrund61").Select(e => Tuple.Create(Module1.Wert<DateTime>(e, "Von"), Module1.Wert<DateTime>(e, "Bis"))).ToList();
        /// <summary>
        /// The successor is the Personal of the same mandant whose NrAlt equals this Nummer;
        /// HasNextPersonal runs the same lookup.
        /// </summary>
        public virtual IPersonal GetNextPersonal() => Aus(Module1.Eintrag(Module1.GetMandant(m_pPersonal), "Personal", "NrAlt", Nummer));
        public virtual string GetPortalId() => Module1.Wert<string>(m_pPersonal, "PortalId");
        /// <summary>
        /// The predecessor, the entry whose Nr equals NummerAlt, is looked up only when
        /// HasPrevPersonal is true; otherwise the result is null.
        /// </summary>
        public virtual IPersonal GetPrevPersonal() => HasPrevPersonal() ? Aus(Module1.Eintrag(Module1.GetMandant(m_pPersonal), "Personal", "Nr", NummerAlt)) : null;
        /// <summary>
        /// Keyed by feld, position and month, the same keys that SetSchnittFeld writes.
        /// </summary>
        public virtual double GetSchnittFeld(string feld, int position, DateTime schnittMonat) => Module1.Wert<double>(Module1.Eintrag(m_pPersonal, "SchnittFeld", "Feld", feld, "Position", position, "Monat", schnittMonat), "Wert");
        public virtual MitarbeiterStatus GetStatus() => Module1.Wert<MitarbeiterStatus>(m_pPersonal, "Status");
        public virtual List<String> GetUnverschickteBEAFormulare() => Module1.Liste<string>(m_pPersonal, "UnverschickteBEAFormulare");
        public virtual List<String> GetUnverschickteEELFormulare() => Module1.Liste<string>(m_pPersonal, "UnverschickteEELFormulare");
        /// <summary>Die Version version des Monats (Jahr 0: die Stammversion, ohne Monat); mit bNichtAbgerechnet auch eine nicht abgerechnete, sonst nur abgerechnete.</summary>
        public virtual IPersonalVersion GetVersion(int version, int monat, int jahr, bool bNichtAbgerechnet, bool bNichtGeprueft) =>
            Versionen(e => Module1.Wert<DateTime>(e, "Monat") == (jahr == 0 ? default(DateTime) : new DateTime(jahr, monat, 1)) && Module1.Zahl(e, "Nr") == version && (bNichtAbgerechnet || Module1.Wert<bool>(e, "Abgerechnet"))).FirstOrDefault();
        /// <summary>
        /// Matches the Monat field exactly, so abrechnungsmonat must equal the stored value
        /// including its time of day.
        /// </summary>
        public virtual List<IPersonalVersion> GetVersionen(DateTime abrechnungsmonat) => Versionen(e => Module1.Wert<DateTime>(e, "Monat") == abrechnungsmonat);
        public virtual bool HasNextPersonal() => Module1.Eintrag(Module1.GetMandant(m_pPersonal), "Personal", "NrAlt", Nummer) != null;
        public virtual bool IsKalenderErfAusgeschlossen() => Module1.Wert<bool>(m_pPersonal, "IsKalenderErfAusgeschlossen");
        public virtual void SetDaten(string feld, int position, DateTime gueltigAb, DateTime abrMonat, string wert) => Module1.Werte(Module1.EintragAnlegen(m_pPersonal, "Daten", "Feld", feld, "Position", position, "GueltigAb", gueltigAb, "AbrMonat", abrMonat), "Wert", wert);
        public virtual void SetEintrittPersonal(DateTime value) => Module1.Setze(m_pPersonal, "EintrittPersonal", value);
        public virtual void SetSchnittFeld(string feld, int position, DateTime schnittMonat, double wert) => Module1.Werte(Module1.EintragAnlegen(m_pPersonal, "SchnittFeld", "Feld", feld, "Position", position, "Monat", schnittMonat), "Wert", wert);
        public virtual void Store() { } // die Daten stehen schon im Speicher

        /// <summary>
        /// The use count is raised only for a non-null pointer, and m_pContext starts as null.
        /// </summary>
        public PersonalCLR(Personal* pPersonal)
        {
            m_pPersonal = pPersonal;
            if (pPersonal != null)
            {
                pPersonal->BaseObject.IncUse();
            }
            m_pContext = null;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Exposes the raw pointer to code in this assembly, such as
        /// LohnProjekt.GetPersonalOneClick when it reads the OneClick flag.
        /// </summary>
        internal Personal* Zeiger => m_pPersonal;

        /// <summary>Wrapper für den Arbeitnehmer des Elements; null ohne Element.</summary>
        internal static PersonalCLR Aus(XElement e) => e != null ? new PersonalCLR(Module1.Neu<Personal>(e)) : null;

        protected string GetName() => Module1.Wert<string>(m_pPersonal, "Name");

        protected string GetRvVersNr() => Module1.Wert<string>(m_pPersonal, "RvVersNr");

        /// <summary>
        /// Shared filter over the Version children. Each match is wrapped by
        /// PersonalVersionImpl.Aus, which frees its temporary block once the wrapper is built.
        /// </summary>
        private List<IPersonalVersion> Versionen(Func<XElement, bool> auswahl)
        {
            List<IPersonalVersion> list = Module1.Kinder(m_pPersonal, "Version").Where(auswahl).Select(e => (IPersonalVersion)PersonalVersionImpl.Aus(e)).ToList();
            GC.KeepAlive(this);
            return list;
        }
    }
}
