/*
 * Tool-tenant message processor whose pre-processing step does nothing and reports 0.
 * Post-processing keeps the inherited default of 0, and disposal forwards to the base.
 */
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace weldevia
{
    public class MessageProcessingFinanzReportsVersion : MessageProcessingToolTenant
    {
        public override int DoPreVerarbeitung()
        {
            return 0;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Either path ends in exactly one base call; nothing of this class's own is released.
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
