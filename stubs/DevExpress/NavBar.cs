// Stands in for the DevExpress WinForms suite: the collapsible navigation pane (NavBarControl) PriceWatch uses.
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class SkinNavigationPaneViewInfoRegistrator { }
}

namespace DevExpress.XtraNavBar
{
    public enum NavPaneState { Expanded, Collapsed }

    public enum NavBarGroupStyle { Default, ControlContainer }

    public class NavPaneOptions
    {
        readonly NavBarControl _owner;
        NavPaneState _state;

        internal NavPaneOptions(NavBarControl owner) { _owner = owner; }

        public int ExpandedWidth { get; set; } = 200;
        public bool ShowOverflowButton { get; set; }
        public bool ShowOverflowPanel { get; set; }
        public bool ShowSplitter { get; set; }

        public NavPaneState NavPaneState
        {
            get => _state;
            set { _state = value; _owner.ApplyState(); }
        }
    }

    public class NavBarGroup : Component
    {
        public string Caption { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public bool Expanded { get; set; }
        public int GroupClientHeight { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public string Name { get; set; }
        public bool NavigationPaneVisible { get; set; }
    }

    public class NavBarGroupControlContainer : Panel
    {
        public NavBarGroupControlContainer() { Dock = DockStyle.Fill; }
    }

    /// <summary>A header with the group caption and a button that opens the pane to ExpandedWidth or closes it.</summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        const int CollapsedWidth = 37;
        readonly Panel _header = new Panel { Dock = DockStyle.Top, Height = 30, BackColor = SystemColors.ControlDark };
        readonly Label _caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, ForeColor = SystemColors.HighlightText };
        readonly Button _toggle = new Button { Width = 30, FlatStyle = FlatStyle.Flat, TabStop = false, ForeColor = SystemColors.HighlightText };
        bool _initializing;

        public NavBarControl()
        {
            OptionsNavPane = new NavPaneOptions(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
            _caption.Font = new Font(Font, FontStyle.Bold);
            _toggle.FlatAppearance.BorderSize = 0;
            _toggle.Click += (s, e) => OptionsNavPane.NavPaneState = Collapsed ? NavPaneState.Expanded : NavPaneState.Collapsed;
            _header.Controls.AddRange(new Control[] { _caption, _toggle });
            Controls.Add(_header);
            ApplyState();
        }

        /// <summary>
        /// Setting ActiveGroup does not reshow the pane in this stub; the new group's caption and
        /// container appear only at the next state change or EndInit, while DevExpress switches
        /// groups at once.
        /// </summary>
        public NavBarGroup ActiveGroup { get; set; }
        public ItemCollection<NavBarGroup> Groups { get; } = new ItemCollection<NavBarGroup>();
        public NavPaneOptions OptionsNavPane { get; }
        /// <summary>
        /// Assigning a view changes nothing here, since the pane is always drawn the same way,
        /// while in DevExpress it picks the pane's paint style.
        /// </summary>
        public ViewInfo.SkinNavigationPaneViewInfoRegistrator View { get; set; }

        bool Collapsed => OptionsNavPane.NavPaneState == NavPaneState.Collapsed;

        NavBarGroup Group => ActiveGroup ?? Groups.FirstOrDefault();

        public void BeginInit() => _initializing = true;

        public void EndInit()
        {
            _initializing = false;
            ApplyState();
        }

        internal void ApplyState()
        {
            if (_initializing) return;
            _caption.Text = Group?.Caption;
            _caption.Visible = !Collapsed;
            _toggle.Text = Collapsed ? "\u00BB" : "\u00AB";
            _toggle.Dock = Collapsed ? DockStyle.Fill : DockStyle.Right;
            foreach (var g in Groups.Where(g => g.ControlContainer != null)) g.ControlContainer.Visible = !Collapsed && g == Group;
            Width = Collapsed ? CollapsedWidth : OptionsNavPane.ExpandedWidth;
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _header) _header.SendToBack(); // the header docks before the filling containers
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 0, Width - 1, Height);
            if (!Collapsed || string.IsNullOrEmpty(Group?.Caption)) return;
            // The collapsed pane shows the caption written downwards.
            e.Graphics.TranslateTransform(Width / 2 + Font.Height / 2, _header.Height + 10);
            e.Graphics.RotateTransform(90);
            using (var brush = new SolidBrush(ForeColor)) e.Graphics.DrawString(Group.Caption, Font, brush, 0, 0);
            e.Graphics.ResetTransform();
        }
    }
}
