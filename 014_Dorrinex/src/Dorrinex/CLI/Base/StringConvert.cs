/*
 * StringConvertBase keeps two native pointers and calls InternalInit when constructed and
 * InternalCleanUp when disposed. StringConvert adds a managed string that ToString, op_Implicit
 * and CharArray all return. Static builds one trace source, named after the executing assembly, on
 * first use of the class.
 */
namespace Dorrinex.CLI.Base
{
    [System.Diagnostics.DebuggerStepThrough]
    internal abstract partial class StringConvertBase : System.IDisposable
    {
        protected unsafe std.ct* m_vec_hglobal;
        protected unsafe std.ct* m_vec_bstr;

        [System.Diagnostics.DebuggerStepThrough]
        protected StringConvertBase()
        {
            InternalInit();
        }

        /// <summary>
        /// The disposing flag is not checked, so InternalCleanUp runs the same way whatever value
        /// is passed.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            InternalCleanUp();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal partial class StringConvert : StringConvertBase
    {
        protected string m_String;

        [System.Diagnostics.DebuggerStepThrough]
        public override string ToString()
        {
            return m_String;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public string op_Implicit()
        {
            return m_String;
        }

        public char[] CharArray
        {
            // ToCharArray returns a new array on each read, so changes to it do not reach
            // m_String; a null m_String throws NullReferenceException here.
            get
            {
                return m_String.ToCharArray();
            }
        }
    }

    internal static class Static
    {
        internal static Dorrinex.Diagnostics.TraceSource Trace;

        static Static()
        {
            Trace = new Dorrinex.Diagnostics.TraceSource(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);
        }
    }
}
