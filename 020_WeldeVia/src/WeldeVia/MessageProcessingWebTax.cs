/*
 * XML list types for packets, plus a WebTax message processing step. Before processing, the step
 * logs the order id from the metadata twice, once as info and once as trace. It then takes a
 * counted reference to the client record, which disposing with disposing set to true releases.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;
using WeldeVia.Definitions.Enums;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.Base;
using Dorrinex.CLI.BO;
using System.Xml.Serialization;

namespace weldevia
{
    /// <summary>
    /// XmlSerializer uses "Packets" as the root element name for this list of Packet items.
    /// </summary>
    [XmlRoot("Packets")]
    public class Packets : List<Packet>
    {
    }
    /// <summary>
    /// Both public fields are written and read by XmlSerializer as child elements of each Packet.
    /// </summary>
    public class Packet
    {
        public string Id;
        public string Status;
    }

    public unsafe class MessageProcessingWebTax : MessageProcessingTool
    {
        private TMandant * m_pTMandant = null;

        private PortaldatenMetadaten m_metadaten;

        private IBOLibrary m_boLibrary;
        public MessageProcessingWebTax(PortaldatenMetadaten metadaten, IBOLibrary boLibrary)
        {
            try
            {
                this.m_metadaten = metadaten;
                this.m_boLibrary = boLibrary;
                GC.KeepAlive(this);
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        private void Resets()
        {
			TMandant* m = this.m_pTMandant;
            if(m != null)
			{
                m->Release();
			}

			this.m_pTMandant = null;
        }

        public override int DoPreVerarbeitung(TMandant** pTMandant)
        {
			// Reading m_metadaten.Id throws if the constructor received null metadata, and then
			// nothing is logged or stored.
			Guid guid = m_metadaten.Id;
			using (StringConvert strConv=new StringConvert(String.Format("ProcessWebTaxDeklaration-> AuftragsId={0}", guid.ToString())))
			{
                // The native string from StringConvert is valid only inside the using block, so
                // the logging call has to finish there.
                Base.MessageInfo(strConv.NativeCharPtr);
			}
            guid = m_metadaten.Id;
            using (StringConvert strConv1=new StringConvert(String.Format("ProcessWebTaxDeklaration-> AuftragsId={0}", guid.ToString())))
            {
                // The same message goes to trace as well as info, built again from a fresh
                // conversion.
                Base.MessageTrace(strConv1.NativeCharPtr);
            }


            int result = -1;

            // Cleared before the check, so a null client leaves this object holding no client and
            // the method returns -1.
            this.m_pTMandant = null;
			
			TMandant* pMandant = *pTMandant;
			if (pMandant != null)
			{
				m_pTMandant = pMandant;
				if (pMandant != null)
				{
                    ((TObject*)pMandant)->AddRef();
				}
				// 0 means a client reference was taken and must later be released through Dispose.
				result = 0;
			}
			GC.KeepAlive(this);
			return result;
        }

        #region Aufraeumen

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
        {
            if (fDisposing)
            {
                try
                {
                    this.Resets();
                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }
            base.Dispose(false);
        }
        #endregion

    }
}
