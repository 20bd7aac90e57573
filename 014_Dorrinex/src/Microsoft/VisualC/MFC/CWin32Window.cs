/*
 * Adapts a raw native window handle to IWin32Window; Handle returns the stored pointer as an
 * IntPtr, and a null pointer gives IntPtr.Zero.
 */
namespace Microsoft.VisualC.MFC
{
    public class CWin32Window : System.Windows.Forms.IWin32Window
    {
        private unsafe HWND__* m_hWnd;

        public unsafe CWin32Window(HWND__* hWnd)
        {
            m_hWnd = hWnd;
        }

        public virtual unsafe System.IntPtr Handle
        {
            get
            {
                return new System.IntPtr(m_hWnd);
            }
        }
    }
}
