// Stands in for the DevExpress WinForms suite: the dock panels PriceWatch uses, child panels shown as tabs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public class ActivePanelChangedEventArgs : EventArgs
    {
        public ActivePanelChangedEventArgs(DockPanel panel, DockPanel oldPanel) { Panel = panel; OldPanel = oldPanel; }

        public DockPanel Panel { get; }
        public DockPanel OldPanel { get; }
    }

    public delegate void ActivePanelChangedEventHandler(object sender, ActivePanelChangedEventArgs e);

    public class DockingOptions
    {
        public bool FloatOnDblClick { get; set; }
        public bool HideImmediatelyOnAutoHide { get; set; }
        public bool ShowCaptionImage { get; set; }
        public bool ShowCloseButton { get; set; }
    }

    public class DockPanelOptions { public bool AllowFloating { get; set; } }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { RootPanels = new ItemCollection<DockPanel>(p => p.Manager = this); }

        public DockManager(IContainer container) : this() { container?.Add(this); }

        /// <summary>
        /// These options are only stored and never read in this stub, so panels get no close button
        /// or double-click floating from them, while DevExpress switches those caption behaviours
        /// with them.
        /// </summary>
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public Control Form { get; set; }
        public ItemCollection<DockPanel> RootPanels { get; }
        public List<string> TopZIndexControls { get; } = new List<string>();
        public DockPanel ActivePanel { get; private set; }

        /// <summary>Raised when another panel becomes active, here when the user picks another tab.</summary>
        public event ActivePanelChangedEventHandler ActivePanelChanged;

        internal void Activate(DockPanel panel)
        {
            if (panel == ActivePanel) return;
            var old = ActivePanel;
            ActivePanel = panel;
            ActivePanelChanged?.Invoke(this, new ActivePanelChangedEventArgs(panel, old));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The client area of a dock panel; controls later added to the panel go into it.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = System.Windows.Forms.DockStyle.Fill; }
    }

    public class DockPanel : Panel
    {
        DockingStyle _dock = DockingStyle.Float;
        DockPanel _activeChild;
        TabControl _tabs;

        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size OriginalSize { get; set; }

        internal DockManager Manager { get; set; }

        public new DockingStyle Dock
        {
            get => _dock;
            set
            {
                _dock = value;
                // Float maps to DockStyle.None here, so a floating panel just stays undocked
                // inside its parent, while DevExpress moves a floating panel into its own float
                // form.
                var styles = new[] { DockStyle.None, DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right, DockStyle.Fill };
                base.Dock = styles[(int)value];
            }
        }

        /// <summary>The child panel whose tab is selected.</summary>
        public DockPanel ActiveChild
        {
            get => _activeChild;
            set
            {
                _activeChild = value;
                if (value?.Parent is TabPage page && _tabs != null && _tabs.TabPages.Contains(page)) _tabs.SelectedTab = page;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Every child panel becomes a tab here, while DevExpress tabs child panels only when
            // the parent's Tabbed is set and otherwise splits them side by side.
            if (e.Control is DockPanel child) AddTab(child);
            else if (!(e.Control is ControlContainer) && e.Control != _tabs)
                Controls.OfType<ControlContainer>().FirstOrDefault()?.Controls.Add(e.Control);
        }

        void AddTab(DockPanel child)
        {
            if (_tabs == null)
            {
                _tabs = new TabControl { Dock = System.Windows.Forms.DockStyle.Fill };
                _tabs.SelectedIndexChanged += (s, e) =>
                {
                    _activeChild = _tabs.SelectedTab?.Tag as DockPanel;
                    if (_tabs.IsHandleCreated && _activeChild != null) Manager?.Activate(_activeChild);
                };
                Controls.Add(_tabs);
            }
            var page = new TabPage(child.Text) { Tag = child };
            child.Dock = DockingStyle.Fill;
            page.Controls.Add(child);
            _tabs.TabPages.Add(page);
            if (child == _activeChild) _tabs.SelectedTab = page;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Parent is TabPage page) page.Text = Text;
        }
    }
}
