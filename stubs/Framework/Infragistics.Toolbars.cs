// Stand-in for the Infragistics toolbars manager and status bar (Infragistics.Win.UltraWinToolbars,
// Infragistics.Win.UltraWinStatusBar): builds a real MenuStrip/ToolStrip from the designer's toolbars and tools,
// raises a tool click with the tool's key, and shows the status panels in a StatusStrip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top, Bottom, Left, Right }

    public enum DropDownArrowStyle { Standard, ToggleButton }

    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars }

    public enum StateButtonMenuDisplayStyle { Always }

    public class AppearanceHolder
    {
        public Appearance Appearance { get; set; }
    }

    public class SharedProps
    {
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearanceHolder AppearancesLarge { get; } = new AppearanceHolder();
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }
        public SharedProps SharedPropsInternal { get; } = new SharedProps();
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public string ForceApplyResources { get; set; }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class StateButtonTool : ButtonTool
    {
        /// <summary>
        /// The option set key is ignored, so these tools do not act as one group, unlike
        /// Infragistics, where state buttons that share an option set are grouped together.
        /// </summary>
        public StateButtonTool(string key, string optionSetKey) : base(key)
        {
        }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key)
        {
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
        }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public ToolsCollection Tools { get; } = new ToolsCollection();
    }

    public class ToolsCollection : Collection<ToolBase>
    {
        public ToolBase this[string key]
        {
            get { return this.FirstOrDefault(t => t.Key == key); }
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
                Add(tool);
        }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
    }

    public class UltraToolbarsCollection : Collection<UltraToolbar>
    {
        public UltraToolbar this[string key]
        {
            get { return this.FirstOrDefault(t => t.Key == key); }
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
                Add(toolbar);
        }
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<ToolStrip> strips = new List<ToolStrip>();

        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler<ToolClickEventArgs> ToolClick;

        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public UltraToolbarsCollection Toolbars { get; } = new UltraToolbarsCollection();
        public ToolsCollection Tools { get; } = new ToolsCollection();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Build();
        }

        // Lays the toolbars out as strips in the top dock area, the first row on top.
        internal void Build()
        {
            // Unlike Infragistics, which draws its own toolbars, each call throws away the strips
            // built before and builds plain WinForms strips. They go in the top dock area, or in
            // DockWithinContainer when no top area has registered. A toolbar that holds only popup
            // menus becomes a MenuStrip, and a toolbar with no visible tools is dropped.
            UltraToolbarsDockArea top = DockAreas.Find(a => a.DockedPosition == DockedPosition.Top);
            Control host = top != null ? top : DockWithinContainer;
            foreach (ToolStrip old in strips)
            {
                host.Controls.Remove(old);
                old.Dispose();
            }
            strips.Clear();
            foreach (UltraToolbar toolbar in Toolbars.OrderByDescending(t => t.DockedRow).ThenByDescending(t => t.DockedColumn))
            {
                bool isMenu = toolbar.NonInheritedTools.All(t => t is PopupMenuTool);
                ToolStrip strip = isMenu ? new MenuStrip() : new ToolStrip();
                strip.Name = toolbar.Key;
                strip.Text = toolbar.Text;
                AddItems(strip.Items, toolbar.NonInheritedTools, isMenu);
                if (strip.Items.Count == 0)
                {
                    strip.Dispose();
                    continue;
                }
                strip.Dock = DockStyle.Top;
                host.Controls.Add(strip);
                strips.Add(strip);
            }
            if (top != null)
                top.Height = strips.Sum(s => s.Height);
        }

        private void AddItems(ToolStripItemCollection items, ToolsCollection tools, bool inMenu)
        {
            foreach (ToolBase instance in tools)
            {
                // Shortcut and the appearance images in the shared properties are never read here,
                // so shortcut keys fire no click and no images show, unlike Infragistics.
                ToolBase tool = Tools[instance.Key] ?? instance;
                if (!tool.SharedPropsInternal.Visible)
                    continue;
                string text = tool.SharedPropsInternal.Caption ?? tool.Key;
                ToolStripItem item;
                PopupMenuTool popup = tool as PopupMenuTool;
                if (popup != null)
                {
                    ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem(text) : new ToolStripDropDownButton(text);
                    AddItems(dropDown.DropDownItems, popup.Tools, true);
                    item = dropDown;
                }
                else
                {
                    item = inMenu ? (ToolStripItem)new ToolStripMenuItem(text) : new ToolStripButton(text);
                    item.Click += (sender, e) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
                }
                item.Name = tool.Key;
                if (instance.InstanceProps.IsFirstInGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                items.Add(item);
            }
        }
    }

    public class UltraToolbarsDockArea : Panel
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString());
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set
            {
                toolbarsManager = value;
                value.DockAreas.Add(this);
            }
        }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Automatic, Spring }

    public enum PanelStyle { Text, Date, Time }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel();
        private PanelSizingMode sizingMode;

        public string Key { get; set; }
        /// <summary>
        /// Style is only stored here: Date and Time panels show just their Text, unlike
        /// Infragistics, which fills them with the current date or time.
        /// </summary>
        public PanelStyle Style { get; set; }

        public PanelSizingMode SizingMode
        {
            get { return sizingMode; }
            set
            {
                sizingMode = value;
                Label.Spring = value == PanelSizingMode.Spring;
            }
        }

        public string Text
        {
            get { return Label.Text; }
            set { Label.Text = value; }
        }
    }

    public class StatusPanelsCollection : Collection<UltraStatusPanel>
    {
        private readonly StatusStrip owner;

        internal StatusPanelsCollection(StatusStrip owner)
        {
            this.owner = owner;
        }

        public UltraStatusPanel this[string key]
        {
            get { return this.FirstOrDefault(p => p.Key == key); }
        }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (UltraStatusPanel panel in panels)
                Add(panel);
        }

        protected override void InsertItem(int index, UltraStatusPanel item)
        {
            base.InsertItem(index, item);
            owner.Items.Insert(index, item.Label);
        }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public UltraStatusBar()
        {
            Panels = new StatusPanelsCollection(this);
        }

        public StatusPanelsCollection Panels { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
