/*
 * Wraps a native client record and holds one reference on it from construction until Dispose.
 * Number, name and firm flag are read from the native record on every access; master data is built
 * per reference date, and for a firm client it is paired with the firm record found through the
 * client's Kanzlei field. Projects come from a type registered for the subject area, loaded
 * through a LoadMandant method found by reflection, with a plain Project as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using WeldeVia.Definitions;

namespace weldevia
{
    /// <summary>
    /// Ein Mandant der Datenbank. Hält eine Referenz auf den nativen Mandanten; die Projekte der
    /// Sachgebiete kommen aus ihren Teilen, die per Name geladen werden.
    /// </summary>
    public unsafe class Mandant : DorrinexConnectObject, IMandant
    {
        /// <summary>
        /// Owned reference: taken with AddRef in the constructor and dropped with Release in
        /// Dispose.
        /// </summary>
        protected TMandant* m_pMandant;

        public Mandant(TMandant* pMandant)
        {
            try
            {
                this.m_pMandant = pMandant;
                if (pMandant != null)
                {
                    pMandant->AddRef();
                }
                GC.KeepAlive(this);
            }
            catch
            {
                // If anything after AddRef throws, the base part is disposed before the exception
                // continues.
                base.Dispose(true);
                throw;
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                if (this.m_pMandant != null)
                {
                    this.m_pMandant->Release();
                }
                // Nulled after Release so a second Dispose does not release again.
                this.m_pMandant = null;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public virtual uint MandantNr => Module1.Zahl(this.m_pMandant, "Nr");

        public virtual string Name => Kontakt.Feld(this.m_pMandant, "Name");

        public virtual bool IsKanzlei => TMandant.isKanzlei(this.m_pMandant);

        /// <summary>Stammdaten zum Stichtag; bei einer Kanzlei mit ihrem Kanzlei-Datensatz.</summary>
        public virtual IMandantenDaten GetMandantenDaten(DateTime? datum)
        {
            if (!this.IsKanzlei)
            {
                return new MandantenDaten(this.m_pMandant, datum);
            }
            // The client's Kanzlei field gives the firm number used to look up the firm record.
            TKanzlei* pKanzlei = Module1.GetKanzlei(Module1.Zahl(this.m_pMandant, "Kanzlei"));
            KanzleiMandantDaten daten = new KanzleiMandantDaten(pKanzlei, this.m_pMandant, datum);
            GC.KeepAlive(this);
            return daten;
        }

        /// <summary>
        /// Das Projekt aus dem Teil des Sachgebiets, geladen für diesen Mandanten; fehlt der Teil
        /// oder lädt er den Mandanten nicht, das abstrakte Projekt.
        /// </summary>
        public virtual IProject GetProject(ProjektSachgebiet prj, int vj = 0)
        {
            Type type = BOLibrary.GetProjektTyp(prj, 2);
            if (type != null)
            {
                IProject project = (IProject)Activator.CreateInstance(type);
                MethodInfo load = type.GetMethod("LoadMandant");
                // A type without LoadMandant is returned as created; one whose LoadMandant returns
                // false is disposed and replaced by the plain Project. LoadMandant must return
                // bool, or the cast throws.
                if (load == null || (bool)load.Invoke(project, new object[] { this, (int)prj, vj }))
                {
                    return project;
                }
                project.Dispose();
            }
            return new Project(prj, vj);
        }

        public virtual List<Auswertungskreis> LoadAuswertungskreise()
        {
            List<Auswertungskreis> list = new List<Auswertungskreis>();
            TFiliale* p;
            for (int i = 0; (p = Module1.Kind<TFiliale>(this.m_pMandant, "Auswertungskreis", i)) != null; i++)
            {
                list.Add(new Auswertungskreis { Nummer = (int)Module1.Zahl(p, "Nr"), Bezeichnung = Kontakt.Feld(p, "Name") });
                CLI.CppDelete_t(p);
            }
            GC.KeepAlive(this);
            return list;
        }
    }
}
