/*
 * Serves as an entry point to three analysis modules. Each Get*Container call builds a fresh
 * OffenlegungContainer, DifinContainer or EBilanzContainer. GetStatusMandantenanalyse picks one of
 * them by module and forwards the client, kanzlei flag, year and month to it. The object holds no
 * state of its own, so disposal only runs the empty teardown hook before the base release.
 */
namespace talrolio
{
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using WeldeVia.Definitions;
    using WeldeVia.Definitions.Fibu;

    using weldevia;

    public class FibuGlobal : DorrinexConnectObject, IFibuGlobal
    {
        public FibuGlobal() : base()
        {
        }

        void __Destroy()
        {
        }

        void __Dispose()
        {
            this.__Destroy();
        }

        public virtual IOffenlegungContainer GetOffenlegungContainer()
        {
            return new OffenlegungContainer();
        }

        public virtual IDifinContainer GetDifinContainer()
        {
            return new DifinContainer();
        }

        public virtual IEBilanzContainer GetEBilanzContainer()
        {
            return new EBilanzContainer();
        }

        /// <summary>
        /// Any module value other than Offenlegung, DiFin or EBilanz falls through the switch and
        /// yields Nicht_implementiert. For the three handled values, a new container is created on
        /// each call; for example, Module.DiFin asks a fresh DifinContainer and returns its status
        /// unchanged.
        /// </summary>
        public MandantenanalyseStatus GetStatusMandantenanalyse(
            uint mandant,
            [MarshalAs(UnmanagedType.U1)]
            bool kanzlei,
            WeldeVia.Definitions.Fibu.Module modul,
            int jahr,
            int monat)
        {
            MandantenanalyseStatus result = MandantenanalyseStatus.Nicht_implementiert;
            switch (modul)
            {
                case WeldeVia.Definitions.Fibu.Module.Offenlegung:
                    result = this.GetOffenlegungContainer().GetStatusMandantenanalyse(mandant, kanzlei, jahr, monat);
                    break;

                case WeldeVia.Definitions.Fibu.Module.DiFin:
                    result = this.GetDifinContainer().GetStatusMandantenanalyse(mandant, kanzlei, jahr, monat);
                    break;

                case WeldeVia.Definitions.Fibu.Module.EBilanz:
                    result = this.GetEBilanzContainer().GetStatusMandantenanalyse(mandant, kanzlei, jahr, monat);
                    break;
            }
            return result;
        }

        virtual public bool IsAbstract
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Same two-path teardown as the other wrappers: an explicit dispose goes through __Dispose
        /// and finalization calls __Destroy, with base.Dispose in a finally block either way.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.__Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.__Destroy();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
