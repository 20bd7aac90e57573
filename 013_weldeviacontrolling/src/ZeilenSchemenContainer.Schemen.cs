using System;
using WeldeVia.Definitions.Controlling;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: die Zeilenschemen des Kreises nach Position und Nummer, Anlegen.
    /// </summary>
    public partial class ZeilenSchemenContainer
    {
        unsafe public virtual IZeilenSchema GetAt(int position)
        {
            TKostLayoutSchema* p = Module1.Kind<TKostLayoutSchema>(m_pTKostLayoutSchemen, Module1.SchemaName(m_pTKostLayoutSchemen), position);
            GC.KeepAlive(this);
            return p == null ? null : new ZeilenSchema(p);
        }

        /// <summary>0 und das Schema; -1 und null, wenn es die Nummer nicht gibt.</summary>
        unsafe public virtual int GetZeilenSchema(int nummer, out IZeilenSchema zeilenSchema)
        {
            TKostLayoutSchema* p = Module1.Suche<TKostLayoutSchema>(m_pTKostLayoutSchemen, Module1.SchemaName(m_pTKostLayoutSchemen), nummer);
            zeilenSchema = p == null ? null : new ZeilenSchema(p);
            GC.KeepAlive(this);
            return p == null ? -1 : 0;
        }

        /// <summary>liste: die Nummern der eingeschlossenen Zeilen, durch Kommas getrennt; -1, wenn die Nummer vergeben ist.</summary>
        unsafe public virtual int Create(out IZeilenSchema zeilenSchema, int nummer, string bezeichnung, string liste)
        {
            TKostLayoutSchema* p = Module1.SchemaAnlegen<TKostLayoutSchema>(m_pTKostLayoutSchemen, Module1.SchemaName(m_pTKostLayoutSchemen), nummer, bezeichnung, liste);
            zeilenSchema = p == null ? null : new ZeilenSchema(p);
            GC.KeepAlive(this);
            return p == null ? -1 : 0;
        }
    }
}
