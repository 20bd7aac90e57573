using System;
using WeldeVia.Definitions;

namespace weldevia
{
    public partial class PortalMessageProcessing
    {
        private string GetErrorMessage()
        {
            return "Die Lohndaten sind gesperrt; die Nachricht wird später verarbeitet.";
        }

        /// <summary>
        /// Files a received portal message into the inbox of the open library; -1 without one.
        /// </summary>
        internal static unsafe int Ablegen(IBOLibrary boLibrary, string typ, uint mandant, bool kanzlei, string filename, string referenz)
        {
            if (boLibrary == null || !boLibrary.IsOpen())
                return -1;
            WFKorb* pKorb = Module1.WFKorb_Open();
            int result = Module1.WFKorb_Ablegen(pKorb, typ, mandant, kanzlei, filename, referenz);
            CLI.CppDelete_t(pKorb);
            return result;
        }
    }

    /// <summary>Login documents and user synchronisation messages of the portal.</summary>
    internal class SocialNetworkHandlerCli : IDisposable
    {
        public int HandleLoginDocumentMessage(BOLibrary boLibrary, LoginDokumentMetadaten metadaten, string filename)
        {
            return PortalMessageProcessing.Ablegen(boLibrary, "LoginDokument", 0, true, filename, null);
        }

        public int HandleRueckSocialNetworkMessage(BOLibrary boLibrary, PortalBenutzerSynchonisationMetadaten[] metadaten)
        {
            int result = 0;
            foreach (PortalBenutzerSynchonisationMetadaten item in metadaten)
                result = PortalMessageProcessing.Ablegen(boLibrary, "PortalBenutzerSynchronisation", 0, true, null, null);
            return result;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>A message the portal recalls from the on-premise installation.</summary>
    internal static class OnpremiseRecallHandlerCli
    {
        public static int ProcessOnpremiseRecallMessage(BOLibrary boLibrary, string filename)
        {
            return PortalMessageProcessing.Ablegen(boLibrary, "OnPremiseRecall", 0, true, filename, null);
        }
    }

    /// <summary>A synchronisation request of the CPM portal.</summary>
    internal class CPM2Synchronisation
    {
        public int HandleCPMSyncRequest(IBOLibrary boLibrary, PortalCPMSyncMetadaten metadaten, string filename)
        {
            return PortalMessageProcessing.Ablegen(boLibrary, "CPMSync", 0, true, filename, metadaten.Options.ToString());
        }
    }

    /// <summary>Stand-in for the licence answer of the portal: it always refuses.</summary>
    internal class SDNLicenseManagement
    {
        public int HandleSDNLicenseResponse(IBOLibrary boLibrary, PortalCPMSyncMetadaten metadaten, string filename)
        {
            return -1;
        }
    }
}
