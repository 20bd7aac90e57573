using System;
using System.Collections.Generic;
using System.IO;

namespace weldeviakanzlei
{
    partial class ERechnungHelper
    {
        /// <summary>
        /// Takes the reply to an e-invoice validation request: its index (messageId, documentId,
        /// topfId, rechnungsnummer, validation "success" or other, format, creatorMemberId) and the
        /// file it brought in tempFolder. Opens the firm of the portal account, its administration, the
        /// invoice with that number and its e-invoice record, the client and the client's documents.
        /// </summary>
        public unsafe ERechnungHelper(Dictionary<string, string> indexJson, string tempFolder, string fileName)
        {
            m_indexJson = indexJson;
            m_TempFolder = tempFolder;
            m_FileName = fileName;
            m_MessageId = Wert("messageId");
            m_DocumentId = Wert("documentId");
            int.TryParse(Wert("topfId"), out m_TopfId);
            uint.TryParse(Wert("rechnungsnummer"), out m_RechnungsnummerDb);
            m_ValidationSuccess = Wert("validation") == "success";
            m_Format = Wert("format");
            m_CreatorMemberId = Wert("creatorMemberId");

            m_pTKanzlei = NativeMethods.GetKanzleiByTopfId(m_TopfId);
            m_pTKanzleiVerwaltung = NativeMethods.GetKanzleiVerwaltung(m_pTKanzlei);
            m_pRechnung = NativeMethods.GetRechnung(m_pTKanzleiVerwaltung, m_RechnungsnummerDb);
            m_pRechnungUnique = NativeMethods.GetRechnungUnique(m_pRechnung, m_DocumentId);
            m_pTMandant = NativeMethods.GetRechnungMandant(m_pRechnung);
            m_pHelper = NativeMethods.GetOfficeManagerReference(m_pTMandant);
        }

        string Wert(string name)
        {
            string wert;
            return m_indexJson != null && m_indexJson.TryGetValue(name, out wert) ? wert : "";
        }

        /// <summary>
        /// Files the validated invoice with the client's documents and records the validation on the
        /// e-invoice record. 0 done, -1 no such invoice or e-invoice record, -2 the reply brought no
        /// file, -3 the documents refused it.
        /// </summary>
        protected unsafe int ProcessValidationSuccess()
        {
            if (m_pRechnung == null || m_pRechnungUnique == null)
                return -1;
            string datei = Path.Combine(m_TempFolder, m_FileName);
            if (!File.Exists(datei))
                return -2;
            if (m_pHelper == null || !NativeMethods.OfficeManager_Ablegen(m_pHelper, datei, m_DocumentId, m_Format))
                return -3;
            NativeMethods.RechnungUnique_SetValidierung(m_pRechnungUnique, true, m_MessageId, m_Format, m_CreatorMemberId, "");
            return 0;
        }

        /// <summary>
        /// Records the failed validation with the error report the reply brought (its file) on the
        /// e-invoice record. 1 done, -1 no such invoice or e-invoice record.
        /// </summary>
        protected unsafe int ProcessValidationError()
        {
            if (m_pRechnung == null || m_pRechnungUnique == null)
                return -1;
            string datei = Path.Combine(m_TempFolder, m_FileName);
            string fehler = File.Exists(datei) ? File.ReadAllText(datei) : "";
            NativeMethods.RechnungUnique_SetValidierung(m_pRechnungUnique, false, m_MessageId, m_Format, m_CreatorMemberId, fehler);
            return 1;
        }

        protected unsafe void MarkRechnungAsReceived()
        {
            if (m_pRechnung != null)
                NativeMethods.Rechnung_SetEmpfangen(m_pRechnung, DateTime.Now);
        }
    }
}
