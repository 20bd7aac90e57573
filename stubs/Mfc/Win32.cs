// Stand-in for the Win32 SDK types (windows.h) that 014 uses; only what its code touches.

/// <summary>The native window handle type; only used by pointer.</summary>
public struct HWND__
{
    public int unused;
}
