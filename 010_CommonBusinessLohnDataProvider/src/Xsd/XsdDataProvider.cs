namespace Common.Business.Lohn.Data.Provider.Xsd
{
    using System.Xml.Schema;

    using Common.Business.Lohn.Data.Provider.Contract;

    /// <summary>
    /// Reads the schema at the URI, with the schemas of the base provider it builds on, and
    /// compiles them into one set; a URI that cannot be read or a schema that does not compile
    /// throws here.
    /// </summary>
    internal class XsdDataProvider : IXsdDataProvider
    {
        private readonly XmlSchemaSet _schemas = new XmlSchemaSet();

        internal XsdDataProvider(string uri)
            : this(uri, null)
        {
        }

        protected XsdDataProvider(string uri, IXsdDataProvider basis)
        {
            if (basis != null)
            {
                _schemas.Add(basis.Schemas);
            }

            _schemas.Add(null, uri);
            _schemas.Compile();
        }

        public XmlSchemaSet Schemas
        {
            get { return _schemas; }
        }
    }
}
