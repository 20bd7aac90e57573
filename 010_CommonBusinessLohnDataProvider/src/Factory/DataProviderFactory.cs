/*
 * Builds payroll data providers and returns them as their contract interfaces: XSD providers from
 * URIs, and WeldeVia providers from a user, a password, a connection-detection flag and an XSD
 * provider. The short overloads fill in defaults (empty user and password, detection off). They
 * pass the call down to one overload per provider type, and that overload runs the constructor
 * inside a static lock. The URI-based WeldeVia overloads first build a new XSD provider and hand
 * it to the overload that takes an XSD provider. CreateWeldeViaDataProvider uses the default
 * overloads to build the personal, portal message and firm providers in one call.
 */
namespace Common.Business.Lohn.Data.Provider.Factory
{
    using Common.Business.Lohn.Data.Provider.Contract;
    using Common.Business.Lohn.Data.Provider.WeldeVia;
    using Common.Business.Lohn.Data.Provider.Xsd;

    public static class DataProviderFactory
    {
        /// <summary>
        /// The lock objects are static, so every caller in the process shares them. A lock is held
        /// only while one constructor runs, not while the returned provider is in use.
        /// </summary>
        private static object _LockObjecPortalMessageWeldeViaDataProvider = new object();
        private static object _LockObjectLohnbaseXsdDataProvider = new object();
        private static object _LockObjectPersonalWeldeViaDataProvider = new object();
        private static object _LockObjectPersonalXsdDataProvider = new object();
        private static object _LockObjectXsdDataProvider = new object();

        /// <summary>
        /// Returns the same object that CreateLohnbaseXsdDataProviderImplementation builds, typed
        /// only as the interface.
        /// </summary>
        public static ILohnbaseXsdDataProvider CreateLohnbaseXsdDataProvider(string uri)
        {
            return CreateLohnbaseXsdDataProviderImplementation(uri);
        }

        /// <summary>
        /// Builds a fresh personal XSD provider from the two URIs, so each call gets its own XSD
        /// provider and never shares one with other WeldeVia providers.
        /// </summary>
        public static IPersonalLohnWeldeViaDataProvider CreatePersonalLohnWeldeViaDataProvider(string user, string password, bool detectConnectionType, string personalXsdUri, string lohnbaseXsdUri)
        {
            return CreatePersonalLohnWeldeViaDataProvider(user, password, detectConnectionType, CreatePersonalXsdDataProvider(personalXsdUri, lohnbaseXsdUri));
        }

        public static IPersonalLohnWeldeViaDataProvider CreatePersonalLohnWeldeViaDataProvider(string personalXsdUri, string lohnbaseXsdUri)
        {
            // Passes empty user and password with detection off to the five-argument overload, so
            // each call still gets its own new XSD provider.
            return CreatePersonalLohnWeldeViaDataProvider(string.Empty, string.Empty, false, personalXsdUri, lohnbaseXsdUri);
        }

        public static IPersonalLohnWeldeViaDataProvider CreatePersonalLohnWeldeViaDataProvider(string user, string password, bool detectConnectionType, IPersonalXsdDataProvider personalXsdDataProvider)
        {
            lock (_LockObjectPersonalWeldeViaDataProvider)
            {
                // The XSD provider is stored as given, so WeldeVia providers built through this
                // overload from one XSD provider all share that instance.
                return new PersonalLohnWeldeViaDataProvider(user, password, detectConnectionType, personalXsdDataProvider);
            }
        }

        public static IPersonalLohnWeldeViaDataProvider CreatePersonalLohnWeldeViaDataProvider(IPersonalXsdDataProvider personalXsdDataProvider)
        {
            return CreatePersonalLohnWeldeViaDataProvider(string.Empty, string.Empty, false, personalXsdDataProvider);
        }

        /// <summary>
        /// Same defaults as the overload above, except that the caller chooses
        /// detectConnectionType.
        /// </summary>
        public static IPersonalLohnWeldeViaDataProvider CreatePersonalLohnWeldeViaDataProvider(bool detectConnectionType, IPersonalXsdDataProvider personalXsdDataProvider)
        {
            return CreatePersonalLohnWeldeViaDataProvider(string.Empty, string.Empty, detectConnectionType, personalXsdDataProvider);
        }

        public static IPersonalXsdDataProvider CreatePersonalXsdDataProvider(string personalXsdUri, string lohnbaseXsdUri)
        {
            lock (_LockObjectPersonalXsdDataProvider)
            {
                return new PersonalXsdDataProvider(personalXsdUri, lohnbaseXsdUri);
            }
        }

