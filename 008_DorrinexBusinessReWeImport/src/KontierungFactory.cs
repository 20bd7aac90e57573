/*
 * Creates the IKontierungsContainer implementation by reflection from two static strings, a type
 * name and an assembly name. GetKontierung joins them into an assembly-qualified name, resolves
 * the type and has Create instantiate it and cast it to the interface; SetTypeToCreate replaces
 * both strings for every later call.
 */
using System;
using System.Diagnostics;

namespace Dorrinex.Business.ReWe.Import
{
    /// <summary>
    /// Klasse f체r die Erzeugung der Kontierungsimplementierung
    /// </summary>
    public class KontierungFactory
    {
        private KontierungFactory() { }

        private static string _typeToCreate = "Dorrinex.CLI.ReWe.Import.KontierungCli";
        private static string _assemblyOfType = "Dorrinex.CLI.ReWe";

        /// <summary>
        /// Returns 0 when an instance was created and -1 otherwise: when either name is empty, when
        /// Type.GetType finds no type and returns null, or when creation or the cast throws, which
        /// is logged and leaves kc null.
        /// </summary>
        public static int GetKontierung(out IKontierungsContainer kc)
        {
            int retVal = -1;
            kc = null;

            if (String.IsNullOrEmpty(_typeToCreate) == false && String.IsNullOrEmpty(_assemblyOfType) == false)
            {
                try
                {
                    Type tc = Type.GetType(_typeToCreate + "," + _assemblyOfType);
                    kc = Create(tc);
                    if (kc != null)
                    {
                        retVal = 0;
                    }
                }
                catch (Exception ex)
                {
                    Static.Trace.TraceEvent(TraceEventType.Error, 0, "KontierungFactory::GetKontierung {0}", ex.ToString());
                }
            }
            return retVal;
        }

        public static void SetTypeToCreate(string assemblyName, string typeName)
        {
            _assemblyOfType = assemblyName;
            _typeToCreate = typeName;
        }

        private static IKontierungsContainer Create(Type t, params object[] args)
        {
            IKontierungsContainer o = null;
            if (t != null)
            {
                lock (typeof(KontierungFactory))
                {
                    if (args != null)
                    {
                        // GetKontierung passes no extra arguments, so args is an empty array
                        // rather than null, this branch runs and the public parameterless
                        // constructor is used.
                        o = (IKontierungsContainer)Activator.CreateInstance(t, args);
                    }
                    else
                    {
                        o = (IKontierungsContainer)Activator.CreateInstance(t);
                    }
                    Static.Trace.TraceEvent(TraceEventType.Information, 0, "KontierungsFactory::Create {0}", t);
                }
            }
            return o;
        }
    }
}
