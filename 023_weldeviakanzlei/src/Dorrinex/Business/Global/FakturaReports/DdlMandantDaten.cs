using System.Collections.Generic;

namespace Dorrinex.Business.Global.FakturaReports
{
	/// <summary>Nummer einer Berechnungsformel der Gebührenabrechnung; die Formeln stehen in den Daten der Kanzlei.</summary>
	public enum GGW_BERECHNUNGSFORMEL
	{
	}

	/// <summary>Die abzurechnenden Posten des Briefversands eines Mandanten: Menge je Berechnungsformel.</summary>
	public class DdlMandantDaten
	{
		public int KanzleiNr { get; set; }

		public int MandantNr { get; set; }

		public string Mandantname { get; set; }

		public SortedDictionary<GGW_BERECHNUNGSFORMEL, int> Posten { get; } = new SortedDictionary<GGW_BERECHNUNGSFORMEL, int>();
	}
}
