/*
 * Collects connect objects registered while a context is active and disposes them together when
 * the context ends. Register and UnRegister edit an ordered list, and ReleaseAll disposes its
 * entries newest first and then empties it. Disposing the context releases everything and then
 * unlocks the connector's open library, but only if that library's static current context is this
 * instance.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    /**
    * <summary>Der BOContext dient zur Verwaltung von Objekten in sich ergebenden,
    * verschachtelten Zugriffen</summary>
    * <remarks>Beim Anlegen eines neuen Context, besteht dieser Context aus alles Objekten,
    * welche bis zum Disposen des Contextes, dieser nicht wieder gereleased werden.
    * </remarks>
    **/
    public class BOContext : WeldeVia.Definitions.IContext
    {
        /// <summary>
        /// Registration order matters because release walks this list from the end. Duplicates are
        /// allowed, and an object registered twice is disposed once per entry.
        /// </summary>
        protected List<DorrinexConnectObject> m_Liste = new List<DorrinexConnectObject>();

        private void ReleaseContext()
        {
            ReleaseAll();
            // The unlock needs three things: a library registered with the connector, that library
            // open, and this context as the current one. Disposing any other context leaves the
            // lock untouched.
            if (BOLibraryConnector.ReadLibrary() != null && BOLibraryConnector.ReadLibrary().IsOpen())
            {
                if (BOLibraryConnector.ReadLibrary() is BOLibrary && BOLibrary.GetCurrentContext() == this)
                    BOLibraryConnector.ReadLibrary().UnLock();
            }
            GC.KeepAlive(this);
        }

        public virtual void ReleaseAll()
        {
            DorrinexConnectObject[] array = new DorrinexConnectObject[m_Liste.Count];
            // Disposal works on this snapshot, so changes made to m_Liste while an object is being
            // disposed do not disturb the loop.
            m_Liste.CopyTo(array, 0);
            int index = m_Liste.Count;
            // An empty list gives -1 here, and the loop is skipped. Three entries start the loop
            // at index 2, and it disposes indexes 2, 1 and 0.
            index = checked(index - 1);
            if (index >= 0)
            {
                int remaining = index;
                checked
                {
                    do
                    {
                        DorrinexConnectObject tobject = array[index];
                        if (tobject != null)
                        {
                            tobject.Dispose();
                        }
                        index--;
                        remaining--;
                    }
                    while (remaining >= 0);
                }
            }
            m_Liste.Clear();
            GC.KeepAlive(this);
        }

        public void Register(DorrinexConnectObject obj)
        {
            m_Liste.Add(obj);
            GC.KeepAlive(this);
        }

        public void UnRegister(DorrinexConnectObject obj)
        {
            m_Liste.Remove(obj);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseContext();
            }
            else
            {
                this.ReleaseContext();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    } 
}
