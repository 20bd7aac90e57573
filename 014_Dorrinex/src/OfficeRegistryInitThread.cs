/*
 * Makes sure each Office installation of the current user lists six Dorrinex entries under
 * Security\Trusted Locations. SaveTrustedLocations starts at HKCU Software\Microsoft\Office,
 * SetTrustedLocationsByVersion picks the version keys 11.0, 12.0, 14.0, 15.0 and 16.0,
 * SetTrustedLocationsByApplication picks Excel, Word and PowerPoint, and SetTrustedLocations sets
 * AllowNetworkLocations to 1 and matches, updates or adds the six entries by their Description
 * value. The paths come from the constructor and stay fixed; write failures are traced under the
 * Dorrinex.exe source rather than thrown.
 */
using System.Diagnostics;
using Microsoft.Win32;

internal class OfficeRegistryInitThread
{
    /// <summary>
    /// m_sDBPath is not itself a location: it is appended to the custom CMS description, so each
    /// database path gets its own entry.
    /// </summary>
    private string m_sModulPath;
    private string m_sMasterCMS;
    private string m_sCustomCMS;
    private string m_sDaten;
    private string m_sVorlagen;
    private string m_sDBPath;
    private string m_sExcelAddin;

    public OfficeRegistryInitThread(string sADOffice, string sMasterCMS, string sCustomCMS, string sDaten, string sVorlagen, string sDBPath, string sExcelAddin)
    {
        m_sModulPath = sADOffice;
        m_sMasterCMS = sMasterCMS;
        m_sCustomCMS = sCustomCMS;
        m_sDaten = sDaten;
        m_sVorlagen = sVorlagen;
        m_sDBPath = sDBPath;
        m_sExcelAddin = sExcelAddin;
    }

    private void SetTrustedLocationsByVersion(string sKey, TraceSource ts)
    {
        // A missing Office key ends the walk without any change; version keys not in the list are
        // left alone.
        RegistryKey officeKey = Registry.CurrentUser.OpenSubKey(sKey);
        if (officeKey == null)
            return;

        foreach (string version in officeKey.GetSubKeyNames())
        {
            if (version == "11.0" || version == "12.0" || version == "14.0" || version == "15.0" || version == "16.0")
            {
                SetTrustedLocationsByApplication(string.Format("{0}\\{1}", sKey, version), ts);
            }
        }
    }

    private void SetTrustedLocationsByApplication(string sKey, TraceSource ts)
    {
        RegistryKey versionKey = Registry.CurrentUser.OpenSubKey(sKey);
        if (versionKey == null)
            return;

        foreach (string application in versionKey.GetSubKeyNames())
        {
            // Key names are case-insensitive, and Mono's registry reports them lowercased, so the
            // three names match in any case.
            if (string.Equals(application, "Excel", System.StringComparison.OrdinalIgnoreCase) || string.Equals(application, "Word", System.StringComparison.OrdinalIgnoreCase) || string.Equals(application, "PowerPoint", System.StringComparison.OrdinalIgnoreCase))
            {
                SetTrustedLocations(string.Format("{0}\\{1}", sKey, application), ts);
            }
        }
    }

    private void SetTrustedLocations(string sKey, TraceSource ts)
    {
        // Returns without writing when the application has no Trusted Locations key, so no key is
        // created at this level.
        sKey = string.Concat(sKey, "\\Security\\Trusted Locations");
        RegistryKey trustedLocationsKey = Registry.CurrentUser.OpenSubKey(sKey);
        if (trustedLocationsKey == null)
            return;

        object allowNetworkLocations = trustedLocationsKey.GetValue("AllowNetworkLocations");
        // A value that is absent or not 1 is set to DWORD 1; a value of another registry type
        // makes the int cast throw, and the catch in SaveTrustedLocations then ends the whole
        // walk.
        if (allowNetworkLocations == null || (int)allowNetworkLocations != 1)
        {
            AddAllowNetworkLocations(sKey, ts);
        }

        bool hasModulPath = false;
        bool hasMasterCms = false;
        bool hasCustomCms = false;
        bool hasDaten = false;
        bool hasVorlagen = false;
        bool hasExcelAddin = false;
        int lastLocation = 0;

        foreach (string locationName in trustedLocationsKey.GetSubKeyNames())
        {
            int locationNumber;
            // Subkey names are expected to carry an 8-character prefix before the number, as in
            // Location3; a name of exactly 8 characters or with a non-numeric tail is skipped, and
            // one shorter than 8 makes Substring throw.
            if (!int.TryParse(locationName.Substring(8), out locationNumber))
                continue;

            // lastLocation ends as the highest number seen, so new entries go after every existing
            // one; e.g. Location0 and Location4 give 4, and the first added key is Location5.
            if (locationNumber > lastLocation)
                lastLocation = locationNumber;

            string locationKey = string.Format("{0}\\{1}", sKey, locationName);
            // Once a flag is true its description is not checked again, so the first matching
            // subkey wins and later duplicates are left untouched.
            if (!hasModulPath)
                hasModulPath = CheckTrustedLocation(locationKey, "DORRINEX MODULPATH", m_sModulPath, ts);
            if (!hasMasterCms)
                hasMasterCms = CheckTrustedLocation(locationKey, "DORRINEX MASTER CMS", m_sMasterCMS, ts);
            if (!hasCustomCms)
                hasCustomCms = CheckTrustedLocation(locationKey, string.Concat("DORRINEX CUSTOM CMS ", m_sDBPath), m_sCustomCMS, ts);
            if (!hasDaten)
                hasDaten = CheckTrustedLocation(locationKey, "DORRINEX DATEN", m_sDaten, ts);
            if (!hasVorlagen)
                hasVorlagen = CheckTrustedLocation(locationKey, "DORRINEX VORLAGEN", m_sVorlagen, ts);
            if (!hasExcelAddin)
                hasExcelAddin = CheckTrustedLocation(locationKey, "DORRINEX EXCELADDIN", m_sExcelAddin, ts);
        }

        // Missing entries are numbered consecutively from lastLocation + 1 in this fixed order;
        // e.g. with lastLocation 4 and only Daten and ExcelAddin missing, they become Location5
        // and Location6.
        if (!hasModulPath)
        {
            lastLocation++;
            AddTrustedLocation(string.Format("{0}\\Location{1}", sKey, lastLocation), "DORRINEX MODULPATH", m_sModulPath, ts);
        }
        if (!hasMasterCms)
        {
            lastLocation++;
            AddTrustedLocation(string.Format("{0}\\Location{1}", sKey, lastLocation), "DORRINEX MASTER CMS", m_sMasterCMS, ts);
        }
        if (!hasCustomCms)
        {
            lastLocation++;
            AddTrustedLocation(string.Format("{0}\\Location{1}", sKey, lastLocation), string.Concat("DORRINEX CUSTOM CMS ", m_sDBPath), m_sCustomCMS, ts);
        }
        if (!hasDaten)
        {
            lastLocation++;
            AddTrustedLocation(string.Format("{0}\\Location{1}", sKey, lastLocation), "DORRINEX DATEN", m_sDaten, ts);
        }
        if (!hasVorlagen)
        {
            lastLocation++;
            AddTrustedLocation(string.Format("{0}\\Location{1}", sKey, lastLocation), "DORRINEX VORLAGEN", m_sVorlagen, ts);
        }
        if (!hasExcelAddin)
        {
            // lastLocation + 1 gives the same number the ++ pattern would, since nothing is added
            // after this entry.
            AddTrustedLocation(string.Format("{0}\\Location{1}", sKey, lastLocation + 1), "DORRINEX EXCELADDIN", m_sExcelAddin, ts);
        }
    }

