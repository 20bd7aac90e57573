/*
 * Opens native order containers, wraps each order together with its tax notices, and releases the
 * native objects held by the Elster base. Each wrapper takes one reference on the native object it
 * keeps; orders are read by index until the native call returns null, optionally filtered by a
 * dictionary of variable values.
 */
using WeldeVia.Definitions;
using System;
using System.Collections.Generic;

namespace weldevia
{
    public partial class WirtschaftsauftragContainer
    {
        public unsafe WirtschaftsauftragContainer()
        {
            this.m_pAuftraege = Module1.WA_AuftraegeContainer_Open();
            if (this.m_pAuftraege != null)
                Module1.TObject_AddRef((TObject*)this.m_pAuftraege);
            GC.KeepAlive(this);
        }
    }

    public partial class Auftrag
    {
        /// <summary>
        /// Holds the native order and builds the tax notices that hang below it.
        /// </summary>
        public unsafe Auftrag(TAuftrag* pAuftrag)
        {
            // Set only at the end of the try, so any exception, including one from a Bescheid
            // constructor, makes the finally block dispose the base before the exception
            // propagates.
            bool constructed = false;
            try
            {
                this.m_pAuftrag = pAuftrag;
                if (pAuftrag != null)
                {
                    Module1.TObject_AddRef((TObject*)pAuftrag);
                    this._mandantNr = Module1.TAuftrag_GetMandantNr(pAuftrag);
                    // Created only when pAuftrag is not null; otherwise this constructor does not
                    // create it.
                    this._bescheidAuftraege = new List<IBescheid>();
                    TAuftrag* pBescheid;
                    // Child notices are fetched with no filter, index by index.
                    for (int i = 0; (pBescheid = Module1.TAuftrag_Get(pAuftrag, "Bescheid", null, i)) != null; i++)
                        this._bescheidAuftraege.Add(new Bescheid(pBescheid));
                }
                GC.KeepAlive(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }
    }

    public partial class AuftragContainer
    {
        public unsafe AuftragContainer()
        {
            this.m_pAuftraege = Module1.TAuftraege_Open();
            if (this.m_pAuftraege != null)
                Module1.TObject_AddRef((TObject*)this.m_pAuftraege);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The orders whose values match every entry of variablen ("0" matches any value).
        /// </summary>
        public virtual unsafe IList<IAuftrag> GetAuftraege(IDictionary<string, string> variablen)
        {
            List<IAuftrag> list = new List<IAuftrag>();
            TAuftraege* pAuftraege = this.m_pAuftraege;
            if (pAuftraege != null)
            {
                TAuftrag* pAuftrag;
                for (int i = 0; (pAuftrag = Module1.TAuftrag_Get(pAuftraege, "Auftrag", variablen, i)) != null; i++)
                    list.Add(new Auftrag(pAuftrag));
            }
            // The count always reflects the last query, and is 0 when there is no container.
            this._count = (uint)list.Count;
            GC.KeepAlive(this);
            return list;
        }
    }

    public partial class ElsterCliBase
    {
        protected unsafe void DestroyBase()
        {
            // Each reference is released once and its field nulled, so calling DestroyBase again
            // does nothing.
            if (this.m_pCertInfo != null)
                Module1.TObject_Release((TObject*)this.m_pCertInfo);
            this.m_pCertInfo = null;
            if (this.m_pElster != null)
                Module1.TObject_Release((TObject*)this.m_pElster);
            this.m_pElster = null;
            if (this.m_pDatego != null)
                Module1.TObject_Release((TObject*)this.m_pDatego);
            this.m_pDatego = null;
        }
    }
}
