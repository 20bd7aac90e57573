/*
 * Loads the cost centers of one client and cost circle through a library connection, turns them
 * into tree nodes, and turns nodes back into item records. Initialize must succeed first, because
 * it fills the static connection, cost circle, cost-center administration and scheme container
 * that the other methods read; DeInitialize disposes the connection. GetNodes builds top-level
 * nodes from stored items, GetChildNodes adds a node's sub cost centers on demand, and
 * GetKostenStellenItems converts nodes back. Range nodes that have sub cost centers get one
 * placeholder child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.App.Controlling.SchemenStamm.Classes;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Controlling;
using WeldeVia.Definitions.Controlling.DataContainer;
using WeldeVia.Definitions.ResourceConnection;

namespace Dorrinex.App.Controlling.SchemenStamm.Helpers
{
    public static class KStNodeHelper
    {
        #region [ Properties ]
        public static BoLibraryConnectionHelper Connection { get; private set; }
        public static IKostkreis Kostkreis { get; private set; }
        public static IKostenStellenSchemenContainer KostenStellenSchemenContainer { get; private set; }

        /// <summary>
        /// AddKStNode and GetChildNodes read this without a null check, so calling them before a
        /// successful Initialize throws a NullReferenceException.
        /// </summary>
        private static IKostenstellenVerwaltung KostenStellenVerwaltung { get; set; }
        #endregion

        #region [ Functions ]
        public static void Initialize(ConnectionType connectionType, string user, string password, string mandantNr, string kostKreisNr)
        {
            // Any failure, including a FormatException from parsing mandantNr or kostKreisNr,
            // disposes the new connection and then rethrows the original exception.
            try
            {
                Connection = new BoLibraryConnectionHelper(connectionType, user, password);

                var mandant = Connection.BoLibrary.GetMandant(uint.Parse(mandantNr), false);

                if (mandant == null)
                {
                    throw new Exception($"Der angegebene Mandant Nr. {mandantNr} wurde nicht gefunden.");
                }

                var controllingProject = mandant.GetProject(ProjektSachgebiet.Controlling, 0) as IControllingProject;

                // The project lookup is null-conditional, so a missing controlling project and a
                // missing cost circle both end at the same check and message below.
                Kostkreis = controllingProject?.GetKostkreisAt(int.Parse(kostKreisNr));

                if (Kostkreis == null)
                {
                    throw new Exception("Kein Kostkreis oder Controlling-Projekt vorhanden.");
                }

                KostenStellenVerwaltung = Kostkreis.GetKostenstellen(DateTime.MinValue);

                if (KostenStellenVerwaltung == null)
                {
                    throw new Exception("Keine Kostenstellen vorhanden.");
                }

                KostenStellenSchemenContainer = Kostkreis.GetKostenStellenSchemenContainer();

                if (KostenStellenSchemenContainer == null)
                {
                    throw new Exception("Keine Kostenstellenschemen vorhanden.");
                }
            }
            catch (Exception)
            {
                DeInitialize();

                throw;
            }
        }

        public static void DeInitialize()
        {
            Connection?.Dispose();
        }

        private static void AddKStNode(KStNodes kStNodes, long nummer, bool isDetailed, bool isExpanded, bool isWithoutRange, bool isAddParentBefore)
        {
            // A nonzero return code or a null cost center drops the number without notice, so the
            // result can hold fewer nodes than numbers passed in.
            if ((KostenStellenVerwaltung.Get(nummer, out var kostenStelle) != 0) || kostenStelle == null) return;

            var node = new KStNode(kostenStelle, isDetailed, isExpanded, isWithoutRange, isAddParentBefore);

            if (kostenStelle.Bereich && (kostenStelle.GetUnterkostenstellen(Kostkreis) != null) && kostenStelle.GetUnterkostenstellen(Kostkreis).Any()) // große Nodes ermöglichen aufklappen
            {
                node.Children = new KStNodes { new KStNode(KStNode.KStTypeEnum.Dummy) };
            }

            kStNodes.Add(node);
        }

        private static void AddKStNodes(KStNodes kStNodes, IEnumerable<long> listUnterKostenStellen)
        {
            if (listUnterKostenStellen == null) return;

            foreach (var nummer in listUnterKostenStellen)
            {
                // Child nodes always get all four display flags off, while top-level nodes take
                // their flags from the stored items.
                AddKStNode(kStNodes, nummer, false, false, false, false);
            }
        }

        public static KStNodes GetNodes(IList<KostenStellenItem> listKostenStellenItems)
        {
            var kStNodes = new KStNodes();

            foreach (var kostenStellenItem in listKostenStellenItems)
            {
                // Example: three items whose second number is unknown give two nodes, kept in
                // input order.
                AddKStNode(kStNodes, kostenStellenItem.Nummer, kostenStellenItem.IsDetailed, kostenStellenItem.IsExpanded,kostenStellenItem.IsWithoutRange, kostenStellenItem.IsAddParentBefore);
            }

            return kStNodes;
        }

        public static void GetChildNodes(KStNodes kStNodes, long nummer)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The return code of Get is ignored here and only a null cost center stops the
                // lookup; a cost center with no sub cost centers leaves kStNodes unchanged.
                KostenStellenVerwaltung.Get(nummer, out var kostenStelle);

                if (kostenStelle != null)
                {
                    AddKStNodes(kStNodes, kostenStelle.GetUnterkostenstellen(Kostkreis));
                }

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "DORRINEX", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static IList<KostenStellenItem> GetKostenStellenItems(KStNodes kStNodes)
        {
            // Works in the opposite direction to GetNodes: Nummer and the four flags survive a
            // round trip, while item fields the node does not hold are reset.
            return kStNodes.Select(GetKostenStellenItem).ToList();
        }

        public static KostenStellenItem GetKostenStellenItem(KStNode kStNode)
        {
            // Bereich is true for both Range and AutomaticRange, and Abgerechnet only for
            // CostCenterBilled; the short name, responsible person, carry-over and the other
            // remaining fields are always emptied or zeroed, so stored values for them are not
            // kept.
            return new KostenStellenItem
            {
                Nummer = kStNode.Nummer,
                Bezeichnung = kStNode.Bezeichnung,
                Bereich = (kStNode.KStType == (int) KStNode.KStTypeEnum.Range) || (kStNode.KStType == (int) KStNode.KStTypeEnum.AutomaticRange),
                Abgerechnet = kStNode.KStType == (int) KStNode.KStTypeEnum.CostCenterBilled,
                IsDetailed = kStNode.IsDetailed,
                IsExpanded = kStNode.IsExpanded,
                IsWithoutRange = kStNode.IsWithoutRange,
                IsAddParentBefore = kStNode.IsAddParentBefore,
                DatumAbgerechnetStr = string.Empty,
                KurzBezeichnung = string.Empty,
                LeitKostenStelle = 0,
                TraegerFunktion = 0,
                Verantwortlicher = string.Empty,
                Vortrag = false
            };
        }
        #endregion
    }
}
