// Stand-in for the Win32 SDK types and calls (windows.h, user32, kernel32) that 014 uses; only what
// its code touches. A window handle is the handle of a WinForms control; a window message goes to
// that control's WndProc; the keyboard hook is a message filter of the WinForms message loop.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>The native window handle type; only used by pointer.</summary>
public struct HWND__
{
    public int unused;
}

public struct HINSTANCE__ { public int unused; }
public struct HHOOK__ { public int unused; }
public struct _RTL_CRITICAL_SECTION { public int unused; }
public struct tagCREATESTRUCTA { public int unused; }
public struct tagPOINT { public int x, y; }
public struct tagRECT { public int left, top, right, bottom; }

[StructLayout(LayoutKind.Sequential)]
public struct tagWINDOWPLACEMENT
{
    public int length;
    public int flags;
    public int showCmd;
    public tagPOINT ptMinPosition;
    public tagPOINT ptMaxPosition;
    public tagRECT rcNormalPosition;
}

internal static unsafe partial class Module1
{
    static readonly Dictionary<string, uint> s_Nachrichten = new Dictionary<string, uint>();
    static readonly MethodInfo s_WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>Das Fenster zum Handle (null, wenn es keins mehr gibt).</summary>
    internal static Control Fenster(int hWnd)
    {
        Control c = Control.FromHandle((IntPtr)hWnd);
        return c == null || c.IsDisposed ? null : c;
    }

    internal static uint RegisterWindowMessageA(sbyte* name)
    {
        string text = name == null ? "" : new string(name);
        lock (s_Nachrichten)
        {
            uint msg;
            if (!s_Nachrichten.TryGetValue(text, out msg))
                s_Nachrichten[text] = msg = 0xC000u + (uint)s_Nachrichten.Count;
            return msg;
        }
    }

    /// <summary>Die Nachricht geht an WndProc des Fensters, im Thread des Fensters.</summary>
    internal static int SendMessageA(int hWnd, uint msg, uint wParam, int lParam)
    {
        Control c = Fenster(hWnd);
        if (c == null)
            return 0;
        if (c.InvokeRequired)
            return (int)c.Invoke(new Func<int>(() => SendMessageA(hWnd, msg, wParam, lParam)));
        object[] args = { Message.Create((IntPtr)hWnd, (int)msg, (IntPtr)wParam, (IntPtr)lParam) };
        s_WndProc.Invoke(c, args);
        return (int)((Message)args[0]).Result;
    }

    internal static int PostMessageA(int hWnd, uint msg, uint wParam, int lParam)
    {
        Control c = Fenster(hWnd);
        if (c == null || !c.IsHandleCreated)
            return 0;
        c.BeginInvoke(new Action(() => SendMessageA(hWnd, msg, wParam, lParam)));
        return 1;
    }

    internal static int IsWindow(int hWnd) => Fenster(hWnd) != null ? 1 : 0;

    internal static HWND__* GetActiveWindow() => Form.ActiveForm == null ? null : (HWND__*)Form.ActiveForm.Handle;

    internal static uint GetLastError() => (uint)Marshal.GetLastWin32Error();

    internal static void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, int lpArguments)
    {
        // Flags and arguments are ignored and the call always throws, unlike Windows, where a
        // continuable exception can resume after a handler.
        throw new SEHException("0x" + dwExceptionCode.ToString("X8"));
    }

    internal static int dys(_RTL_CRITICAL_SECTION* section, uint spinCount, uint flags) => 1;

    internal static int GetWindowPlacement(int hWnd, tagWINDOWPLACEMENT* wp)
    {
        var form = Fenster(hWnd) as Form;
        if (form == null)
            return 0;
        System.Drawing.Rectangle r = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
        // Only length, showCmd and rcNormalPosition are filled, unlike Windows, which also fills
        // flags and the minimised and maximised positions.
        wp->length = sizeof(tagWINDOWPLACEMENT);
        wp->showCmd = form.WindowState == FormWindowState.Maximized ? 3 : form.WindowState == FormWindowState.Minimized ? 2 : 1;
        wp->rcNormalPosition = new tagRECT { left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom };
        return 1;
    }

    internal static int SetWindowPlacement(int hWnd, tagWINDOWPLACEMENT* wp)
    {
        var form = Fenster(hWnd) as Form;
        if (form == null || wp->length != sizeof(tagWINDOWPLACEMENT))
            return 0;
        form.StartPosition = FormStartPosition.Manual;
        form.Bounds = System.Drawing.Rectangle.FromLTRB(wp->rcNormalPosition.left, wp->rcNormalPosition.top, wp->rcNormalPosition.right, wp->rcNormalPosition.bottom);
        form.WindowState = wp->showCmd == 3 ? FormWindowState.Maximized : FormWindowState.Normal;
        return 1;
    }

    // ---- Tastatur: der Hook ist ein Nachrichtenfilter der WinForms-Schleife ----
    static readonly HashSet<int> s_Gedrueckt = new HashSet<int>();
    static readonly Dictionary<IntPtr, Tastenfilter> s_Hooks = new Dictionary<IntPtr, Tastenfilter>();

    internal sealed class Tastenfilter : IMessageFilter
    {
        internal delegate*<int, uint, int, int> Proc;

        /// <summary>
        /// WM_KEYDOWN/WM_SYSKEYDOWN und WM_KEYUP/WM_SYSKEYUP: der Tastenstand folgt der Nachricht
        /// (die rechte Alt-Taste trägt Bit 24 "erweitert"), dann sieht der Hook sie; gibt er nicht 0
        /// zurück, wird die Taste verschluckt.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            bool down = m.Msg == 0x100 || m.Msg == 0x104, up = m.Msg == 0x101 || m.Msg == 0x105;
            if (!down && !up)
                return false;
            int vk = (int)m.WParam, lParam = (int)(long)m.LParam;
            lock (s_Gedrueckt)
            {
                var tasten = vk == 18 ? new[] { 18, (lParam & 0x1000000) != 0 ? 165 : 164 } : new[] { vk };
                foreach (int t in tasten)
                    if (down) s_Gedrueckt.Add(t); else s_Gedrueckt.Remove(t);
            }
            return Proc(0, (uint)vk, up ? (int)(lParam | 0x80000000) : lParam & 0x7FFFFFFF) != 0;
        }
    }

    internal static short GetKeyState(int vk)
    {
        lock (s_Gedrueckt)
            return (short)(s_Gedrueckt.Contains(vk) ? -128 : 0);
    }

    internal static HHOOK__* SetWindowsHookExA(int idHook, delegate*<int, uint, int, int> proc, HINSTANCE__* hmod, uint threadId)
    {
        // idHook, hmod and threadId are ignored, so every hook becomes a key filter of this
        // thread's message loop, unlike Windows, which installs the kind of hook idHook names.
        var filter = new Tastenfilter { Proc = proc };
        var handle = GCHandle.ToIntPtr(GCHandle.Alloc(filter));
        s_Hooks[handle] = filter;
        Application.AddMessageFilter(filter);
        return (HHOOK__*)handle;
    }

    internal static int UnhookWindowsHookEx(HHOOK__* hook)
    {
        Tastenfilter filter;
        if (!s_Hooks.TryGetValue((IntPtr)hook, out filter))
            return 0;
        Application.RemoveMessageFilter(filter);
        s_Hooks.Remove((IntPtr)hook);
        GCHandle.FromIntPtr((IntPtr)hook).Free();
        return 1;
    }

    internal static int CallNextHookEx(HHOOK__* hook, int code, uint wParam, int lParam) => 0;
}
