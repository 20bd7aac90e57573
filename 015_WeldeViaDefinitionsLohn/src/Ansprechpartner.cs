/*
 * Holds one contact person of a client, with name parts, contact channels and postal address;
 * ILohnFirma.GetMandantenAnsprechpartner returns a list of these.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Lohn
{
    public class Ansprechpartner
    {
        public String Anrede { get; set; }
        public String Namenszusatz { get; set; }
        public String Vorsatzwort { get; set; }
        public String Titel { get; set; }
        public String Vorname { get; set; }
        public String Nachname { get; set; }
        public int Geschlecht { get; set; }
        public String Telefon { get; set; }
        public String Fax { get; set; }
        public String Email { get; set; }
        public String Strasse { get; set; }
        public String Hausnummer { get; set; }
        public String Postfach { get; set; }
        public String Plz { get; set; }
        public String Ort { get; set; }
        public String Laenderkuerzel { get; set; }
        /// <summary>
        /// Lists the report types this person is the contact for. It has no initializer, so it
        /// stays null until a list is assigned.
        /// </summary>
        public List<ArtAnsprechpartner> Meldeverfahren { get; set; }
    }
}
