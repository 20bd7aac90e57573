/*
 * Abstract base for message processors. Each subclass supplies the pre-processing step,
 * post-processing returns 0 unless overridden, and the file to work on is stored and read back
 * through the filename accessors.
 */
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    public abstract class MessageProcessingToolTenant : DorrinexConnectObject
    {
        /// <summary>
        /// Holds whatever was last set, and stays null until SetDorrinexFilename is called; the
        /// value is not checked.
        /// </summary>
        protected string dorrinexfilename;

        public abstract int DoPreVerarbeitung();
        public virtual int DoPostVerarbeitung() => 0;

        public virtual void SetDorrinexFilename(string filename)
        {
            this.dorrinexfilename = filename;
        }

        public virtual string GetDorrinexFilename()
        {
            return this.dorrinexfilename;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
