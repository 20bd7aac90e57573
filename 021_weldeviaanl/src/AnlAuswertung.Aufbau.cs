/*
 * Builds an evaluation of one fiscal year as a tree of positions over a native analyzer and tears
 * it down again. The constructor creates the analyzer from project, year and parameters, takes a
 * reference on it, then fills the tree depth-first from the analyzer's report lines; InnerDispose
 * disposes the tree before dropping the analyzer.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Anl;

namespace weldeviaanl
{
    public unsafe partial class AnlAuswertung
    {
        /// <summary>
        /// Baut die Auswertung des Wirtschaftsjahres nach dem Layout der Parameter als Baum von Positionen auf.
        /// </summary>
        public AnlAuswertung(TAnlProjectImp* pTAnlProject,
                             ANL.TAnlWj* pTAnlWj,
                             AuswertungsParameter parameter)
        {
            try
            {
                _parameter = parameter;
                m_bOwnReportDescription = false;
                m_pReportDescription = null;
                _fibuKontenOhneTaxonomie = new List<UInt64>();
                m_pAnalyzer = AnlNative.ErzeugeAnalyzer(pTAnlProject, pTAnlWj, parameter);
                AnlNative.AddRefObject((TObject*)m_pAnalyzer);
                // The root has no report line of its own and sits at level 0 with an unknown kind.
                _wurzelPosition = new AuswPosition(m_pAnalyzer, null, new AnlAuswertungEbene(PositionsArt.Unbekannt, 0));
                // The root is loaded with a null line, and each child later with its own line as
                // the parent.
                LadeUnterpositionen(_wurzelPosition, null);
                GC.KeepAlive(this);
            }
            catch (Exception)
            {
                base.Dispose(true);
                throw;
            }
        }

        private void LadeUnterpositionen(AuswPosition position, ANL.TAnlWeldeViaReportLine* pZeile)
        {
            foreach (IntPtr zeile in AnlNative.GibZeilen(m_pAnalyzer, pZeile))
            {
                ANL.TAnlWeldeViaReportLine* pReportLine = (ANL.TAnlWeldeViaReportLine*)zeile;
                AuswPosition unterposition;
                // Balance-sheet positions and assets get their own position types; every other
                // kind, unknown values of lArt included, becomes a plain position.
                switch ((PositionsArt)pReportLine->lArt)
                {
                    case PositionsArt.BilanzPosition:
                        unterposition = new AuswPositionBilanzPosition(m_pAnalyzer, pReportLine, new AnlAuswertungEbene(PositionsArt.BilanzPosition, 0));
                        break;
                    case PositionsArt.Wirtschaftsgut:
                        unterposition = new AuswPositionWirtschaftsgut(m_pAnalyzer, pReportLine);
                        break;
                    default:
                        unterposition = new AuswPosition(m_pAnalyzer, pReportLine, new AnlAuswertungEbene((PositionsArt)pReportLine->lArt, 0));
                        break;
                }
                position.Unterpositionen.Add(unterposition);
                // Children are loaded before the line is deleted, because the recursion passes
                // this line on as the parent.
                LadeUnterpositionen(unterposition, pReportLine);
                CppLib.delete(pReportLine);
            }
        }

        private void InnerDispose()
        {
            if (_wurzelPosition != null)
                _wurzelPosition.Dispose();
            _wurzelPosition = null;
            if (m_pAnalyzer != null)
                AnlNative.ReleaseObject((TObject*)m_pAnalyzer);
            m_pAnalyzer = null;
        }
    }
}
