/*
 * Ties a mandant's payroll project to its native LohnFirma. LoadMandant looks the company up by
 * MandantNr and takes a reference, Dispose releases that reference, and every other method works
 * on that one pointer. Personnel and plan queries delegate to a short-lived FirmaImpl built over
 * the pointer, while imports, plan assignments and Themenmanager entries are written as children
 * of the company through Module1. LoadMandant must have returned true before any other method is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using weldevia;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Lohn;

namespace weldevialohn
{
    /// <summary>
    /// Das Lohnprojekt eines Mandanten (IMandant.GetProject(ProjektSachgebiet.Lohn)): die Lohnfirma
    /// mit der Nummer des Mandanten, geladen durch LoadMandant.
    /// </summary>
    public unsafe class LohnProjekt : Project, ILohnProjekt
    {
        /// <summary>
        /// Points to the native company this project holds a reference on; it is null until
        /// LoadMandant succeeds and null again after Dispose.
        /// </summary>
        protected LohnFirma* m_pFirma;

        public LohnProjekt()
            : base(ProjektSachgebiet.Lohn, 0)
        {
        }

        /// <summary>Lädt die Lohnfirma des Mandanten; false, wenn er keine hat.</summary>
        public virtual bool LoadMandant(IMandant mandant, int prj, int vj)
        {
            // m_vj is stored even when the company is missing and false is returned.
            m_vj = vj;
            m_pFirma = Module1.GetLohnFirma(mandant.MandantNr);
            if (m_pFirma == null)
            {
                return false;
            }
            // Takes the reference that Dispose hands back with TObject_Release, keeping the
            // company's count raised for as long as this project points at it.
            Module1.TObject_IncRefCount((TObject*)m_pFirma);
            return true;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                // The reference is released only while a current BOManager exists. The field is
                // cleared in every case, so a second Dispose releases nothing.
                if (Module1.GetCurrentBOManager() != null && m_pFirma != null)
                {
                    Module1.TObject_Release((TObject*)m_pFirma);
                }
                m_pFirma = null;
            }
            finally
            {
                // Runs in finally, so the base project is disposed even if the release throws.
                base.Dispose(disposing);
            }
        }

        public override bool IsAbstract => false;

        /// <summary>
        /// Returns a new wrapper over the same pointer on each call; every caller disposes it with
        /// using right after its single delegated call.
        /// </summary>
        private FirmaImpl Firma() => new FirmaImpl(m_pFirma);

        public virtual IPersonal GetPersonalByNummer(int iPersNr, int iLfdNr)
        {
            using (FirmaImpl firma = Firma())
                return firma.GetPersonalByNummer((uint)iPersNr, iLfdNr);
        }

        public virtual IPersonal GetPersonalByNetworkmemberId(string networkmemberId)
        {
            using (FirmaImpl firma = Firma())
                return firma.GetPersonalByNetworkmemberId(networkmemberId);
        }

        /// <summary>
        /// Requires both the NetworkmemberId and the EmploymentPeriod to match on one Personal
        /// entry of this company. No match gives null through PersonalCLR.Aus.
        /// </summary>
        public virtual IPersonal GetPersonalByNetworkmemberId(string networkmemberId, string employmentPeriodId) =>
            PersonalCLR.Aus(Module1.Eintrag(m_pFirma, "Personal", "NetworkmemberId", networkmemberId, "EmploymentPeriod", employmentPeriodId));

        public virtual IPersonalListe GetPersonalListe()
        {
            using (FirmaImpl firma = Firma())
                return firma.GetPersonalListe();
        }

        /// <summary>Die Arbeitnehmer mit einer Version des Monats (mit bMitVerrechnete auch einer dorthin verrechneten).</summary>
        public virtual IPersonalListe GetPersonalListe(DateTime Monat, bool bMitVerrechnete) => new PersonalListe(Module1.GetPersonalEnum(m_pFirma, Monat, bMitVerrechnete));

        /// <summary>Die Arbeitnehmer mit OneClick und einer Version des Monats.</summary>
        public virtual List<IPersonal> GetPersonalOneClick(DateTime Monat)
        {
            // Takes the month's list without verrechnete versions and keeps those whose OneClick
            // flag is set, reading the flag through the PersonalCLR pointer. The cast assumes that
            // every list item is a PersonalCLR.
            using (IPersonalListe liste = GetPersonalListe(Monat, false))
                return liste.Cast<IPersonal>().Where(p => Module1.Wert<bool>(((PersonalCLR)p).Zeiger, "OneClick")).ToList();
        }

        /// <summary>
        /// Reads the descriptions from the global LohnDaten, not from this company, so every
        /// project returns the same list.
        /// </summary>
        public virtual List<PersonalVersionBeschreibung> GetPersonalDescriptions() =>
            Module1.Kinder(Module1.LohnDaten(), "PersonalVersionBeschreibung").Select(Module1.Objekt<PersonalVersionBeschreibung>).ToList();

        public virtual int GetIndividuellenLAPlan(DateTime aAbrechnungsMonat)
        {
            using (FirmaImpl firma = Firma())
                return firma.GetLAPlan(aAbrechnungsMonat);
        }

        /// <summary>Stellt die Änderungen für den Lohnkern bereit (Kinder PersonalImport der Firma); ihre Anzahl.</summary>
        public virtual int UpdatePersonalDaten(XDocument Aenderungen) => UpdatePersonalDaten(new List<XDocument> { Aenderungen }, false);

        /// <summary>
        /// Copies each document's root into its own PersonalImport child, with Erledigt set to
        /// doMarkAsDone. The returned count is the number of documents, not of the changes inside
        /// them; an empty list adds nothing and returns 0. The single-document overload passes
        /// false.
        /// </summary>
        public virtual int UpdatePersonalDaten(List<XDocument> Aenderungen, bool doMarkAsDone)
        {
            foreach (XDocument doc in Aenderungen)
            {
                Module1.Hinzu(m_pFirma, "PersonalImport", "Erledigt", doMarkAsDone).Add(new XElement(doc.Root));
            }
            return Aenderungen.Count;
        }

        /// <summary>Stellt die Änderungen der Kinder für den Lohnkern bereit (Kinder KinderImport der Firma); ihre Anzahl.</summary>
        public virtual int UpdateKinderDaten(List<XDocument> Aenderungen, bool fix)
        {
            // Follows the same pattern as UpdatePersonalDaten, with KinderImport children and the
            // Fix flag.
            foreach (XDocument doc in Aenderungen)
            {
                Module1.Hinzu(m_pFirma, "KinderImport", "Fix", fix).Add(new XElement(doc.Root));
            }
            return Aenderungen.Count;
        }

        public virtual DateTime GetBearbeitungsmonat()
        {
            using (FirmaImpl firma = Firma())
                return firma.GetBearbeitungsmonat();
        }

        public virtual Dictionary<DateTime, int> GetLAPlaene()
        {
            using (FirmaImpl firma = Firma())
                return firma.GetLAPlaene();
        }

        /// <summary>
        /// Gets the LAPlan entry for month dt through EintragAnlegen and writes the plan number
        /// into its Nr field.
        /// </summary>
        public virtual void SetLAPlan(DateTime dt, int nr) => Module1.Werte(Module1.EintragAnlegen(m_pFirma, "LAPlan", "Monat", dt), "Nr", nr);

        public virtual string GetKanzleistempel() => Module1.Wert<string>(m_pFirma, "Kanzleistempel");

        /// <summary>
        /// Each call adds a new entry; a null text or reference is stored as an empty string.
        /// </summary>
        public virtual void ErzeugeThemenmanagerEintrag(DateTime datum, string infotext, string verweis) =>
            Module1.Hinzu(m_pFirma, "Themenmanager", "Datum", datum, "Text", infotext ?? "", "Verweis", verweis ?? "");
    }
}
