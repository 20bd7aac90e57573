using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using WeldeVia.Definitions;

namespace weldevia
{
    public unsafe partial class VastCli
    {
        /// <summary>
        /// Takes the answer of one Nutzdatenblock into the request: the request id, and the error
        /// text when the return code is not 0.
        /// </summary>
        protected void FillAntrag(XElement xEl, ref IVastRecht antrag, XNamespace xmlns, XmlNamespaceManager nsmgr)
        {
            XElement xId = xEl.XPathSelectElement("ns:Nutzdaten//ns:AntragsID", nsmgr);
            if (xId != null)
                antrag.AntragsId = xId.Value;
            XElement xRc = xEl.XPathSelectElement("ns:NutzdatenHeader/ns:RC/ns:Rueckgabe", nsmgr);
            if (xRc != null && (string)xRc.Element(xmlns + "Code") != "0")
                antrag.Fehler = (string)xRc.Element(xmlns + "Text");
            GC.KeepAlive(this);
        }
    }
}
