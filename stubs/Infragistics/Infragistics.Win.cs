// Stand-in for the commercial control library (namespaces Infragistics.Win.*), which no registry
// serves: a small working replacement on Windows Forms with only the members that the files of this
// project call. The grid is a DataGridView, the dock manager shows its panes as sheets of a tab
// control, the toolbars manager shows its toolbars and menus as tool strips, the status bar is a
// status strip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { True, False }

    public class Appearance
    {
        public object Image { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { VisualStudio }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderClickAction { SortMulti }
    public enum ViewStyle { SingleBand }
    public enum ViewStyleBand { OutlookGroupBy }

    public class UltraGridColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key) { Key = key; }
        public UltraGridColumn(string key, int index) : this(key) { }
        public string Key { get; private set; }
        public UltraGridColumnHeader Header { get; } = new UltraGridColumnHeader();
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex) { Key = key; }
        public string Key { get; private set; }
        public List<object> Columns { get; } = new List<object>();
    }

    public class UltraGridOverride
    {
        public HeaderClickAction HeaderClickAction { get; set; }
    }

    /// <summary>
    /// Every setting here is only stored in this stub: the grid sorts and groups as a plain
    /// DataGridView does. In Infragistics, ViewStyleBand OutlookGroupBy shows the group-by area and
    /// groups rows, and HeaderClickAction SortMulti lets header clicks sort by several columns.
    /// </summary>
    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
        public int MaxBandDepth { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }

    /// <summary>A list of grid rows in grid order.</summary>
    public class RowsCollection : IEnumerable
    {
        private readonly IList rows;

        internal RowsCollection(IList rows) { this.rows = rows; }

        public int Count { get { return rows.Count; } }

        public object[] All
        {
            get
            {
                object[] all = new object[rows.Count];
                rows.CopyTo(all, 0);
                return all;
            }
        }

        public IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
    }

    public class Selected
    {
        internal Selected(IList rows) { Rows = new RowsCollection(rows); }
        public RowsCollection Rows { get; private set; }
    }

    public class UltraGridChildBand
    {
        public RowsCollection Rows { get; private set; }
    }

    /// <summary>A row of the grid; the stand-in groups no rows, so no row is a group-by row.</summary>
    public class UltraGridRow : DataGridViewRow
    {
        public object ListObject { get { return DataBoundItem; } }
        /// <summary>
        /// Always false in this stub, so code that skips group-by rows treats every row as a data
        /// row; in Infragistics a row that heads a group in an OutlookGroupBy view reports true.
        /// </summary>
        public bool IsGroupByRow { get { return false; } }
        /// <summary>
        /// An empty array in this stub, so no row ever has child rows; in Infragistics a row of a
        /// band that has child bands returns those bands here.
        /// </summary>
        public UltraGridChildBand[] ChildBands { get { return new UltraGridChildBand[0]; } }
    }

    /// <summary>
    /// Shows and edits its bound rows: a check box commits at once, and a column whose DataColumn has
    /// the extended property ReadOnly set to true cannot be edited.
    /// </summary>
    public class UltraGrid : DataGridView
    {
        public UltraGrid()
        {
            AllowUserToAddRows = false;
            RowTemplate = new UltraGridRow();
            CurrentCellDirtyStateChanged += (sender, e) =>
            {
                if (IsCurrentCellDirty)
                    CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            // Mono raises only CellContentClick when a check box is clicked or toggled with Space.
            CellContentClick += (sender, e) => EndEdit();
            DataBindingComplete += (sender, e) =>
            {
                DataView view = DataSource as DataView;
                DataTable table = view != null ? view.Table : DataSource as DataTable;
                foreach (DataGridViewColumn column in Columns)
                    if (table != null && table.Columns.Contains(column.DataPropertyName))
                        column.ReadOnly = true.Equals(table.Columns[column.DataPropertyName].ExtendedProperties["ReadOnly"]);
            };
            UserDeletedRow += (sender, e) =>
            {
                if (AfterRowsDeleted != null)
                    AfterRowsDeleted(this, EventArgs.Empty);
            };
        }

        public event EventHandler AfterRowsDeleted;

        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

        public new RowsCollection Rows { get { return new RowsCollection(base.Rows); } }

        public Selected Selected { get { return new Selected(SelectedRows); } }

        public UltraGridRow ActiveRow { get { return (UltraGridRow)CurrentRow; } }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedTop, DockedRight }
    public enum ChildPaneStyle { TabGroup }
    public enum Location { Bottom }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption { get; set; }
    }

    public class GroupSettings
    {
        public Location TabLocation { get; set; }
        public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; }
    }

    public abstract class DockablePaneBase
    {
        public Size Size { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public string Key { get; set; }
        public string Text { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public int SelectedTabIndex { get; set; }
        public PaneSettings Settings { get; } = new PaneSettings();
        public Size UnfilledSize { get; set; }
    }

    public class DockControlBase : Panel
    {
        public UltraDockManager Owner { get; set; }
    }

    public class UnpinnedTabArea : DockControlBase { }

    public class AutoHideControl : DockControlBase
    {
        public AutoHideControl() { Visible = false; }
    }

    public class WindowDockingArea : DockControlBase { }

    public class DockableWindow : DockControlBase { }

    public class BeforeDockChangeEventArgs : EventArgs { }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager() { }
        public UltraDockManager(IContainer container) { container.Add(this); }

        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public Control HostControl { get; set; }
        public bool ShowCloseButton { get; set; }
        public GroupSettings DefaultGroupSettings { get; } = new GroupSettings();
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public bool UseDefaultContextMenus { get; set; }

        public void BeginInit() { }

        /// <summary>
        /// Each dock area shows its panes as the sheets of one tab control, named by the pane keys,
        /// in the docking area whose window held the first pane.
        /// </summary>
        public void EndInit()
        {
            foreach (DockAreaPane area in DockAreas)
            {
                Control host = ((DockableControlPane)area.Panes[0]).Control.Parent.Parent;
                TabControl sheets = new TabControl { Dock = DockStyle.Fill, Alignment = TabAlignment.Bottom };
                foreach (DockableControlPane pane in area.Panes)
                {
                    TabPage sheet = new TabPage(pane.Text) { Name = pane.Key ?? "" };
                    pane.Control.Dock = DockStyle.Fill;
                    sheet.Controls.Add(pane.Control);
                    sheets.TabPages.Add(sheet);
                }
                host.Controls.Clear();
                host.Controls.Add(sheets);
                sheets.SelectedIndex = area.SelectedTabIndex;
            }
        }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top = DockStyle.Top, Bottom = DockStyle.Bottom, Left = DockStyle.Left, Right = DockStyle.Right }
    public enum DropDownArrowStyle { None, Segmented }
    public enum StateButtonMenuDisplayStyle { DisplayToolImage }
    public enum ToolDisplayStyle { TextOnlyAlways }

    public class ToolAppearances
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>What every instance of a tool shows; a change redraws the toolbars.</summary>
    public class SharedProps
    {
        private string caption;
        private bool enabled = true;
        private bool visible = true;
        internal UltraToolbarsManager Manager;

        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        /// <summary>
        /// In this stub Shortcut and both appearance sets are only stored: Items builds each tool
        /// from its caption, visibility and enabled state alone and binds no key. In Infragistics a
        /// tool shows its appearance image, and pressing its shortcut key invokes it.
        /// </summary>
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();
        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();

        private void Changed()
        {
            if (Manager != null)
                Manager.Refresh();
        }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key) { Key = key; }
        public string Key { get; private set; }
        public SharedProps SharedProps { get; } = new SharedProps();
        public SharedProps SharedPropsInternal { get { return SharedProps; } }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public string ForceApplyResources { get; set; }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class StateButtonTool : ButtonTool
    {
        public StateButtonTool(string key, string optionSetKey) : base(key) { }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(this, null); }
        public ToolsCollection Tools { get; private set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
    }

    /// <summary>Tools by position or key; a tool added to the manager's tools belongs to it.</summary>
    public class ToolsCollection : Collection<ToolBase>
    {
        private readonly ToolBase owner;
        private readonly UltraToolbarsManager manager;

        internal ToolsCollection(ToolBase owner, UltraToolbarsManager manager)
        {
            this.owner = owner;
            this.manager = manager;
        }

        public ToolBase this[string key] { get { return this.FirstOrDefault(tool => tool.Key == key); } }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
                Add(tool);
        }

        protected override void InsertItem(int index, ToolBase item)
        {
            base.InsertItem(index, item);
            if (manager != null)
                item.SharedProps.Manager = manager;
            UltraToolbarsManager changed = manager ?? owner.SharedProps.Manager;
            if (changed != null)
                changed.Refresh();
        }
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
    }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; private set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public List<ToolBase> NonInheritedTools { get; } = new List<ToolBase>();
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public bool Visible { get; set; } = true;
        public string Text { get; set; }
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    /// <summary>
    /// Shows the visible toolbars in its top dock area, a tool strip each, and raises ToolClick with
    /// the clicked tool. A tool on a toolbar or menu stands for the tool of the same key in Tools.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private bool initialized;

        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
            Tools = new ToolsCollection(null, this);
        }

        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public List<UltraToolbar> Toolbars { get; } = new List<UltraToolbar>();
        public ToolsCollection Tools { get; private set; }

        public event EventHandler<ToolClickEventArgs> ToolClick;

        public void BeginInit() { }

        public void EndInit()
        {
            initialized = true;
            Refresh();
        }

        internal void AddDockArea(UltraToolbarsDockArea area)
        {
            dockAreas.Add(area);
            Refresh();
        }

        internal void Refresh()
        {
            if (initialized)
                foreach (UltraToolbarsDockArea area in dockAreas)
                    area.Build(this);
        }

        internal ToolStripItem[] Items(ToolBase instance, bool inMenu)
        {
            ToolBase tool = Tools[instance.Key] ?? instance;
            if (!tool.SharedProps.Visible)
                return new ToolStripItem[0];
            string text = tool.SharedProps.Caption ?? tool.Key;
            ToolStripItem item;
            PopupMenuTool menu = tool as PopupMenuTool;
            if (menu != null)
            {
                ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem(text) : new ToolStripDropDownButton(text) { ShowDropDownArrow = false };
                foreach (ToolBase child in menu.Tools)
                    dropDown.DropDownItems.AddRange(Items(child, true));
                item = dropDown;
            }
            else
            {
                item = inMenu ? (ToolStripItem)new ToolStripMenuItem(text) : new ToolStripButton(text);
                item.Click += (sender, e) =>
                {
                    if (ToolClick != null)
                        ToolClick(this, new ToolClickEventArgs(tool));
                };
            }
            item.Name = tool.Key;
            item.Enabled = tool.SharedProps.Enabled;
            return new[] { item };
        }
    }

    public class UltraToolbarsDockArea : Panel
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set { dockedPosition = value; Dock = (DockStyle)value; }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set { toolbarsManager = value; value.AddDockArea(this); }
        }

        /// <summary>The toolbars of this project all dock at the top, so only the top area shows them.</summary>
        internal void Build(UltraToolbarsManager manager)
        {
            Controls.Clear();
            if (dockedPosition != DockedPosition.Top)
                return;
            int height = 0;
            foreach (UltraToolbar toolbar in manager.Toolbars.Where(toolbar => toolbar.Visible))
            {
                // In this stub each visible toolbar becomes a fixed strip with its grip hidden,
                // stacked in list order, so DockedRow, DockedColumn, FloatingLocation and
                // FloatingSize have no effect; Infragistics lets the user drag toolbars and float
                // them.
                ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Name = toolbar.Key, Text = toolbar.Text };
                foreach (ToolBase tool in toolbar.NonInheritedTools)
                    strip.Items.AddRange(manager.Items(tool, false));
                Controls.Add(strip);
                strip.BringToFront();
                height += strip.Height;
            }
            Height = height;
        }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Automatic, Spring }
    public enum PanelStyle { Text, CurrentDate, CurrentTime }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };
        private PanelStyle style;

        public string Key { get; set; }

        public PanelSizingMode SizingMode
        {
            get { return Label.Spring ? PanelSizingMode.Spring : PanelSizingMode.Automatic; }
            set { Label.Spring = value == PanelSizingMode.Spring; }
        }

        public PanelStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                // In this stub the date or time is read once, when the style is set, and the label
                // then keeps that text; Infragistics keeps a CurrentDate or CurrentTime panel
                // showing the current value.
                if (value == PanelStyle.CurrentDate)
                    Label.Text = DateTime.Now.ToShortDateString();
                else if (value == PanelStyle.CurrentTime)
                    Label.Text = DateTime.Now.ToShortTimeString();
            }
        }

        public string Text { get { return Label.Text; } set { Label.Text = value; } }
    }

    public class UltraStatusPanelsCollection : Collection<UltraStatusPanel>
    {
        private readonly UltraStatusBar statusBar;

        internal UltraStatusPanelsCollection(UltraStatusBar statusBar) { this.statusBar = statusBar; }

        public UltraStatusPanel this[string key] { get { return this.First(panel => panel.Key == key); } }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (UltraStatusPanel panel in panels)
                Add(panel);
        }

        protected override void InsertItem(int index, UltraStatusPanel item)
        {
            base.InsertItem(index, item);
            statusBar.Items.Insert(index, item.Label);
        }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public UltraStatusBar() { Panels = new UltraStatusPanelsCollection(this); }
        public UltraStatusPanelsCollection Panels { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
