/*
 * Holds a FibuPeriode and a DateTime, both private auto-properties.
 */
using WeldeVia.Definitions.Fibu;
using System;

namespace talrolio
{
    public class FibuZeitraum
    {
        private FibuPeriode Periode { get; set;}
        private DateTime GueltigAb { get; set;}
    }
}
