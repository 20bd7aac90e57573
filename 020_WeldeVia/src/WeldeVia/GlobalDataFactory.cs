/*
 * Builds the objects the rest of the program works with: each Get method creates a new instance of
 * a concrete class and returns it behind its interface, so separate calls and callers never share
 * an object. Every member is virtual, so a derived factory can replace any single product without
 * touching the others. Besides these objects it hands out two fixed data sets, the Fachbereich
 * list and the CpmHelpUrlTypes map, which are also rebuilt on every call. The factory holds no
 * resources, so disposing it only runs the dispose pattern around an empty release step.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace weldevia;

public class GlobalDataFactory : IGlobalDataFactory
{
    /// <summary>
    /// Fixed at false here; a derived factory can override it.
    /// </summary>
    public virtual bool IsAbstract
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// This and the other object getters below create a new instance on every call and keep no
    /// reference to it, so the caller owns the result and any cleanup it needs.
    /// </summary>
    public virtual IWirtschaftsauskunftContainer GetWirtschaftsauskunftContainer()
    {
        return new WirtschaftsauskunftContainer();
    }

    public virtual IWirtschaftsauftragContainer GetWirtschaftsauftragContainer()
    {
        return new WirtschaftsauftragContainer();
    }

    public virtual IWirtschaftsauskunftZugangsdaten GetWirtschaftsauskunftZugangsdaten()
    {
        return new WA_Zugangsdaten();
    }

    public virtual IAuftragContainer GetAuftragContainer()
    {
        return new AuftragContainer();
    }

    public virtual IVastRechtContainer GetVastRechtContainer()
    {
        return new VastRechtContainer();
    }

    public virtual IVollmachtContainer GetRechtContainer()
    {
        return new VollmachtContainer();
    }

    public virtual IElster GetElster()
    {
        return new ElsterCli();
    }

    public virtual IVast GetVast()
    {
        return new VastCli();
    }

    public virtual IChangeLogEntryManager GetChangeLogManager()
    {
        return new ChangeLogEntryManager();
    }

    public virtual IVdbVvwRechtContainer GetVdbVvwRechtContainer()
    {
        return new VdbVvwRechtContainer();
    }

    public virtual IVdbVvw GetVdbVvw()
    {
        return new VdbVvw();
    }

    public virtual IBescheidHandler GetBescheidHandler()
    {
        return new BescheidHandler();
    }

    /// <summary>
    /// Returns a new list on each call, so a caller may add, remove or reorder entries without
    /// changing what later callers get.
    /// </summary>
    public virtual List<Fachbereich> GetFachbereiche()
    {
        // The eight entries are added in a fixed order, each with its own hard-coded Guid as
        // identity and an empty third argument; only the first entry is built with
        // isAnsprechpartner set to true.
        List<Fachbereich> list = new List<Fachbereich>();
        Guid fachbereichGuidAnsprechpartner = new Guid("{b058600a-8d1e-4d61-b6df-1b720fc68143}");
        Fachbereich item = new Fachbereich(fachbereichGuidAnsprechpartner, "Hauptansprechpartner", "", isAnsprechpartner: true);
        list.Add(item);
        Guid fachbereichGuidFibu = new Guid("{165ba909-ee9a-4a8f-b41e-aa29f46eae88}");
        Fachbereich item2 = new Fachbereich(fachbereichGuidFibu, "Fibu", "", isAnsprechpartner: false);
        list.Add(item2);
        Guid fachbereichGuidLohn = new Guid("{13b9dfce-a62c-4c1f-b9f6-13af04e7416a}");
        Fachbereich item3 = new Fachbereich(fachbereichGuidLohn, "Lohn", "", isAnsprechpartner: false);
        list.Add(item3);
        Guid fachbereichGuidBilanz = new Guid("{ed43cc9f-86c9-4706-91ef-55059eaa5715}");
        Fachbereich item4 = new Fachbereich(fachbereichGuidBilanz, "Bilanz", "", isAnsprechpartner: false);
        list.Add(item4);
        Guid fachbereichGuidSteuernBetrieblich = new Guid("{e19a13b9-59df-4894-a16f-0093f9d868d2}");
        Fachbereich item5 = new Fachbereich(fachbereichGuidSteuernBetrieblich, "Betriebliche Steuern", "", isAnsprechpartner: false);
        list.Add(item5);
        Guid fachbereichGuidSteuernPrivat = new Guid("{23205794-d6c9-4917-bbe8-ad2b2cafa584}");
        Fachbereich item6 = new Fachbereich(fachbereichGuidSteuernPrivat, "Private Steuern", "", isAnsprechpartner: false);
        list.Add(item6);
        Guid fachbereichGuidSteuerberatung = new Guid("{6f1c3b65-73fc-4ced-8f5b-657a1032623e}");
        Fachbereich item7 = new Fachbereich(fachbereichGuidSteuerberatung, "Steuerberatung", "", isAnsprechpartner: false);
        list.Add(item7);
        Guid fachbereichGuidSonstigeBeratung = new Guid("{3bc3fa85-9f49-4334-8af1-cdd171d43a12}");
        Fachbereich item8 = new Fachbereich(fachbereichGuidSonstigeBeratung, "Sonstige Beratung", "", isAnsprechpartner: false);
        list.Add(item8);
        return list;
    }

    public virtual Dictionary<CpmHelpUrlTypes, string> GetCpmHelpUrls()
    {
        // Holds exactly the two keys AutoLogin and KeyModul, both mapped to an empty string;
        // looking up any other CpmHelpUrlTypes value through the indexer throws
        // KeyNotFoundException.
        Dictionary<CpmHelpUrlTypes, string> dictionary = new Dictionary<CpmHelpUrlTypes, string>();
        dictionary.Add(CpmHelpUrlTypes.AutoLogin, "");
        dictionary.Add(CpmHelpUrlTypes.KeyModul, "");
        return dictionary;
    }

    public virtual IDivaHandler GetDivaHandler()
    {
        return new DivaHandler();
    }

    private void ReleaseManaged()
    {
    }

    /// <summary>
    /// The disposing flag separates an explicit Dispose call from other paths; only the explicit
    /// path runs the managed release step.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManaged();
        }
    }

    /// <summary>
    /// Runs the release with disposing set to true and then tells the garbage collector that no
    /// finalization is needed for this object.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
