/*
 * Builds the implementations behind IBilanzInfo, IBilanzSchemen and IKontenrahmen by resolving a
 * type from an assembly-qualified name at run time and instantiating it through Create. Every
 * method reports success as its return value and hands back null when the type cannot be resolved.
 * The first two also run Initialize with the given configuration and throw the instance away if
 * that fails.
 */
using System;

namespace Dorrinex.Business.Abschluss.Base
{
    public class BilanzFactory
    {
        public static bool CreateBilanzInfo(BilanzConfiguration bilConfig, out IBilanzInfo bilInfo)
        {
            bool Erg = false;
            // When the name does not resolve, t is null, the out value becomes null and the method
            // returns false.
            Type t = Type.GetType(string.Format("{0},{1}", "Dorrinex.CLI.ReWe.Base.BilanzInfo", "Dorrinex.CLI.ReWe"));
            if (t != null)
            {
                // The cast in Create throws if the resolved type does not implement the interface.
                bilInfo = BilanzFactory.Create<IBilanzInfo>(t);
            }
            else
            {
                bilInfo = null;
            }

            if (bilInfo != null)
            {
                // When Initialize fails, the instance is disposed before it is dropped, so the
                // caller gets null and false and has nothing to clean up.
                if (!bilInfo.Initialize(bilConfig))
                {
                    bilInfo.Dispose();
                    bilInfo = null;
                }
                else
                {
                    Erg = true;
                }
            }

            return Erg;
        }

        public static bool CreateBilanzSchemen(BaseConfiguration baseConfig, out IBilanzSchemen bilSchemen)
        {
            bool Erg = false;

            Type t = Type.GetType(string.Format("{0},{1}", "Dorrinex.CLI.ReWe.Base.BilanzSchemen", "Dorrinex.CLI.ReWe"));
            if (t != null)
            {
                bilSchemen = BilanzFactory.Create<IBilanzSchemen>(t);
            }
            else
            {
                bilSchemen = null;
            }

            if (bilSchemen != null)
            {
                if (!bilSchemen.Initialize(baseConfig))
                {
                    bilSchemen.Dispose();
                    bilSchemen = null;
                }
                else
                {
                    Erg = true;
                }
            }

            return Erg;
        }

        /// <summary>
        /// There is no Initialize step, so true means only that the type was found and
        /// instantiated.
        /// </summary>
        public static bool CreateKontenrahmen(out IKontenrahmen kontenrahmen)
        {
            bool Erg = false;
            Type t = Type.GetType(string.Format("{0},{1}", "Dorrinex.CLI.ReWe.Base.Kontenrahmen", "Dorrinex.CLI.ReWe"));
            if (t != null)
            {
                kontenrahmen = BilanzFactory.Create<IKontenrahmen>(t);
                Erg = true;
            }
            else
            {
                kontenrahmen = null;
            }

            return Erg;
        }

        /// <summary>
        /// Allgemeine Create-Funktion
        /// </summary>
        protected static T Create<T>(Type t)
        {
            T TypeResult;

            // Locking on the factory's Type object makes concurrent Create calls run one at a
            // time.
            lock (typeof(BilanzFactory))
            {
                TypeResult = (T)Activator.CreateInstance(t);
            }

            return TypeResult;
        }
    }
}
