/*
 * Message processing step for banking data. It stores the portal metadata at construction time.
 * DoPreVerarbeitung takes a reference to the client record before processing, and that reference
 * is released when the object is disposed with disposing set to true.
 */
using System;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;
using WeldeVia.Definitions.Enums;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.BO;

namespace weldevia
{
    public unsafe class MessageProcessingBanking : MessageProcessingTool
    {
        /// <summary>
        /// Owned reference, set by DoPreVerarbeitung and released by Resets.
        /// </summary>
        private TMandant* m_pTMandant;

        private PortaldatenMetadaten m_metadaten;

        public MessageProcessingBanking(PortaldatenMetadaten metadaten)
        {
            try
            {
                this.m_metadaten = metadaten;
                // Keeps the instance reachable until the constructor has finished.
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

            // Cleared after release, so running Resets again does nothing.
            this.m_pTMandant = null;
        }

        /// <summary>
        /// Reads the client through the double pointer, which must itself be valid. It returns 0
        /// after taking a reference to a non-null client and -1 when the client is null. The field
        /// is cleared first, so after a -1 result this object holds no client.
        /// </summary>
        public override int DoPreVerarbeitung(TMandant** pTMandant)
        {
            int ret = -1;
            this.m_pTMandant=null;
            var pMandant = *pTMandant;
            if (pMandant!=null)
            {
                m_pTMandant = pMandant;
                if (pMandant != null)
                {
                    pMandant->AddRef();
                }
                ret = 0;
            }
            GC.KeepAlive(this);
            return ret;
        }

        #region Aufraeumen

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
        {
            if (fDisposing)
            {
                try
                {
                    // finally makes sure the base dispose runs even if Release throws.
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
