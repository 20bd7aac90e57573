using Dorrinex.Framework.Base;
using Byte = System.Byte;
using System;
using DCom = Common.Foundation.Global.Companion.Dorrinex;

namespace Dorrinex.App.ReWe.Buchen.Companion
{
    /// <summary>
    /// The companion manager holds a reference to the companion and provides methods to start and close the companion. Access to the
    /// companion is stateless. This industry common pattern leads to low coupling and keeps the code easy to maintain. The application
    /// configures the companion when it starts the companion. It is up to companion itself to detect if its initialized or not. The
    /// application dont have to handle with specific companion internal interfaces or states.
    /// Kind of bad practice: the companion may modify global state of the application. For example, if the companion modifies database connect
    /// settings, other applications using the same layout may have broken connect settings. If the companion modifies the CommunicationManager
    /// then other applications may use this customized settings. This kind of behaviour should be avoided.
    /// It should be possible to close the Companion without loosing its state. Thus the combination of Hide/ShowCompanion can be
    /// used like start/close. In this example we close the Companion completely to free all used ressources and with it all singletons.
    /// </summary>
    public class BuchenCompanion
    {
        /// <summary>
        /// Cleared only by CloseCompanion, so a later start fetches a fresh companion from the
        /// application instead of reusing one that was closed.
        /// </summary>
        private ICompanion _companion;

        public void StartCompanion()
        {
            if (_companion == null)
            {
                _companion = ApplicationFactory.Application.GetNamedObject(CompanionGuid) as ICompanion;
            }

            // Starting an already running companion is skipped, so these settings apply only at
            // start and are not re-applied to a visible panel.
            if (!IsRunning())
            {
                // Width and communication tab are set before StartCompanion so the companion
                // starts with them; other ICompanion types start with their own defaults.
                if (_companion is DCom.DorrinexCompanion dCom)
                {
                    dCom.CustomInitialCompanionWidth = 30;
                    dCom.HideCommunicationTab = true;
                }
                // Null when the application has no object under CompanionGuid or it is not an
                // ICompanion; then nothing starts and IsRunning stays false.
                _companion?.StartCompanion();
            }
        }

        public bool IsRunning()
        {
            return _companion?.IsRunning == true;
        }

        /// <summary>
        /// Unlike IsRunning, this fetches the companion first, so it can report a companion that is
        /// already running before StartCompanion was called here.
        /// </summary>
        public bool IsInitializedCompanionRunning()
        {
            if (_companion == null)
            {
                _companion = ApplicationFactory.Application.GetNamedObject(CompanionGuid) as ICompanion;
            }

            return IsRunning();
        }

        public void CloseCompanion()
        {
            if (_companion is DCom.DorrinexCompanion dCom)
            {
                dCom.CloseCompanion();
            }

            // Cleared even when the companion is not an DorrinexCompanion and was never closed, so
            // this manager then treats it as not running.
            _companion = null;
        }

        public void ShowDocument(string documentUrl, string fileName)
        {
            // Does nothing when no companion has been fetched or after CloseCompanion.
            _companion?.ShowDocument(documentUrl, fileName);
        }

        private static readonly Guid CompanionGuid = Guid.Parse("D23F0082-94BB-47B0-8CF4-C0318F1743C6");
    }
}