    private void AddAllowNetworkLocations(string sKey, TraceSource ts)
    {
        try
        {
            // Reopens the key writable because the copy in SetTrustedLocations was opened
            // read-only.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey, true);
            if (key != null)
            {
                key.SetValue("AllowNetworkLocations", 1, RegistryValueKind.DWord);
            }
        }
        catch (System.Exception exception)
        {
            ts.TraceEvent(TraceEventType.Error, 1, exception.ToString());
        }
    }

    private void AddTrustedLocation(string sKey, string description, string path, TraceSource ts)
    {
        try
        {
            // CreateSubKey opens the key if it exists or creates it, writable either way.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(sKey);
            if (key != null)
            {
                key.SetValue("AllowSubfolders", 1, RegistryValueKind.DWord);
                // Date is stored as a string in day.month.year form with a 12-hour hh and no AM/PM
                // marker.
                key.SetValue("Date", System.DateTime.Now.ToString("dd.MM.yyyy hh:mm"));
                key.SetValue("Description", description, RegistryValueKind.String);
                key.SetValue("Path", path, RegistryValueKind.String);
            }
        }
        catch (System.Exception exception)
        {
            ts.TraceEvent(TraceEventType.Error, 1, exception.ToString());
        }
    }

    /// <summary>
    /// Returns true when the subkey's Description equals sDescription ignoring case and its Path
    /// already equals sPath or can be rewritten to it; a matching description with another path
    /// gets Path, AllowSubfolders and Date overwritten through a writable reopen. A missing key,
    /// another description or a traced error returns false, so SetTrustedLocations keeps looking
    /// and, if no subkey matches, adds a new entry.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    private bool CheckTrustedLocation(string sKey, string sDescription, string sPath, TraceSource ts)
    {
        bool found = false;
        try
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(sKey);
            if (key != null)
            {
                string description = key.GetValue("Description") as string;
                if (description != null && description.Equals(sDescription, System.StringComparison.InvariantCultureIgnoreCase))
                {
                    string path = (string)key.GetValue("Path");
                    if (path != null && path.Equals(sPath, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        found = true;
                    }
                    else
                    {
                        key = Registry.CurrentUser.OpenSubKey(sKey, true);
                        if (key != null)
                        {
                            key.SetValue("AllowSubfolders", 1, RegistryValueKind.DWord);
                            key.SetValue("Date", System.DateTime.Now.ToString("dd.MM.yyyy hh:mm"));
                            key.SetValue("Path", sPath, RegistryValueKind.String);
                            found = true;
                        }
                    }
                }
            }
        }
        catch (System.Exception exception)
        {
            ts.TraceEvent(TraceEventType.Error, 1, exception.ToString());
        }
        return found;
    }

    /// <summary>
    /// stateInfo is not used; this catch traces any exception that escapes the registry walk, such
    /// as one from opening or enumerating keys.
    /// </summary>
    public void SaveTrustedLocations(object stateInfo)
    {
        TraceSource trace = new TraceSource("Dorrinex.exe");
        try
        {
            trace.TraceEvent(TraceEventType.Information, 1, "SaveTrustedLocations begin");
            string officeKey = "Software\\Microsoft\\Office";
            SetTrustedLocationsByVersion(officeKey, trace);
            trace.TraceEvent(TraceEventType.Information, 1, "SaveTrustedLocations end");
        }
        catch (System.Exception exception)
        {
            trace.TraceEvent(TraceEventType.Error, 1, exception.ToString());
        }
    }
}
