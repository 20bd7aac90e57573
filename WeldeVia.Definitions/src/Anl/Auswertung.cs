/*
 * Describes an asset evaluation as a tree of positions: the evaluation hands out its root through
 * WurzelPosition, and each position lists its children in Unterpositionen, so callers walk
 * downward from the root. A position may be a balance-sheet line with an XBRL taxonomy or a single
 * Wirtschaftsgut with depreciation data.
 */
using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions.Anl
{
    public interface IAnlAuswertung : IDisposable
    {
        IAuswPosition WurzelPosition { get; }
    }

    /// <summary>
    /// Adds no members, so an IAnlAfAVorschau is read through the same WurzelPosition tree as any
    /// IAnlAuswertung.
    /// </summary>
    public interface IAnlAfAVorschau : IAnlAuswertung { }

    /// <summary>Parameter einer Auswertung: das Layout, nach dem die Positionen gegliedert sind.</summary>
    public class AuswertungsParameter
    {
        public PositionsArt Gliederung { get; set; }
    }

    public interface IAuswPosition : IDisposable
    {
        ulong Nummer { get; }
        string Bezeichnung { get; }
        PositionsArt PosArt { get; }
        List<IAuswPosition> Unterpositionen { get; }
    }

    public interface IAuswPositionBilanzPosition : IAuswPosition
    {
        string XBRLTaxonomie { get; }
    }

    public interface IAuswPositionWirtschaftsgut : IAuswPosition
    {
        ulong ZusatzNummer { get; }
        AfAArt AbschreibungsArt { get; }
        DateTime AnschaffungsDatum { get; }
        int NutzungsDauer { get; }
        double AfASatz { get; }
    }
}
