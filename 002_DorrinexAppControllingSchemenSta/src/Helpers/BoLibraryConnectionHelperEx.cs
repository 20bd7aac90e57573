/*
 * Extends the library connection helper with one flag, IsBasicLicense, which the constructor
 * computes once from the application's license modes. The flag stays false for connections other
 * than BO and when there is no application instance.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.ResourceConnection;

namespace Dorrinex.App.Controlling.SchemenStamm.Helpers
{
    public class BoLibraryConnectionHelperEx : BoLibraryConnectionHelper
    {
        #region [ Properties ]
        public bool IsBasicLicense { get; private set; }
        #endregion

        #region [ Constructors and Destructors ]
        public BoLibraryConnectionHelperEx(ConnectionType connectionType, string user, string password) : base(connectionType, user, password)
        {
            if (connectionType != ConnectionType.BO) return;

            var app = Framework.Base.ApplicationFactory.Application;

            if (app == null) return;

            // The flag is set when TimeAccounting and CONTROLLING are both false0 and KOST is
            // true1, or when KOST is true0 whatever the other two are.
            if ((app.GetLicense(Framework.Base.LicenseFeature.TimeAccounting) == Framework.Base.LicenseMode.false0 &&
                 app.GetLicense("CONTROLLING") == Framework.Base.LicenseMode.false0 &&
                 app.GetLicense("KOST") == Framework.Base.LicenseMode.true1) ||
                app.GetLicense("KOST") == Framework.Base.LicenseMode.true0)
            {
                IsBasicLicense = true;
            }
        }
        #endregion
    }
}
