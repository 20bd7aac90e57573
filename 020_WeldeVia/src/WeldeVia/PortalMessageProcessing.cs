/*
 * Routes incoming portal messages to their handlers, and each route returns an integer status.
 * Login, user synchronisation and recall messages go to handler classes together with the
 * connector's current library. Payroll messages are dispatched by MIME type to reflective calls on
 * the payroll project data factory, and CPM sync requests choose a handler by their option value.
 * Disposal releases the held native basket before the base disposal.
 */
using System;
using System.Xml.Linq;
using Dorrinex.CLI.BO;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    public partial class PortalMessageProcessing : DorrinexConnectObject, IPortalMessageProcessing
    {
        private unsafe WFKorb* m_pKorb;
        private unsafe TOfficeManagerReference* m_pHelper; 

        private unsafe void ReleaseKorb()
		{
            WFKorb* ptr = m_pKorb;
			// Release goes through the generic native object release, and the pointer is cleared
			// even when it was already null.
			if (ptr != null)
			{
                NativeMethods.ReleaseObject((TObject*)(void*)ptr);
			}
			m_pKorb = null;
		}

        public virtual int ProcessLoginDokument(LoginDokumentMetadaten metadaten, string applicationData, string messageId, string filename)
        {
            int result = new SocialNetworkHandlerCli().HandleLoginDocumentMessage(BOLibraryConnector.ReadLibrary(), metadaten, filename);
            GC.KeepAlive(this);
            return result;
        }

        public virtual int ProcessDategoMessageLohn(DategoMessageLohnMetadaten metadaten, string applicationData, string messageId, string filename)
        { 
            // Stays 0 whenever the message is skipped: no open library, no factory, an XML root
            // other than Schnittstelle, or a null reflective result.
            int result = 0;
            // The match is exact and case-sensitive, so "Application/PDF" takes the other branch
            // and is loaded as XML.
            if (metadaten.MimeType == "application/pdf")
            {
                BOLibrary bolibrary = BOLibraryConnector.ReadLibrary();
                if (bolibrary != null && bolibrary.IsOpen())
                {
                    IGlobalProjectDataFactory prd = bolibrary.GetGlobalProjectData(ProjektSachgebiet.Lohn, 0);
                    if (prd != null)
                    {           
                        // DateTime.Parse uses the current culture and throws FormatException for a
                        // timestamp it cannot parse, before any import starts.
                        DateTime zeitStempel = DateTime.Parse(metadaten.Zeitstempel);
                        // DeclaredOnly limits the lookup to methods declared on the factory's
                        // runtime type itself, so an inherited ReadADSDateiPDF is not found and
                        // InvokeMember throws MissingMethodException. NonPublic lets a non-public
                        // method match.
                        object xiResult = prd.GetType().InvokeMember("ReadADSDateiPDF",
                            System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly,
                            null, prd,
                            new object[] { filename, messageId, metadaten.OriginalMeldungsId, zeitStempel });
                        if (xiResult != null)
                        {
                            result = Convert.ToInt32(xiResult);
                            // A locked-file code becomes a LockException carrying GetErrorMessage.
                            // Every other code is returned to the caller as it is.
                            if (result == (int)ErrorCodes.ERR_FILE_LOCKED)
                                throw new LockException(GetErrorMessage());
                        }
                    }
                }
            }
            else
            { 
                XDocument doc = XDocument.Load(filename);
                // The root is compared as an XName, so a Schnittstelle root inside an XML
                // namespace does not match, and the message is ignored with result 0.
                if (doc.Root != null && doc.Root.Name == "Schnittstelle") 
                {
                    BOLibrary bolibrary = BOLibraryConnector.ReadLibrary();
                    if (bolibrary != null && bolibrary.IsOpen())
                    {
                        IGlobalProjectDataFactory prd = bolibrary.GetGlobalProjectData(ProjektSachgebiet.Lohn, 0);
                        if (prd != null)
                        {
                            // The parsed document, not the filename, is passed together with the
                            // message id.
                            object xiResult = prd.GetType().InvokeMember("ReadADSDatei",
                                System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly,
                                null, prd,
                                new object[] { doc, messageId });
                            if (xiResult != null)
                            {
                                result = Convert.ToInt32(xiResult);
                                if (result == (int)ErrorCodes.ERR_FILE_LOCKED)
                                    throw new LockException(GetErrorMessage());
                            }
                        }
                    }
                }
            }
            return result;
        }

        public virtual int ProcessPortalBenutzerSynchronisation(PortalBenutzerSynchonisationMetadaten[] metadaten, string applicationData, string messageId, string filename)
        {
            int result = -1;
            SocialNetworkHandlerCli cli = new SocialNetworkHandlerCli();
            if (cli != null)
            {
                // Only the connector's library and the metadata array are passed; the file is not
                // read here.
                result = cli.HandleRueckSocialNetworkMessage(BOLibraryConnector.ReadLibrary(), metadaten);
                cli.Dispose();
            }
            GC.KeepAlive(this);
            return result;
        }

        public virtual int ProcessOnPremiseRecall(string applicationData, string messageId, string filename)     
        {
            int result = OnpremiseRecallHandlerCli.ProcessOnpremiseRecallMessage(BOLibraryConnector.ReadLibrary(), filename);
            GC.KeepAlive(this);
            return result;
        }

        public virtual int ProcessCPMSyncRequest(IBOLibrary boLibrary, PortalCPMSyncMetadaten metadaten, string filename)     
        {
            int result;
            // Options 4 and 5 go to the license handler, and every other value goes to CPM
            // synchronisation. For example, Options 3 is handled as a CPM sync and Options 5 as a
            // license response. The library passed in is used, not the connector's.
            if ((metadaten.Options != 4) && (metadaten.Options != 5))
            {
                result = new CPM2Synchronisation().HandleCPMSyncRequest(boLibrary, metadaten, filename);
            }
            else
            {
                result = new SDNLicenseManagement().HandleSDNLicenseResponse(boLibrary, metadaten, filename);
            }
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing, the basket is released first, and the finally block runs the base
            // disposal even if that release throws. On the other path only the base disposal runs.
            if (disposing)
            {
                try
                {
                    ReleaseKorb();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
