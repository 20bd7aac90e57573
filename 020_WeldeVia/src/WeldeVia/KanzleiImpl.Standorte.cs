/*
 * Wraps a native firm record: the constructor caches its number, id and name, and the site methods
 * walk the firm's sites by index from 0 until the native call returns null. Every site block
 * fetched that way is owned by the caller and handed to CLI.CppDelete_t once read; GetStandort
 * keeps only the match alive and leaves its deletion to GetAdresse or GetStandortGuid.
 */
using System;
using System.Collections.Generic;
using Dorrinex.CLI.Base;
using WeldeVia.Definitions;

namespace weldevia;

public partial class KanzleiImpl
{
    /// <summary>Übernimmt den nativen Kanzlei-Datensatz; Nummer, Id und Name werden hier gelesen.</summary>
    public unsafe KanzleiImpl(TKanzlei* pTKanzlei)
    {
        m_pTKanzlei = pTKanzlei;
        m_ptrKanzlei = (IntPtr)pTKanzlei;
        m_Nr = Module1.Zahl(pTKanzlei, "Nr");
        uint id = Module1.Zahl(pTKanzlei, "Id");
        // An id of 0 is stored as null rather than as 0.
        m_KanzleiId = id == 0 ? null : id;
        m_KanzleiName = Kontakt.Feld(pTKanzlei, "Name");
        GC.KeepAlive(this);
    }

    /// <summary>Liefert den Standort Nr (0 = Hauptsitz) als Block, null wenn es ihn nicht gibt.</summary>
    private unsafe TFiliale* GetStandort(uint nr)
    {
        TFiliale* p;
        for (int i = 0; (p = Module1.TKanzlei_GetStandort(m_pTKanzlei, i)) != null; i++)
        {
            // Non-matching sites are deleted at once; the matching one is returned undeleted and
            // the caller must free it.
            if (Module1.Zahl(p, "Nr") == nr)
                return p;
            CLI.CppDelete_t(p);
        }
        return null;
    }

    public virtual unsafe Adresse GetAdresse(uint standortNr)
    {
        TFiliale* p = GetStandort(standortNr);
        if (p == null)
            return null;
        // The address strings are read before p is deleted.
        Adresse adresse = Kontakt.GetAdresse(p);
        CLI.CppDelete_t(p);
        GC.KeepAlive(this);
        return adresse;
    }

    public virtual unsafe Guid GetStandortGuid(uint standortNr)
    {
        TFiliale* p = GetStandort(standortNr);
        Guid guid = p == null ? Guid.Empty : Module1.GuidFeld(p, "Guid");
        CLI.CppDelete_t(p);
        GC.KeepAlive(this);
        return guid;
    }

    /// <summary>Name und Nummer jedes Standorts.</summary>
    public virtual unsafe List<Tuple<string, uint>> GetStandortListe()
    {
        List<Tuple<string, uint>> list = new List<Tuple<string, uint>>();
        TFiliale* p;
        for (int i = 0; (p = Module1.TKanzlei_GetStandort(m_pTKanzlei, i)) != null; i++)
        {
            list.Add(Tuple.Create(Kontakt.Feld(p, "Name"), Module1.Zahl(p, "Nr")));
            CLI.CppDelete_t(p);
        }
        GC.KeepAlive(this);
        return list;
    }
}
