using System;

namespace Dorrinex.Framework.Base
{
    /// <summary>
    /// Marks the constructor that opens a screen for a dorrinex-net:// link, or a method that a
    /// link of the form root#Method calls on the open screen.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
    public class NavigationAttribute : Attribute
    {
        public string Uri { get; set; }
        public ViewNames PreferredView { get; set; }
    }

    public enum ViewNames
    {
        Standard,
        View,
        MailView,
        ApplicationView,
        ClientView
    }

    public enum SaveMode
    {
        Ask
    }

    /// <summary>
    /// The host calls BuildUp once the screen is shown, CanClose before closing it and TearDown
    /// when it goes.
    /// </summary>
    public interface ISupportControlNotification
    {
        void BuildUp();
        bool CanClose(SaveMode saveMode);
        void TearDown();
    }

    public interface ILannetraOnlineController
    {
        object BarManager { get; }
        bool EnableLannetraOnlineControl { get; }
    }
}
