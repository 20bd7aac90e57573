// Stand-in for the Codejock Xtreme Toolkit Pro types and functions (docking panes, status bar, MDI
// tabs) that 014 uses; only what its code touches. A docking pane is a panel of the main window,
// the pane manager and the status bar are blocks whose m_hWnd (+32) is the main window's and its
// StatusStrip's handle, a status bar pane is the StatusStrip item named by its id.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public struct CXTPDockingPane { public int unused; }
public struct CXTPDockingPaneBase { public int unused; }
public struct CXTPStatusBarPane { public int unused; }
public struct CXTPTabClientWnd { public int unused; }
public struct CXTPTabManagerItem { public int unused; }

[StructLayout(LayoutKind.Explicit, Size = 288)]
public struct CXTPStatusBar { [FieldOffset(32)] public int m_hWnd; }

[StructLayout(LayoutKind.Explicit, Size = 300)]
public struct CXTPDockingPaneManager { [FieldOffset(32)] public int m_hWnd; }

public enum XTPDockingPaneDirection
{
    xtpPaneDockLeft,
    xtpPaneDockRight,
    xtpPaneDockTop,
    xtpPaneDockBottom
}

internal static unsafe partial class Module1
{
    static readonly HashSet<int> s_Gesperrt = new HashSet<int>();
    static readonly DockStyle[] s_Seiten = { DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom };

    /// <summary>CXTPDockingPaneManager::DockPane: das Pane dockt an der Seite, vor seinem Nachbarn.</summary>
    internal static void CXTPDockingPaneManager_DockPane(CXTPDockingPaneManager* manager, CXTPDockingPaneBase* pane, XTPDockingPaneDirection direction, CXTPDockingPaneBase* neighbour)
    {
        Control fenster = Fenster(manager->m_hWnd), panel = (Control)Objekt((long)pane), nachbar = (Control)Objekt((long)neighbour);
        panel.Dock = s_Seiten[(int)direction];
        fenster.Controls.Add(panel);
        fenster.Controls.SetChildIndex(panel, nachbar != null && nachbar.Parent == fenster ? fenster.Controls.GetChildIndex(nachbar) : 1);
        panel.Visible = true;
    }

    /// <summary>CXTPDockingPaneManager::AttachPane: das Pane kommt an die Stelle seines Nachbarn.</summary>
    internal static void CXTPDockingPaneManager_AttachPane(CXTPDockingPaneManager* manager, CXTPDockingPaneBase* pane, CXTPDockingPaneBase* neighbour)
    {
        Control panel = (Control)Objekt((long)pane), nachbar = (Control)Objekt((long)neighbour);
        if (nachbar.Parent == null)
            return;
        panel.Dock = nachbar.Dock;
        nachbar.Parent.Controls.Add(panel);
        nachbar.Parent.Controls.SetChildIndex(panel, nachbar.Parent.Controls.GetChildIndex(nachbar));
        panel.Visible = true;
    }

    /// <summary>CXTPDockingPaneManager::GetPaneDirection; ein nicht angedocktes Pane hat keine Seite (-1).</summary>
    internal static XTPDockingPaneDirection CXTPDockingPaneManager_GetPaneDirection(CXTPDockingPaneManager* manager, CXTPDockingPaneBase* pane)
    {
        var panel = (Control)Objekt((long)pane);
        return panel.Parent == null ? (XTPDockingPaneDirection)(-1) : (XTPDockingPaneDirection)System.Array.IndexOf(s_Seiten, panel.Dock);
    }

    /// <summary>CXTPDockingPaneManager::LockSplitters: gesperrte Panes lassen sich nicht in der Größe ändern.</summary>
    internal static void CXTPDockingPaneManager_LockSplitters(CXTPDockingPaneManager* manager, int sperren)
    {
        lock (s_Gesperrt)
            if (sperren != 0) s_Gesperrt.Add(manager->m_hWnd); else s_Gesperrt.Remove(manager->m_hWnd);
    }

    internal static bool IsLayoutLocked(int hWnd)
    {
        lock (s_Gesperrt)
            return s_Gesperrt.Contains(hWnd);
    }

    internal static void ene(CXTPDockingPaneManager* manager) { }
    internal static void esf(CXTPTabClientWnd* tabs) { }

    static ToolStripItem Feld(CXTPStatusBar* bar, uint id) => (Fenster(bar->m_hWnd) as StatusStrip)?.Items[id.ToString()];

    /// <summary>CXTPStatusBar::FindPane.</summary>
    internal static CXTPStatusBarPane* CXTPStatusBar_FindPane(CXTPStatusBar* bar, uint id)
    {
        ToolStripItem item = Feld(bar, id);
        return item == null ? null : (CXTPStatusBarPane*)Id(item);
    }

    /// <summary>CXTPStatusBar::CommandToIndex.</summary>
    internal static int CXTPStatusBar_CommandToIndex(CXTPStatusBar* bar, uint id)
    {
        ToolStripItem item = Feld(bar, id);
        return item == null ? -1 : item.Owner.Items.IndexOf(item);
    }

    /// <summary>CXTPStatusBarPane::SetWidth.</summary>
    internal static void CXTPStatusBarPane_SetWidth(CXTPStatusBarPane* pane, int breite)
    {
        var item = (ToolStripItem)Objekt((long)pane);
        item.AutoSize = false;
        item.Width = breite;
    }

    /// <summary>CXTPStatusBarPane::SetText.</summary>
    internal static void CXTPStatusBarPane_SetText(CXTPStatusBarPane* pane, sbyte* text)
    {
        ((ToolStripItem)Objekt((long)pane)).Text = Native.Store.Str(text);
    }

    /// <summary>CXTPStatusBar::SetPaneWidth: -1 passt die Breite dem Text an.</summary>
    internal static void CXTPStatusBar_SetPaneWidth(CXTPStatusBar* bar, int index, int breite)
    {
        var strip = Fenster(bar->m_hWnd) as StatusStrip;
        if (strip == null || index < 0)
            return;
        strip.Items[index].AutoSize = breite < 0;
        if (breite >= 0)
            strip.Items[index].Width = breite;
    }
}
