/*
 * Lists a client's calendar years and fiscal years and returns one of its contacts by kind. The
 * years are read by index into a local FiscalYear that the native call fills, stopping at the
 * first index for which it returns false.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;

namespace weldevia
{
    public unsafe partial class MandantenDaten
    {
        public virtual List<IKalenderjahr> Kalenderjahre
        {
            get
            {
                List<IKalenderjahr> list = new List<IKalenderjahr>();
                FiscalYear jahr;
                for (int i = 0; Module1.TMandant_GetJahr(this.m_pMandant, "Kalenderjahr", i, &jahr); i++)
                {
                    // Begin and end are taken as year, month and day only.
                    list.Add(new Kalenderjahr(jahr.Guid, new DateTime(jahr.Beginn.Year, jahr.Beginn.Month, jahr.Beginn.Day), new DateTime(jahr.Ende.Year, jahr.Ende.Month, jahr.Ende.Day)));
                }
                GC.KeepAlive(this);
                return list;
            }
        }

        public virtual List<ICpmFiscalYear> CpmFiscalYears
        {
            get
            {
                List<ICpmFiscalYear> list = new List<ICpmFiscalYear>();
                FiscalYear jahr;
                for (int i = 0; Module1.TMandant_GetJahr(this.m_pMandant, "Wirtschaftsjahr", i, &jahr); i++)
                {
                    // The same local is refilled on every pass and handed over by address.
                    list.Add(new CpmFiscalYear(&jahr));
                }
                GC.KeepAlive(this);
                return list;
            }
        }

        /// <summary>
        /// Kontakt der Art eKontaktType; null, wenn der Mandant keinen hat.
        /// </summary>
        public virtual IKontakt GetKontaktInterface(KontaktType eKontaktType, KontaktInterfaceOptions options)
        {
            TGeschaeftspartner* p = Module1.TMandant_GetGeschaeftspartner(this.m_pMandant, (int)eKontaktType);
            Kontakt kontakt = p == null ? null : new Kontakt(p);
            if (kontakt != null)
            {
                // The kind is set only on a contact that exists; a missing contact yields null.
                kontakt.KontaktType = eKontaktType;
            }
            GC.KeepAlive(this);
            return kontakt;
        }
    }
}