        public static ILohnFirmaLohnWeldeViaDataProvider CreateLohnFirmaLohnWeldeViaDataProvider(string user, string password, bool detectConnectionType, string personalXsdUri, string lohnbaseXsdUri)
        {
            // CreateLohnFirmaXsdDataProvider builds a new firm XSD provider from both URIs for
            // each call, and the firm provider then uses it.
            return CreateLohnFirmaLohnWeldeViaDataProvider(user, password, detectConnectionType, CreateLohnFirmaXsdDataProvider(personalXsdUri, lohnbaseXsdUri));
        }

        public static ILohnFirmaLohnWeldeViaDataProvider CreateLohnFirmaLohnWeldeViaDataProvider(string personalXsdUri, string lohnbaseXsdUri)
        {
            return CreateLohnFirmaLohnWeldeViaDataProvider(string.Empty, string.Empty, false, personalXsdUri, lohnbaseXsdUri);
        }

        public static ILohnFirmaLohnWeldeViaDataProvider CreateLohnFirmaLohnWeldeViaDataProvider(string user, string password, bool detectConnectionType, ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            // This takes the lock of the personal WeldeVia provider, not a separate one, so
            // creating a personal provider and a firm provider are serialised against each other.
            lock (_LockObjectPersonalWeldeViaDataProvider)
            {
                return new LohnFirmaLohnWeldeViaDataProvider(user, password, detectConnectionType, firmaXsdDataProvider);
            }
        }

        public static ILohnFirmaLohnWeldeViaDataProvider CreateLohnFirmaLohnWeldeViaDataProvider(ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            return CreateLohnFirmaLohnWeldeViaDataProvider(string.Empty, string.Empty, false, firmaXsdDataProvider);
        }

        public static ILohnFirmaLohnWeldeViaDataProvider CreateLohnFirmaLohnWeldeViaDataProvider(bool detectConnectionType, ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            return CreateLohnFirmaLohnWeldeViaDataProvider(string.Empty, string.Empty, detectConnectionType, firmaXsdDataProvider);
        }

        public static ILohnFirmaXsdDataProvider CreateLohnFirmaXsdDataProvider(string personalXsdUri, string lohnbaseXsdUri)
        {
            // Shares the lock with CreatePersonalXsdDataProvider, so firm and personal XSD
            // providers are built one at a time.
            lock (_LockObjectPersonalXsdDataProvider)
            {
                return new LohnFirmaXsdDataProvider(personalXsdUri, lohnbaseXsdUri);
            }
        }

        public static IPortalMessageWeldeViaDataProvider CreatePortalMessageWeldeViaDataProvider(string user, string password, bool detectConnectionType)
        {
            // Only portal message providers take this lock, and they need no XSD provider.
            lock (_LockObjecPortalMessageWeldeViaDataProvider) 
            {
                return new PortalMessageWeldeViaDataProvider(user, password, detectConnectionType);
            }
        }

        public static IPortalMessageWeldeViaDataProvider CreatePortalMessageWeldeViaDataProvider()
        {
            return CreatePortalMessageWeldeViaDataProvider(string.Empty, string.Empty, false);
        }

        /// <summary>
        /// Creates all three WeldeVia providers with default credentials and without connection
        /// type detection. The XSD providers are passed through unchanged. A null
        /// firmaXsdDataProvider makes the firm provider's constructor throw after the other two
        /// providers have already been created.
        /// </summary>
        public static void CreateWeldeViaDataProvider(out IPersonalLohnWeldeViaDataProvider personalLohnDataProvider, out ILohnFirmaLohnWeldeViaDataProvider firmaLohnDataProvider, out IPortalMessageWeldeViaDataProvider portalMessageDataProvider, IPersonalXsdDataProvider personalXsdDataProvider, ILohnFirmaXsdDataProvider firmaXsdDataProvider)
        {
            personalLohnDataProvider = CreatePersonalLohnWeldeViaDataProvider(personalXsdDataProvider);
            portalMessageDataProvider = CreatePortalMessageWeldeViaDataProvider();
            firmaLohnDataProvider = CreateLohnFirmaLohnWeldeViaDataProvider(firmaXsdDataProvider);
        }

        /// <summary>
        /// XsdDataProvider is built from a single URI under its own lock, which no other method
        /// takes.
        /// </summary>
        public static IXsdDataProvider CreateXsdDataProvider(string uri)
        {
            lock (_LockObjectXsdDataProvider)
            {
                return new XsdDataProvider(uri);
            }
        }

        /// <summary>
        /// Returns the concrete type and is visible only inside the assembly; the public
        /// CreateLohnbaseXsdDataProvider returns it as ILohnbaseXsdDataProvider.
        /// </summary>
        internal static LohnbaseXsdDataProvider CreateLohnbaseXsdDataProviderImplementation(string uri)
        {
            lock (_LockObjectLohnbaseXsdDataProvider)
            {
                return new LohnbaseXsdDataProvider(uri);
            }
        }
    }
}
