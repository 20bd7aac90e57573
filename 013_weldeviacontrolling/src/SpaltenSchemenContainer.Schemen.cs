/*
 * Gives access to the Kreis's column schemas by position and by number, creates new ones, and
 * supplies the selection values for the column fields. Every lookup passes m_pTKostSpaltenSchemen
 * to the native layer. A non-null result is wrapped in a new SpaltenSchema, so each call yields a
 * fresh wrapper. GetKeyValueItems loads each field's values once through GetItems and keeps them
 * in a cache per field.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Controlling.DataContainer;

namespace weldeviacontrolling
{
    /// <summary>
    /// Zweite Hälfte: die Spaltenschemen des Kreises nach Position und Nummer, Anlegen und die
    /// Auswahlwerte der Spaltenfelder.
    /// </summary>
    public partial class SpaltenSchemenContainer
    {
        /// <summary>
        /// Returns null when the native side returns no schema for that position. Otherwise it
        /// returns a new SpaltenSchema over the pointer, so two calls for the same position give
        /// two distinct wrappers.
        /// </summary>
        unsafe public virtual ISpaltenSchema GetAt(int position)
        {
            TKostSpaltenSchema* p = RWrapperControling.TKostSpaltenSchemen_GetAt(m_pTKostSpaltenSchemen, position);
            // Keeps this container reachable until the native call has used
            // m_pTKostSpaltenSchemen, so it can't be collected in the middle of that call.
            GC.KeepAlive(this);
            return p == null ? null : new SpaltenSchema(p);
        }

        /// <summary>0 und das Schema; -1 und null, wenn es die Nummer nicht gibt.</summary>
        unsafe public virtual int GetSpaltenSchema(int nummer, out ISpaltenSchema spaltenSchema)
        {
            TKostSpaltenSchema* p = RWrapperControling.TKostSpaltenSchemen_Get(m_pTKostSpaltenSchemen, nummer);
            spaltenSchema = p == null ? null : new SpaltenSchema(p);
            GC.KeepAlive(this);
            return p == null ? -1 : 0;
        }

        /// <summary>Ein neues Schema ohne Spalten; nummer 0 gibt ihm die erste freie Nummer. -1, wenn die Nummer vergeben ist.</summary>
        unsafe public virtual int Create(out ISpaltenSchema spaltenSchema, int nummer, string bezeichnung, string liste)
        {
            // The type name "SpaltenSchema" and the target container go to the generic
            // SchemaAnlegen. A null pointer from it is the only failure signal here, and the out
            // value is set in both cases before returning.
            TKostSpaltenSchema* p = Module1.SchemaAnlegen<TKostSpaltenSchema>(m_pTKostSpaltenSchemen, "SpaltenSchema", nummer, bezeichnung, liste);
            spaltenSchema = p == null ? null : new SpaltenSchema(p);
            GC.KeepAlive(this);
            return p == null ? -1 : 0;
        }

        /// <summary>
        /// Die Auswahlwerte eines Spaltenfeldes (FieldName) als IList&lt;KeyValueItem&lt;ushort&gt;&gt;,
        /// für PlanIdx als IList&lt;KeyValueItem&lt;short&gt;&gt;; -1 und null für andere Felder.
        /// </summary>
        public virtual int GetKeyValueItems(string typeStr, out object items)
        {
            // Each field's list is built on the first request and cached in its own field. Later
            // calls return the same list instance and don't see later changes on the native side.
            switch (typeStr)
            {
                // PlanIdx alone uses short keys, matching the signed iPlanIdx that
                // SpaltenSchema.SetList writes; the other fields use unsigned keys.
                case FieldName.PlanIdx:
                    items = _planIdx ?? (_planIdx = GetItems<short>(typeStr));
                    break;
                case FieldName.Wertart:
                    items = _wertart ?? (_wertart = GetItems<ushort>(typeStr));
                    break;
                case FieldName.IstPlan:
                    items = _istPlan ?? (_istPlan = GetItems<ushort>(typeStr));
                    break;
                case FieldName.BetragMenge:
                    items = _betragMenge ?? (_betragMenge = GetItems<ushort>(typeStr));
                    break;
                case FieldName.Periode:
                    items = _periode ?? (_periode = GetItems<ushort>(typeStr));
                    break;
                case FieldName.Monat:
                    items = _monat ?? (_monat = GetItems<ushort>(typeStr));
                    break;
                case FieldName.Potenz:
                    items = _potenz ?? (_potenz = GetItems<ushort>(typeStr));
                    break;
                case FieldName.Grafik:
                    items = _grafik ?? (_grafik = GetItems<ushort>(typeStr));
                    break;
                default:
                    items = null;
                    return -1;
            }
            return 0;
        }

        /// <summary>
        /// Converts each (number, text) pair from Module1.Auswahl into a KeyValueItem tagged with
        /// the field name. For example, (3, "x") for Monat becomes a KeyValueItem&lt;ushort&gt;
        /// with key 3. Convert.ChangeType throws an OverflowException for a number outside TKey's
        /// range, such as -1 with ushort, and then no list is returned or cached.
        /// </summary>
        unsafe private IList<KeyValueItem<TKey>> GetItems<TKey>(string feld)
        {
            IList<KeyValueItem<TKey>> list = new List<KeyValueItem<TKey>>();
            foreach (Tuple<int, string> item in Module1.Auswahl(m_pTKostSpaltenSchemen, feld))
                list.Add(new KeyValueItem<TKey>((TKey)Convert.ChangeType(item.Item1, typeof(TKey)), item.Item2, feld));
            GC.KeepAlive(this);
            return list;
        }
    }
}
