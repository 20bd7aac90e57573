using System;
using System.Linq;
using System.Xml.Linq;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;

namespace Dorrinex.Tests
{
    /// <summary>Eine Datendatei mit dem Controlling eines Mandanten (Nr 1) und einem Modell, geöffnet wie in 020.</summary>
    internal sealed class ControllingDaten : IDisposable
    {
        public readonly OffeneDaten Daten;
        public readonly IControllingProject Projekt;
        public readonly IKostkreis Kreis;

        public ControllingDaten(params object[] kreis)
            : this(new object[] {
                new XElement("Mandant", new XAttribute("Nr", 1), new XAttribute("Name", "Müller Bau GmbH"),
                    new XElement("Controlling", new XAttribute("Prognosedatum", "2024-06-30"),
                        new XElement("Kostkreis", new XAttribute("Nr", 1), new XAttribute("Name", "Betrieb"), kreis),
                        new XElement("Kostkreis", new XAttribute("Nr", 2), new XAttribute("Name", "Verwaltung"), new XAttribute("Liquiditaet", 1)),
                        new XElement("Wirtschaftsjahr", new XAttribute("Beginn", "2024-01-01"), new XAttribute("Ende", "2024-12-31"), new XAttribute("Periode", 6)),
                        new XElement("Bankverbindung", new XAttribute("Nr", 1), new XAttribute("Name", "Sparkasse"), new XAttribute("Position", 0), new XAttribute("KreditLimit", 5000), new XAttribute("Fibukonto", 1200)),
                        new XElement("Bankverbindung", new XAttribute("Nr", 2), new XAttribute("Name", "Volksbank"), new XAttribute("Position", 1), new XAttribute("Default", 1)))),
                new XElement("Mandant", new XAttribute("Nr", 2), new XAttribute("Name", "Schmidt, Peter")),
                new XElement("Controlling", new XElement("Kostkreis", new XAttribute("Nr", 1), new XAttribute("Name", "Modell Handel"))) }, true)
        {
        }

        ControllingDaten(object[] inhalt, bool datei)
        {
            Daten = new OffeneDaten(inhalt);
            Projekt = (IControllingProject)Daten.Library.GetMandant(1, false).GetProject(ProjektSachgebiet.Controlling, 0);
            Kreis = Projekt.GetKostkreisAt(0);
        }

        /// <summary>Schließt die Daten und öffnet, was auf der Platte steht (was gespeichert wurde).</summary>
        public ControllingDaten Gespeichert()
        {
            XDocument gespeichert = XDocument.Load(Daten.Datei);
            Dispose();
            return new ControllingDaten(gespeichert.Root.Elements().ToArray(), true);
        }

        bool m_Geschlossen;

        public void Dispose()
        {
            if (!m_Geschlossen)
                Daten.Dispose();
            m_Geschlossen = true;
        }
    }
}
