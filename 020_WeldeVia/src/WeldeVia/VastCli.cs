using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using WeldeVia.Definitions;
using System.Runtime.InteropServices;

namespace weldevia
{
    public unsafe partial class VastCli : ElsterCliBase, IVast
    {
        protected CertInfo* _certInfo;
        protected BOElster* m_pElster;

        protected bool GetRootNode(ref XmlReader reader)
        {
            bool result = false;
            try
            {
                // Skips the declaration, comments and whitespace. A document with no element
                // returns false.
                while (reader.Read())
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Wir sind am Root Node
                        result = true;
                        break;
                    }
            }
            catch (XmlException exVal)
            {
                throw new XmlException(exVal.Message);
            }

            GC.KeepAlive(this);
            return result;
        }

        //---------------------------------------------------------------------------
        /*! \brief Versucht das XML Element zu erzeugen und gibt true im Erfolgsfall zurück
            *
            *  \param  pBlob die Datenbank im PBlob
            *          el Rückverwiesenes XElement
            *  \return true im Erfolgsfall, false im Fehlerfall
            *  \exception Keine
            */
        //-------------------------------
        protected bool TryGetXElement(PtBlob* pBlob, ref XElement el)
        {
            byte[] byteArray;

            // A size of 0 from Bdlagen.GetBlobSize throws OverflowException here. A size of 1 gives an
            // empty array, which is rejected below.
            byteArray = new byte[Bdlagen.GetBlobSize(pBlob) - 1];
            if (byteArray != null)
            {
                int count = Bdlagen.GetBlobSize(pBlob) - 1;
                Marshal.Copy((IntPtr)Allgem.GetBlobData(pBlob, 0, 1), byteArray, 0, count);
            }

            el = null;
            if (byteArray == null || byteArray.Length == 0)
            {
                GC.KeepAlive(this);
                return false; // Problem: m_pBlob ist nicht instanziert
            }

            XmlReader reader = null;
            Stream inputStream = null;
            try
            {
                inputStream = new MemoryStream(byteArray);
                reader = XmlReader.Create(inputStream);

                bool hasRootNode = false;
                // This leaves the reader on the root element, so XElement.Load reads that element
                // and its subtree.
                hasRootNode = GetRootNode(ref reader);

                if (hasRootNode)
                {
                    el = XElement.Load(reader);
                }
                else
                    return false;
            }
            catch (XmlException)
            {
                // Malformed XML is reported as false rather than thrown. The reader and stream are
                // still disposed in finally.
                return false;
            }
            finally
            {
                if (reader != null)
                {
                    ((IDisposable)reader).Dispose();
                }

                if (inputStream != null)
                {
                    ((IDisposable)inputStream).Dispose();
                }
            }

            return true;
        }

        protected void EvaluateReturnXML(XElement root, ref IVastRecht antrag)
        {
            XmlNamespaceManager nsmgr = null;
            try
            {
                XNamespace xmlns = root.GetDefaultNamespace();

                //Load XML to variable, Namespace Manager
                nsmgr = new XmlNamespaceManager(new NameTable());
                // XPath treats unprefixed names as having no namespace, so the root's default
                // namespace is bound to "ns" for the queries below.
                nsmgr.AddNamespace("ns", xmlns.NamespaceName);

                //Transferticket übertragen
                XElement xTS = root.XPathSelectElement("//ns:TransferHeader/ns:TransferTicket", nsmgr);
                // The first TransferTicket anywhere in the document is used. If there is none, the
                // request keeps its previous value.
                if (xTS != null)
                    antrag.Transferticket = xTS.Value;

                //Nutzdatensätze
                IEnumerable<XElement> el = root.XPathSelectElements("ns:DatenTeil/ns:Nutzdatenblock", nsmgr);
                foreach (XElement xEl in el)
                {
                    //Als erstes muss geprüft werden, ob es sich um das richtige Element handelt

                    // Suche nach Nutzdatenteil, um die Verknüpfung zum korrekten Antrag herzustellen
                    // Die Steuer-ID bildet dabei den eindeutigen Suchbegriff
                    //Es ist Aufgabe des Anrufers die Routine mehrmals aufzurufen, wenn mehrere Anträge bzw.
                    //Nutzdatensätze existieren.

                    XElement xNDT = xEl.XPathSelectElement("ns:NutzdatenHeader/ns:NutzdatenTicket", nsmgr);
                    string custumersteuerid = antrag.SteuerId;

                    // This is an exact, case-sensitive comparison of the ticket with the tax ID.
                    // Only the first matching block fills the request.
                    if (xNDT.Value == custumersteuerid)
                    {
                        FillAntrag(xEl, ref antrag, xmlns, nsmgr);
                        break;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            GC.KeepAlive(this);
        }

        public VastCli()
        {
        }

        private void ReleaseResources()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    // Sits in finally so the base class is disposed even if ReleaseResources
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
