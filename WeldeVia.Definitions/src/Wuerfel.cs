/*
 * Describes cube evaluations. IWuerfel returns a cube for an area and date, optionally narrowed to
 * an evaluation group, a cost centre and a cost circle, and gives a view whose period, dates,
 * client and group can be set. IDbData serialises typed data under an id in one of three formats.
 * Its container deletes by object or by id.
 */
using System;

namespace WeldeVia.Definitions
{
    public interface IWuerfel
    {
        ICube GetCube(string bereich, DateTime date);
        ICube GetCube(string bereich, DateTime date, Auswertungskreis auswertungskreis, int kst, int kostkreis);
        IWuerfelAnsicht GetWuerfelAnsicht();
    }

    public interface IWuerfelAnsicht
    {
        int Periode { get; set; }
        int Spalten { get; }
        int Zeilen { get; }
        DateTime Abgrenzung { get; set; }
        DateTime WJ { get; set; }
        uint Mandant { get; set; }
        uint Auswertungskreis { get; set; }
        /// <summary>
        /// Takes ulong values, while GetCube takes the cost centre and circle as int.
        /// </summary>
        void SetDefaultKSt(ulong kst, ulong kostkreis);
        bool IsZellenWertText(int col);
        /// <summary>
        /// Reloads the view after properties such as Periode or Mandant have been set.
        /// </summary>
        void ReloadCurrentAnsicht();
    }

    public interface ICube { }

    public enum CubeIdentType
    {
        CubeIdentFibuKonto, CubeIdentKST, CubeIdentKreditor, CubeIdentBankverbindung, CubeIdentLSTStkl, CubeIdentNummerFG,
        CubeIdentOrt, CubeIdentOrtTyp, CubeIdentProj, CubeIdentSchluessel, CubeIdentTaetigAnfang, CubeIdentTaetigEnde,
        CubeIdentUStPfl, CubeIdentVememp, CubeIdentVeranlagungsjahr, CubeIdentVomAnfang, CubeIdentVomEnde, CubeIdentVorjahr
    }

    public interface IDbData
    {
        string Id { get; }
        int SerializeData<T>(T data, Common.EnumSerialisationType serialisationType);
        /// <summary>
        /// The overloads without a serialisation type leave the format to the implementation.
        /// </summary>
        int SerializeData<T>(T data);
        T DeserializeData<T>();
        T DeserializeData<T>(Common.EnumSerialisationType serialisationType);
    }

    public interface IDbDataContainer
    {
        void Loesche(IDbData dbData);
        void Loesche(string id);
    }
}

namespace WeldeVia.Definitions.Common
{
    /// <summary>
    /// Xml is the zero value of the three formats.
    /// </summary>
    public enum EnumSerialisationType { Xml, XmlCompressed, Binary }
}
