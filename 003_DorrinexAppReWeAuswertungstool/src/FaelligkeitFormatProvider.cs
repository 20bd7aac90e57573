namespace Dorrinex.App.ReWe.Auswertungstool
{
    using System;
    using Dorrinex.Business.ReWe.Base;

    /// <summary>
    /// Umwandeln der Werte von Fälligkeitsgruppe in sprechende Texte.
    /// </summary>
    /// <seealso cref="System.IFormatProvider" />
    /// <seealso cref="System.ICustomFormatter" />
    internal class FaelligkeitFormatProvider : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Returns an object that provides formatting services for the specified type.
        /// </summary>
        /// <param name="formatType">An object that specifies the type of format object to return.</param>
        /// <returns>
        /// An instance of the object specified by <paramref name="formatType" />, if the <see cref="T:System.IFormatProvider" /> implementation can supply that type of object; otherwise, null.
        /// </returns>
        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }

            return null;
        }

        /// <summary>
        /// Converts the value of a specified object to an equivalent string representation using specified format and culture-specific formatting information.
        /// </summary>
        /// <param name="format">A format string containing formatting specifications.</param>
        /// <param name="arg">An object to format.</param>
        /// <param name="formatProvider">An object that supplies format information about the current instance.</param>
        /// <returns>
        /// The string representation of the value of <paramref name="arg" />, formatted as specified by <paramref name="format" /> and <paramref name="formatProvider" />.
        /// </returns>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // Expects "group,days", e.g. "2,30"; any other text, including a non-numeric part, is
            // returned unchanged. A null argument throws here.
            var val = arg.ToString();
            var split = val.Split(new char[] { ',' });
            if (split.Length == 2)
            {
                int value = 0;
                int days = 0;
                if (int.TryParse(split[0], out value) && int.TryParse(split[1], out days))
                {
                    // An integer with no matching group falls to the default case and keeps the
                    // raw text.
                    switch ((FaelligkeitGruppe)value)
                    {
                        case FaelligkeitGruppe.FaelligInWoche:
                        case FaelligkeitGruppe.FaelligInMonat:
                        case FaelligkeitGruppe.FaelligInQuartal:
                        case FaelligkeitGruppe.FaelligInJahr:
                            // All four due groups share one label and differ only in the day
                            // count, e.g. "Fällig in (30)".
                            val = string.Format("Fällig in ({0})", days);
                            break;

                        case FaelligkeitGruppe.FaelligSpaeter:
                            val = "Später fällig";
                            break;

                        case FaelligkeitGruppe.UeberfaelligInWoche:
                        case FaelligkeitGruppe.UeberfaelligInMonat:
                        case FaelligkeitGruppe.UeberfaelligInQuartal:
                        case FaelligkeitGruppe.UeberfaelligInJahr:
                            val = string.Format("Überfällig bis ({0})", days);
                            break;

                        case FaelligkeitGruppe.UeberfaelligMehrAlsJahr:
                            // The day count is the lower bound here, while the other overdue
                            // groups show an upper bound.
                            val = string.Format("Überfällig seit mehr als ({0})", days);
                            break;

                        case FaelligkeitGruppe.FaelligHeute:
                            val = "Heute fällig";
                            break;

                        default:
                            break;
                    }
                }
            }

            return val;
        }
    }
}
