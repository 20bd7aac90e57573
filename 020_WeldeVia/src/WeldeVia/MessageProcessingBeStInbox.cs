/*
 * Message processing step for an inbox. It keeps the metadata and library handle passed to its
 * constructor. Its post-processing step returns 0 without doing further work, and disposing
 * releases a held client reference if there is one.
 */
using System;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Dorrinex.CLI.BO;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions.Enums;

namespace weldevia
{
    public unsafe class MessageProcessingBeStInbox:MessageProcessingTool
    {
        private PortaldatenMetadaten m_metadaten;

        private IBOLibrary m_boLibrary;

        private TMandant* m_pTMandant;

        public MessageProcessingBeStInbox(PortaldatenMetadaten metadaten, IBOLibrary boLibrary)
        {
            this.m_metadaten = metadaten;
            this.m_boLibrary = boLibrary;
            // Starts with no client reference. Resets releases only a pointer that is not null.
            this.m_pTMandant = null;
        }

        private void Resets()
        {
			TMandant* m = this.m_pTMandant;
			if(m != null)
			{
                m->Release();
			}
			GC.KeepAlive(this);
        }

        /// <summary>
        /// Always reports 0.
        /// </summary>
        public override int DoPostVerarbeitung()
        {
            return 0;
        }

        #region Aufraeumen

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
        {
            if (fDisposing)
            {
                try
                {
                    // Runs before base.Dispose(true). finally makes sure the base step happens
                    // even if Resets throws.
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
