using System;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: die Kostenstellenschemen des Kreises nach Position und Nummer, Anlegen.
    /// </summary>
    public partial class KostenStellenSchemenContainer
    {
        unsafe public virtual IKostenStellenSchema GetAt(int position)
        {
            TKostLayoutSchema* p = Module1.Kind<TKostLayoutSchema>(m_pTKostLayoutSchemen, Module1.SchemaName(m_pTKostLayoutSchemen), position);
            GC.KeepAlive(this);
            return p == null ? null : new KostenStellenSchema(p);
        }

        /// <summary>0 und das Schema; -1 und null, wenn es die Nummer nicht gibt.</summary>
        unsafe public virtual int GetKostenStellenSchema(int nummer, out IKostenStellenSchema kostenStellenSchema)
        {
            TKostLayoutSchema* p = Module1.Suche<TKostLayoutSchema>(m_pTKostLayoutSchemen, Module1.SchemaName(m_pTKostLayoutSchemen), nummer);
            kostenStellenSchema = p == null ? null : new KostenStellenSchema(p);
            GC.KeepAlive(this);
            return p == null ? -1 : 0;
        }

        /// <summary>liste: die Nummern der eingeschlossenen Kostenstellen, durch Kommas getrennt; -1, wenn die Nummer vergeben ist.</summary>
        unsafe public virtual int Create(out IKostenStellenSchema kostenStellenSchema, int nummer, string bezeichnung, string liste)
        {
            TKostLayoutSchema* p = Module1.SchemaAnlegen<TKostLayoutSchema>(m_pTKostLayoutSchemen, Module1.SchemaName(m_pTKostLayoutSchemen), nummer, bezeichnung, liste);
            kostenStellenSchema = p == null ? null : new KostenStellenSchema(p);
            GC.KeepAlive(this);
            return p == null ? -1 : 0;
        }
    }
}
