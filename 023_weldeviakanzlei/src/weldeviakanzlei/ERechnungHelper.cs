/*
 * Holds native objects as raw pointers, alongside data for an invoice response such as message,
 * document and validation state. ProcessInvoiceResponse uses the validation flag to pick the
 * success or the error handler, then marks the Rechnung as received and returns the handler's
 * result. Dispose(true) runs Cleanup, which destroys the helper, TMandant, TKanzleiVerwaltung and
 * TKanzlei objects in that order.
 */
using Dorrinex.CLI.BO;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Kanzlei;
using System;
using System.Collections.Generic;
using Dorrinex.Business.Global.FakturaReports;

namespace weldeviakanzlei
{
    partial class ERechnungHelper : IDisposable
    {
        unsafe TKanzlei* m_pTKanzlei;
        unsafe TKanzleiVerwaltung* m_pTKanzleiVerwaltung;
        unsafe Rechnung* m_pRechnung;
        unsafe RechnungUnique* m_pRechnungUnique;
        unsafe TMandant* m_pTMandant;
        unsafe TOfficeManagerReference* m_pHelper;
        Dictionary<string, string> m_indexJson;
        string m_TempFolder;
        string m_FileName;
        string m_MessageId;
        string m_DocumentId;
        uint m_RechnungsnummerDb;
        bool m_ValidationSuccess;
        int m_TopfId;
        string m_Format;
        string m_CreatorMemberId;

        unsafe void Cleanup()
        {
            // Each pointer is set to null after it is destroyed, so a second call finds null and
            // skips that object.
            if (null != m_pHelper)
            {
                // The helper is released with Freigeben before it is destroyed.
                m_pHelper->Freigeben();
                m_pHelper->Destroy();
                m_pHelper = null;
            }

            if (null != m_pTMandant)
            {
                ((TObject*)m_pTMandant)->Destroy();
                m_pTMandant = null;
            }

            if (null != m_pTKanzleiVerwaltung)
            {
                ((TObject*)m_pTKanzleiVerwaltung)->Destroy();
                m_pTKanzleiVerwaltung = null;
            }

            if (null != m_pTKanzlei)
            {
                ((TObject*)m_pTKanzlei)->Destroy();
                m_pTKanzlei = null;
            }
        }

        public int ProcessInvoiceResponse()
        {
            int ret;

            if (this.m_ValidationSuccess == true)
            {
                ret = ProcessValidationSuccess();
            }
            else
            {
                ret = ProcessValidationError();
            }

            // This runs after either branch, so the Rechnung is marked as received even when
            // validation failed.
            this.MarkRechnungAsReceived();

            return ret;
        }

        protected virtual void Dispose(bool disposing)
        {
            // With disposing false, nothing is released here.
            if(disposing)
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            // Keeps this instance reachable until Dispose returns.
            System.GC.KeepAlive(this);
        }

    }
}
