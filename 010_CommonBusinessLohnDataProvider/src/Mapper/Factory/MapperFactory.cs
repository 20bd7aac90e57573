namespace Common.Business.Lohn.Mapper.Factory
{
    using System;

    using global::WeldeVia.Definitions;
    using global::WeldeVia.Definitions.Lohn;

    using Common.Business.Lohn.Data.Provider.Contract;
    using Common.Business.Lohn.Mapper.Contract;

    /// <summary>
    /// Each mapper fills the global element of the schema that is named like T (or like its
    /// XmlRoot); null when the schema declares no such element.
    /// </summary>
    public static class MapperFactory
    {
        /// <summary>
        /// The firm's fields as of the billing month, then the client's.
        /// </summary>
        public static IMapper<T> CreateLohnToLohnFirmaMapper<T>(IMandant mandant, ILohnFirma lohnFirma, DateTime abrechnungsMonat, ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            return LohnMapper<T>.Create(firmaXsdDataProvider, abrechnungsMonat, Tuple.Create(typeof(ILohnFirma), (object)lohnFirma), Tuple.Create(typeof(IMandant), (object)mandant));
        }

        /// <summary>
        /// The employee's fields, then those of the version (as of its billing month), then the
        /// client's.
        /// </summary>
        public static IMapper<T> CreateLohnToPersonalMapper<T>(IMandant mandant, IPersonal personal, IPersonalVersion personalVersion, IPersonalXsdDataProvider personalXsdDataProvider)
        {
            return LohnMapper<T>.Create(personalXsdDataProvider, personalVersion.AbrechnungsMonat, Tuple.Create(typeof(IPersonal), (object)personal), Tuple.Create(typeof(IPersonalVersion), (object)personalVersion), Tuple.Create(typeof(IMandant), (object)mandant));
        }
    }
}
