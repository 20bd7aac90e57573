using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;

namespace Dorrinex.Framework.Windows.MFCUIBase
{
    /// <summary>
    /// Opens the PDF help for a topic: the PDF named like the help namespace in the program's
    /// Hilfe folder. F1 on a control for which SetShowHelp is set opens its topic.
    /// </summary>
    public class PDFHelpProvider : Component
    {
        private readonly Dictionary<Control, string> _topics = new Dictionary<Control, string>();

        public string DefaultHelpString { get; set; }
        public string HelpNamespaceXml { get; set; }

        public void SetHelpString(Control control, string topic)
        {
            _topics[control] = topic;
        }

        public void SetShowHelp(Control control, bool show)
        {
            control.HelpRequested -= Control_HelpRequested;
            if (show)
                control.HelpRequested += Control_HelpRequested;
        }

        private void Control_HelpRequested(object sender, HelpEventArgs e)
        {
            string topic;
            ShowHelpManually((Control)sender, _topics.TryGetValue((Control)sender, out topic) ? topic : DefaultHelpString);
            e.Handled = true;
        }

        /// <summary>
        /// False when the help file is not installed or no viewer opens it (on Linux the desktop's
        /// viewer through xdg-open: Mono's shell execute only runs executables).
        /// </summary>
        public bool ShowHelpManually(Control control, string topic)
        {
            string datei = Path.Combine(ConfigValues.GetConfigValue(KnownConfigElement.LaunchPath), "Hilfe", Path.ChangeExtension(HelpNamespaceXml ?? "", ".pdf"));
            if (!File.Exists(datei))
                return false;
            try
            {
                Desktop.Open(datei);
            }
            catch (Win32Exception)
            {
                return false;
            }
            return true;
        }
    }
}
