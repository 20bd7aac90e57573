using System;
using System.Runtime.InteropServices;

namespace weldevia
{
    /// <summary>
    /// Basis aller Wrapper: meldet sich beim aktuellen Kontext der BOLibrary an, damit
    /// BOContext.ReleaseAll es freigibt, und meldet sich beim Dispose wieder ab.
    /// </summary>
    public abstract class DorrinexConnectObject : IDisposable
    {
        private BOContext m_Context;

        protected DorrinexConnectObject()
        {
            BOLibrary library = BOLibraryConnector.ReadLibrary();
            if (library != null)
            {
                library.Register(this);
                m_Context = BOLibrary.GetCurrentContext();
            }
        }

        ~DorrinexConnectObject()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0 && m_Context != null)
            {
                m_Context.UnRegister(this);
            }
            m_Context = null;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

// Namensräume, die using-Zeilen nennen, ohne etwas daraus zu brauchen (sechs Dateien nannten die Basis
// unter Dorrinex.CLI.BO).
namespace Dorrinex.CLI.BO
{
}

namespace WeldeVia.Helper
{
}
