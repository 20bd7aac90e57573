/*
 * Extends the client data wrapper with a second native reference to the firm (Kanzlei). The base
 * constructor first stores and AddRefs the Mandant, then this constructor takes its own reference
 * to the Kanzlei. On dispose, the Kanzlei is released first, and then the base releases the
 * Mandant.
 */
using System;
using System.Runtime.InteropServices;
using Dorrinex.CLI.BO;
using WeldeVia.Definitions.Common;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace weldevia
{
    public unsafe class KanzleiMandantDaten : MandantenDaten
    {
        /// <summary>
        /// Owned reference, taken in the constructor and given back in Resets.
        /// </summary>
        protected TKanzlei* m_pKanzlei = null;

        //--------------------------------------------------
        /// <summary>
        /// Interne Klasse für gemeinsame Schnittstelle von Mandant bzw. Kanzlei.
        /// </summary>
        public KanzleiMandantDaten(TKanzlei* pKanzlei, TMandant* pMandant, DateTime? datum)
            : base(pMandant, datum)
        {
            try
            {
                // m_pKanzlei still holds null from its initializer at this point. So in practice
                // this only stores pKanzlei and calls AddRef when pKanzlei is not null.
                if (this.m_pKanzlei != pKanzlei)
                {
                    if(this.m_pKanzlei!=null)
                    {
                        m_pKanzlei->Release(); 
                     }

                    this.m_pKanzlei = pKanzlei;
                    if (pKanzlei != null)
                    {
                        m_pKanzlei->AddRef(); 
                    }
                }
                // Keeps the object alive until after the native AddRef call.
                GC.KeepAlive(this);
            }
            catch
            {
                // If the constructor fails, the whole object, Mandant reference included, is
                // disposed before the exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }

        #region Aufraeumen

        private void Resets()
        {
			if(this.m_pKanzlei != null)
			{
                m_pKanzlei->Release();
                // Cleared only after Release, so a repeated call finds null and does nothing.
                this.m_pKanzlei = null;
			}
			GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool fDisposing)
        {
            if (fDisposing)
            {
                try
                {
                    // The Kanzlei is released before base.Dispose, which then releases the
                    // Mandant. finally runs the base step even if Release throws.
                    this.Resets();
                }
                finally
                {
                    base.Dispose(true);
                }

                return;
            }
            else
            {
                try
                {
                    this.Resets();
                }
                finally
                {
                    base.Dispose(false);
                }

                return;
            }

        }
        #endregion

        /// <summary>
        /// Only the setter is overridden, and it forwards to the base setter. Reads still go
        /// through the inherited getter, which reads the UStIdNr field.
        /// </summary>
        public override string UmsatzsteuerIdentnummer
        {
            set
            {
                base.UmsatzsteuerIdentnummer = value;
            }
        }
    }
}
