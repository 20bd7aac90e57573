/*
 * Holds one item definition whose five values are fixed in the constructor and exposed through
 * virtual read-only properties, so subclasses can override them.
 */
using WeldeVia.Definitions.Fibu;
using System.Collections.Generic;

namespace talrolio
{
	public class AuswItemDefinition : IAuswItemDefinition
	{
		private string _bereich;

		private ulong _von;

		private ulong _bis;

		private string _taxonomie;

		private WertartAuswItemDefinition _wertart;

		public AuswItemDefinition(string bereich, ulong von, ulong bis, string taxonomie, WertartAuswItemDefinition wertart)
		{
			_bereich = bereich;
			_von = von;
			_bis = bis;
			_taxonomie = taxonomie;
			_wertart = wertart;
		}

		public virtual string Bereich => this._bereich;

		public virtual ulong Von => this._von;

		public virtual ulong Bis => this._bis;

		public virtual string Taxonomie => this._taxonomie;

		public virtual WertartAuswItemDefinition Wertart => this._wertart;

		/// <summary>
		/// The base class has no child list and returns null here, so callers must handle null.
		/// </summary>
		public virtual List<IAuswItemDefinition> Listendefinition => null;
	}
}
