/*
 * Maps source objects onto a type T that is described by an XML schema. Create finds the global
 * schema element named by T's XmlRoot attribute, or by the type name when there is none, and
 * returns null when the schema lacks it. Map walks the element's direct fields in schema order,
 * asks the sources for each value through Wert, writes it through Text into an XElement, and
 * finally lets the XmlSerializer read that XML into a T. Lazy mapping leaves out optional fields.
 */
namespace Common.Business.Lohn.Mapper
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using Common.Business.Lohn.Data.Provider.Contract;
    using Common.Business.Lohn.Mapper.Contract;

    /// <summary>
    /// Builds the schema element field by field and reads it into a T with the XmlSerializer. A
    /// field X takes the first source that has a property X, a method GetX() or a method
    /// GetX(DateTime) (called with the month); it is written in the form of its schema type and
    /// left out when no source has it.
    /// </summary>
    internal class LohnMapper<T> : IMapper<T>
    {
        private readonly XmlSchemaElement       _element;

        private readonly DateTime               _monat;

        /// <summary>
        /// Pairs of lookup type and instance; members are looked up on the given type, not the
        /// runtime type. Order matters: the first source that has the member decides, even when its
        /// value is null, and a null value leaves the field out without asking later sources.
        /// </summary>
        private readonly Tuple<Type, object>[]  _quellen;

        private LohnMapper(XmlSchemaElement element, DateTime monat, Tuple<Type, object>[] quellen)
        {
            _element = element;
            _monat   = monat;
            _quellen = quellen;
        }

        internal static LohnMapper<T> Create(IXsdDataProvider xsdDataProvider, DateTime monat, params Tuple<Type, object>[] quellen)
        {
            var root    = (XmlRootAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(XmlRootAttribute));
            var name    = new XmlQualifiedName(root?.ElementName ?? typeof(T).Name, root?.Namespace ?? string.Empty);
            // A null result, from a missing element or another object type, makes Create return
            // null instead of a mapper.
            var element = xsdDataProvider.Schemas.GlobalElements[name] as XmlSchemaElement;

            return element == null ? null : new LohnMapper<T>(element, monat, quellen);
        }

        public T Map()
        {
            return Map(false);
        }

        public T MapLazy()
        {
            return Map(true);
        }

        private T Map(bool lazy)
        {
            var ziel = new XElement(XName.Get(_element.QualifiedName.Name, _element.QualifiedName.Namespace));
            // Expects a complex type whose content is a sequence, choice or all group of plain
            // elements; other content makes these casts or the foreach cast throw
            // InvalidCastException.
            var felder = (XmlSchemaGroupBase)((XmlSchemaComplexType)_element.ElementSchemaType).ContentTypeParticle;

            foreach (XmlSchemaElement feld in felder.Items)
            {
                // With lazy set only required fields are filled: a field with minOccurs 0 is
                // skipped even when a source has it.
                if (lazy && feld.MinOccurs == 0)
                {
                    continue;
                }

                object wert = Wert(feld.QualifiedName.Name);

                if (wert != null)
                {
                    // Fields are added in schema order and under their own namespace, so the
                    // serializer finds them in the order the schema expects.
                    ziel.Add(new XElement(XName.Get(feld.QualifiedName.Name, feld.QualifiedName.Namespace), Text(wert, feld.ElementSchemaType.TypeCode)));
                }
            }

            using (var reader = ziel.CreateReader())
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        private object Wert(string feld)
        {
            foreach (var quelle in _quellen)
            {
                // A source without an instance is skipped, so a later source can supply the field.
                if (quelle.Item2 == null)
                {
                    continue;
                }

                PropertyInfo property = quelle.Item1.GetProperty(feld);
                if (property != null)
                {
                    return property.GetValue(quelle.Item2);
                }

                // The parameterless method is tried before the one taking the month: for a field
                // "Brutto", GetBrutto() wins over GetBrutto(DateTime).
                MethodInfo methode = quelle.Item1.GetMethod("Get" + feld, Type.EmptyTypes);
                if (methode != null)
                {
                    return methode.Invoke(quelle.Item2, null);
                }

                methode = quelle.Item1.GetMethod("Get" + feld, new[] { typeof(DateTime) });
                if (methode != null)
                {
                    return methode.Invoke(quelle.Item2, new object[] { _monat });
                }
            }

            return null;
        }

        private static string Text(object wert, XmlTypeCode typ)
        {
            switch (typ)
            {
                case XmlTypeCode.Date:
                    // The value must be a DateTime, otherwise the cast throws; only year, month
                    // and day are written, joined by dashes.
                    return XmlConvert.ToString((DateTime)wert, "yyyy-MM-dd");

                case XmlTypeCode.DateTime:
                    // Unspecified mode writes the date and time without a time-zone offset.
                    return XmlConvert.ToString((DateTime)wert, XmlDateTimeSerializationMode.Unspecified);

                case XmlTypeCode.Boolean:
                    // Convert.ToBoolean also accepts numbers (anything non-zero is true) and the
                    // strings "True" and "False"; XmlConvert writes lowercase "true" or "false" as
                    // the schema type requires.
                    return XmlConvert.ToString(Convert.ToBoolean(wert));
            }

            // The invariant culture keeps numbers in XML form: 1234.5 becomes "1234.5", never
            // "1234,5".
            return Convert.ToString(wert, CultureInfo.InvariantCulture);
        }
    }
}
