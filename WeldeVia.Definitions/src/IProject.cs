/*
 * Describes one client project as IMandant.GetProject returns it: disposable, with a name, a short
 * code and an assessment year, and a ProjectID that holds the ProjektSachgebiet subject area
 * rather than a number.
 */
using System;

namespace WeldeVia.Definitions
{
    public interface IProject : IDisposable
    {
        bool IsAbstract
        {
            get;
        }
        string ProjektName
        {
            get;
        }
        string ProjektKuerzel
        {
            get;
        }
        ProjektSachgebiet ProjectID
        {
            get;
        }
        int Veranlagungsjahr
        {
            get;
        }
    }
}
