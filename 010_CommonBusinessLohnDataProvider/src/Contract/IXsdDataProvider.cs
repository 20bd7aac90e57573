namespace Common.Business.Lohn.Data.Provider.Contract
{
    using System.Xml.Schema;

    /// <summary>
    /// A schema read from its URI; the mappers take the element they fill and the types of its
    /// fields from it.
    /// </summary>
    public interface IXsdDataProvider
    {
        XmlSchemaSet Schemas { get; }
    }
}
