// Stand-in for the Infragistics WinForms controls (Infragistics.Win, UltraWinGrid, UltraWinDock, UltraWinTabs):
// thin classes over System.Windows.Forms with only the members the report form's designer code sets.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementBorderStyle { Default, None, Solid }

    public enum AutoCompleteMode { Default, None, Suggest, Append, SuggestAppend }

    public class Appearance
    {
        public object Image { get; set; }
        public object FontData { get; } = new object();
        public string ForceApplyResources { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridOverride
    {
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// Both arguments are ignored, so the band keeps no key, unlike Infragistics, where a band
        /// is known by its key.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
        }

        public bool ColHeadersVisible { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class CheckedListSettings
    {
        public string CheckStateMember { get; set; }
    }

    public class BeforeRowInsertEventArgs : CancelEventArgs
    {
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Wizard }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum Location { Top, Bottom, Left, Right }

    public enum DockedLocation { DockedTop, DockedBottom, DockedLeft, DockedRight }

    public enum ChildPaneStyle { TabGroup }

    public enum DockAreaLayoutStyle { FillContainer }

    public class DefaultGroupSettings
    {
        public Location TabLocation { get; set; }
        public UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    public class DefaultPaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public class DockablePaneBase
    {
        public Size Size { get; set; }
        public string Text { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid parentId, int parentIndex, Guid dockedParentId, int dockedIndex)
        {
        }

        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id)
        {
        }

        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public Size UnfilledSize { get; set; }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager()
        {
        }

        public UltraDockManager(IContainer container)
        {
            container.Add(this);
        }

        public DefaultGroupSettings DefaultGroupSettings { get; } = new DefaultGroupSettings();
        public DefaultPaneSettings DefaultPaneSettings { get; } = new DefaultPaneSettings();
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public Control HostControl { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        public bool ShowCloseButton { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Nothing here docks the panes listed in DockAreas around the host control, unlike
        /// Infragistics, which arranges its panes itself.
        /// </summary>
        public void EndInit()
        {
        }
    }

    public class DockPanel : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class UnpinnedTabArea : DockPanel
    {
    }

    public class AutoHideControl : DockPanel
    {
        public AutoHideControl()
        {
            Visible = false;
        }
    }

    public class WindowDockingArea : DockPanel
    {
    }

    public class DockableWindow : DockPanel
    {
    }
}
