/*
 * Builds a star-shaped diagram model of a consolidation mandant and its subsidiaries.
 * MandantViewModel.Init asks an IBilanzInfo for the current Konsolidierungsmandant. It turns that
 * mandant and each Tochtermandant into a MandantItem, and records a Link from the parent's
 * MandantNummer to each child's. Both lists start null and stay null when no current mandant or
 * subsidiary list comes back.
 */
using System.Collections.Generic;
using DevExpress.XtraDiagram;
using DevExpress.Diagram.Core;
using Dev = DevExpress.LookAndFeel;
using Dorrinex.Business.Abschluss.Base;

namespace Dorrinex.App.Abschluss.Konsolidierung
{
    public class MandantChart
    {
        public class MandantViewModel
        {
            public List<MandantItem> Items { get; set; }
            public List<Link> Connections { get; set; }

            public MandantViewModel()
            {
                this.Items = null;
                this.Connections = null;
            }

            public void Init(IBilanzInfo info)
            {
                info.GetKonsolidierungsMandanten(out Konsolidierungsmandant currentMandant);
               
                if (currentMandant?.Tochtermandanten != null)
                {
                    Items = new List<MandantItem>();

                    // The current mandant is always the first entry and the only one flagged true,
                    // so a parent with two subsidiaries yields three items and two links.
                    Items.Add(new MandantItem(currentMandant, true));
                    foreach (var tochterMandant in currentMandant.Tochtermandanten)
                    {
                        // Connections is created lazily, so an empty subsidiary list leaves it
                        // null while Items holds just the parent.
                        if (this.Connections == null) { Connections = new List<Link>(); }

                        Items.Add(new MandantItem(tochterMandant, false));
                        Connections.Add(new Link()
                        {
                            From = currentMandant.MandantNummer,
                            To = tochterMandant.MandantNummer
                        });

                    }                   

                }
            }
        }

        public class MandantItem
        {
            public ulong MandantNummer { get; set; }
            public string Name { get; set; }
            public bool IsCurrentMandant { get; set; }

            public MandantItem(Konsolidierungsmandant mandant, bool isCurrentMandant = false)
            {
                MandantNummer = mandant.MandantNummer;
                Name = mandant?.MandantBezeichnung;
                IsCurrentMandant = isCurrentMandant;
            }

        }

        public class Link
        {
            public object From { get; set; }
            public object To { get; set; }
        }
    }
}
