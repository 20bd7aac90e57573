/*
 * Holds one process-wide IApplication that hosted screens reach through a static property, and
 * declares the host contract and its license enums. Application stays null until the program
 * assigns it, and any member call on it before then throws NullReferenceException, so callers
 * should check IsInitialized first.
 */
using System;

namespace Dorrinex.Framework.Base
{
    /// <summary>
    /// The host the hosted screens and parts talk to. The program sets it once its main window
    /// exists.
    /// </summary>
    public static class ApplicationFactory
    {
        public static IApplication Application { get; set; }

        /// <summary>
        /// True only once Application holds a non-null host; assigning null again makes it false.
        /// </summary>
        public static bool IsInitialized
        {
            get { return Application != null; }
        }
    }

    public interface IApplication
    {
        event EventHandler<ChangeEventArgs<int>> NumberChanged;
        event EventHandler<ChangeEventArgs<DateTime>> DateTimeChanged;
        event EventHandler<UriEventArgs> HandleLinkCalled;

        bool DebugConsoleVisible { get; set; }

        void HandleLink(string link);
        void CloseLink(string uri);
        object GetNamedObject(Guid id);
        void OnRaiseTextChanged(object sender, ChangeEventArgs<string> e);
        void OnRaiseProgress(object sender, ProgressEventArgs e);
        LicenseMode GetLicense(LicenseFeature feature);
        LicenseMode GetLicense(string feature);
    }

    public enum LicenseFeature
    {
        TimeAccounting
    }

    public enum LicenseMode
    {
        false0,
        true0,
        true1
    }
}
