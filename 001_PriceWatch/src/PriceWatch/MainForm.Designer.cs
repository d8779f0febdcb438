namespace PriceWatch
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripMenuItem quickAddToolStripMenuItem;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainGridControl = new DevExpress.XtraGrid.GridControl();
            this.productGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.titleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.originalPriceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.priceGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discountGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.websiteGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemWebsite = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.buttonsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtons = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.treeNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.iconContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            quickAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainDockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.priceDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.detailDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolsBar = new DevExpress.XtraBars.Bar();
            this.addbarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.quickaddbarLargeButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iconbarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.quantityStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.minStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.maxStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.iconContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDockManager)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.priceDockPanel.SuspendLayout();
            this.detailDockPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // quickAddToolStripMenuItem
            // 
            quickAddToolStripMenuItem.Name = "quickAddToolStripMenuItem";
            quickAddToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            quickAddToolStripMenuItem.Text = "快速增加（粘贴链接）";
            quickAddToolStripMenuItem.Click += new System.EventHandler(this.quickAddToolStripMenuItem_Click);
            // 
            // mainGridControl
            // 
            this.mainGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGridControl.Location = new System.Drawing.Point(3, 3);
            this.mainGridControl.MainView = this.productGridView;
            this.mainGridControl.Name = "mainGridControl";
            this.mainGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtons,
            this.repositoryItemWebsite});
            this.mainGridControl.Size = new System.Drawing.Size(668, 481);
            this.mainGridControl.TabIndex = 0;
            this.mainGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.productGridView});
            // 
            // productGridView
            // 
            this.productGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.productGridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.productGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.titleGridColumn,
            this.originalPriceGridColumn,
            this.priceGridColumn,
            this.discountGridColumn,
            this.websiteGridColumn,
            this.buttonsGridColumn});
            this.productGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.productGridView.GridControl = this.mainGridControl;
            this.productGridView.Name = "productGridView";
            this.productGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.productGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.productGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.productGridView.OptionsBehavior.AutoSelectAllInEditor = false;
            this.productGridView.OptionsBehavior.ReadOnly = true;
            this.productGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.productGridView.OptionsView.ColumnAutoWidth = false;
            this.productGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.productGridView.OptionsView.EnableAppearanceOddRow = true;
            this.productGridView.OptionsView.ShowGroupPanel = false;
            this.productGridView.OptionsView.ShowIndicator = false;
            this.productGridView.OptionsView.ShowVertLines = false;
            this.productGridView.RowHeight = 25;
            this.productGridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            // 
            // titleGridColumn
            // 
            this.titleGridColumn.Caption = "商品名";
            this.titleGridColumn.FieldName = "Title";
            this.titleGridColumn.Name = "titleGridColumn";
            this.titleGridColumn.OptionsColumn.AllowEdit = false;
            this.titleGridColumn.Visible = true;
            this.titleGridColumn.VisibleIndex = 0;
            this.titleGridColumn.Width = 267;
            // 
            // originalPriceGridColumn
            // 
            this.originalPriceGridColumn.Caption = "原价";
            this.originalPriceGridColumn.DisplayFormat.FormatString = "C";
            this.originalPriceGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.originalPriceGridColumn.FieldName = "OriginalPrice";
            this.originalPriceGridColumn.Name = "originalPriceGridColumn";
            this.originalPriceGridColumn.OptionsColumn.AllowEdit = false;
            this.originalPriceGridColumn.Visible = true;
            this.originalPriceGridColumn.VisibleIndex = 1;
            this.originalPriceGridColumn.Width = 70;
            // 
            // priceGridColumn
            // 
            this.priceGridColumn.Caption = "现价";
            this.priceGridColumn.DisplayFormat.FormatString = "C";
            this.priceGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.priceGridColumn.FieldName = "Price";
            this.priceGridColumn.Name = "priceGridColumn";
            this.priceGridColumn.OptionsColumn.AllowEdit = false;
            this.priceGridColumn.Visible = true;
            this.priceGridColumn.VisibleIndex = 2;
            this.priceGridColumn.Width = 70;
            // 
            // discountGridColumn
            // 
            this.discountGridColumn.Caption = "折扣";
            this.discountGridColumn.DisplayFormat.FormatString = "P0";
            this.discountGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.discountGridColumn.FieldName = "discount";
            this.discountGridColumn.Name = "discountGridColumn";
            this.discountGridColumn.OptionsColumn.AllowEdit = false;
            this.discountGridColumn.UnboundExpression = "Iif([OriginalPrice] == 0, 0 , [Price] / [OriginalPrice])";
            this.discountGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.discountGridColumn.Visible = true;
            this.discountGridColumn.VisibleIndex = 3;
            this.discountGridColumn.Width = 49;
            // 
            // websiteGridColumn
            // 
            this.websiteGridColumn.Caption = "网站";
            this.websiteGridColumn.ColumnEdit = this.repositoryItemWebsite;
            this.websiteGridColumn.FieldName = "WebsiteID";
            this.websiteGridColumn.Name = "websiteGridColumn";
            this.websiteGridColumn.OptionsColumn.AllowEdit = false;
            this.websiteGridColumn.Visible = true;
            this.websiteGridColumn.VisibleIndex = 4;
            this.websiteGridColumn.Width = 84;
            // 
            // repositoryItemWebsite
            // 
            this.repositoryItemWebsite.AutoHeight = false;
            this.repositoryItemWebsite.DisplayMember = "Name";
            this.repositoryItemWebsite.Name = "repositoryItemWebsite";
            this.repositoryItemWebsite.ValueMember = "ID";
            // 
            // buttonsGridColumn
            // 
            this.buttonsGridColumn.Caption = "操作";
            this.buttonsGridColumn.ColumnEdit = this.repositoryItemButtons;
            this.buttonsGridColumn.Name = "buttonsGridColumn";
            this.buttonsGridColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.buttonsGridColumn.OptionsColumn.ReadOnly = true;
            this.buttonsGridColumn.OptionsColumn.TabStop = false;
            this.buttonsGridColumn.Visible = true;
            this.buttonsGridColumn.VisibleIndex = 5;
            this.buttonsGridColumn.Width = 85;
            // 
            // repositoryItemButtons
            // 
            this.repositoryItemButtons.AutoHeight = false;
            this.repositoryItemButtons.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemButtons.Name = "repositoryItemButtons";
            this.repositoryItemButtons.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtons.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtons_ButtonClick);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.treeNavBarGroup;
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.treeNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 47);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 225;
            this.navBarControl.OptionsNavPane.NavPaneState = DevExpress.XtraNavBar.NavPaneState.Collapsed;
            this.navBarControl.OptionsNavPane.ShowOverflowButton = false;
            this.navBarControl.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl.OptionsNavPane.ShowSplitter = false;
            this.navBarControl.Size = new System.Drawing.Size(37, 487);
            this.navBarControl.TabIndex = 0;
            this.navBarControl.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            // 
            // treeNavBarGroup
            // 
            this.treeNavBarGroup.Caption = "导航区";
            this.treeNavBarGroup.ControlContainer = this.navBarGroupControlContainer2;
            this.treeNavBarGroup.Expanded = true;
            this.treeNavBarGroup.GroupClientHeight = 80;
            this.treeNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.treeNavBarGroup.Name = "treeNavBarGroup";
            this.treeNavBarGroup.NavigationPaneVisible = false;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(225, 419);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.iconContextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "价格监视";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // iconContextMenuStrip
            // 
            this.iconContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            quickAddToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.quitToolStripMenuItem});
            this.iconContextMenuStrip.Name = "iconContextMenuStrip";
            this.iconContextMenuStrip.Size = new System.Drawing.Size(197, 98);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.openToolStripMenuItem.Text = "打开程序";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.quitToolStripMenuItem.Text = "退出";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // mainDockManager
            // 
            this.mainDockManager.DockingOptions.FloatOnDblClick = false;
            this.mainDockManager.DockingOptions.HideImmediatelyOnAutoHide = true;
            this.mainDockManager.DockingOptions.ShowCaptionImage = true;
            this.mainDockManager.DockingOptions.ShowCloseButton = false;
            this.mainDockManager.Form = this;
            this.mainDockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1});
            this.mainDockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.mainDockManager.ActivePanelChanged += new DevExpress.XtraBars.Docking.ActivePanelChangedEventHandler(this.mainDockManager_ActivePanelChanged);
            // 
            // panelContainer1
            // 
            this.panelContainer1.ActiveChild = this.priceDockPanel;
            this.panelContainer1.Controls.Add(this.priceDockPanel);
            this.panelContainer1.Controls.Add(this.detailDockPanel);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.panelContainer1.ID = new System.Guid("5ec32448-be4d-464d-94fe-bedd0ce7f5c9");
            this.panelContainer1.Location = new System.Drawing.Point(711, 47);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(297, 200);
            this.panelContainer1.Size = new System.Drawing.Size(297, 487);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // priceDockPanel
            // 
            this.priceDockPanel.Controls.Add(this.dockPanel1_Container);
            this.priceDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.priceDockPanel.ID = new System.Guid("08ba5ad6-8eed-4eb6-bfd5-e84f643594e4");
            this.priceDockPanel.Location = new System.Drawing.Point(0, 0);
            this.priceDockPanel.Name = "priceDockPanel";
            this.priceDockPanel.Options.AllowFloating = false;
            this.priceDockPanel.OriginalSize = new System.Drawing.Size(297, 460);
            this.priceDockPanel.Size = new System.Drawing.Size(297, 461);
            this.priceDockPanel.Text = "价格历史";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(289, 434);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // detailDockPanel
            // 
            this.detailDockPanel.Controls.Add(this.controlContainer1);
            this.detailDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.detailDockPanel.ID = new System.Guid("10806226-ad8b-44aa-a9e2-a2d991bf8939");
            this.detailDockPanel.Location = new System.Drawing.Point(0, 461);
            this.detailDockPanel.Name = "detailDockPanel";
            this.detailDockPanel.Options.AllowFloating = false;
            this.detailDockPanel.OriginalSize = new System.Drawing.Size(297, 26);
            this.detailDockPanel.Size = new System.Drawing.Size(297, 26);
            this.detailDockPanel.Text = "商品详情";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(4, 22);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(289, 0);
            this.controlContainer1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.mainGridControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(37, 47);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(674, 487);
            this.panel2.TabIndex = 3;
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolsBar,
            this.statusBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.mainDockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.quantityStaticItem,
            this.minStaticItem,
            this.maxStaticItem,
            this.addbarLargeButtonItem,
            this.quickaddbarLargeButtonItem,
            this.iconbarStaticItem});
            this.barManager.MaxItemId = 6;
            this.barManager.StatusBar = this.statusBar;
            // 
            // toolsBar
            // 
            this.toolsBar.BarName = "工具栏";
            this.toolsBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolsBar.DockCol = 0;
            this.toolsBar.DockRow = 0;
            this.toolsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolsBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.addbarLargeButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.quickaddbarLargeButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.iconbarStaticItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.toolsBar.OptionsBar.DrawDragBorder = false;
            this.toolsBar.OptionsBar.UseWholeRow = true;
            this.toolsBar.Text = "工具栏";
            // 
            // addbarLargeButtonItem
            // 
            this.addbarLargeButtonItem.Caption = "添加商品";
            this.addbarLargeButtonItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;
            this.addbarLargeButtonItem.Hint = "打开商品添加窗口…";
            this.addbarLargeButtonItem.Id = 3;
            this.addbarLargeButtonItem.LargeGlyph = global::PriceWatch.Properties.Resources.add;
            this.addbarLargeButtonItem.Name = "addbarLargeButtonItem";
            this.addbarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addbarLargeButtonItem_ItemClick);
            // 
            // quickaddbarLargeButtonItem
            // 
            this.quickaddbarLargeButtonItem.Caption = "快速添加";
            this.quickaddbarLargeButtonItem.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Bottom;
            this.quickaddbarLargeButtonItem.Hint = "粘贴商品的网址，快速添加";
            this.quickaddbarLargeButtonItem.Id = 4;
            this.quickaddbarLargeButtonItem.LargeGlyph = global::PriceWatch.Properties.Resources.quickadd;
            this.quickaddbarLargeButtonItem.Name = "quickaddbarLargeButtonItem";
            this.quickaddbarLargeButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.quickaddbarLargeButtonItem_ItemClick);
            // 
            // iconbarStaticItem
            // 
            this.iconbarStaticItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.iconbarStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.iconbarStaticItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.iconbarStaticItem.Caption = "青禾工作室";
            this.iconbarStaticItem.CausesValidation = true;
            this.iconbarStaticItem.Glyph = global::PriceWatch.Properties.Resources.logo;
            this.iconbarStaticItem.Hint = "访问青禾工作室网站";
            this.iconbarStaticItem.Id = 5;
            this.iconbarStaticItem.LargeGlyph = global::PriceWatch.Properties.Resources.logo;
            this.iconbarStaticItem.Name = "iconbarStaticItem";
            this.iconbarStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.iconbarStaticItem.Width = 60;
            this.iconbarStaticItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iconbarStaticItem_ItemClick);
            // 
            // statusBar
            // 
            this.statusBar.BarName = "状态栏";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.quantityStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.minStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.maxStaticItem)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "状态栏";
            // 
            // quantityStaticItem
            // 
            this.quantityStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.quantityStaticItem.Id = 0;
            this.quantityStaticItem.Name = "quantityStaticItem";
            this.quantityStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.quantityStaticItem.Width = 150;
            // 
            // minStaticItem
            // 
            this.minStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.minStaticItem.Id = 1;
            this.minStaticItem.Name = "minStaticItem";
            this.minStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.minStaticItem.Width = 150;
            // 
            // maxStaticItem
            // 
            this.maxStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.maxStaticItem.Id = 2;
            this.maxStaticItem.Name = "maxStaticItem";
            this.maxStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.maxStaticItem.Width = 150;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1008, 47);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 534);
            this.barDockControlBottom.Size = new System.Drawing.Size(1008, 28);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 47);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 487);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1008, 47);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 487);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "价格监视器";
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.iconContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainDockManager)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.priceDockPanel.ResumeLayout(false);
            this.detailDockPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl mainGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView productGridView;
        private DevExpress.XtraGrid.Columns.GridColumn titleGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn originalPriceGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn priceGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn websiteGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn buttonsGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtons;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemWebsite;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup treeNavBarGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip iconContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private DevExpress.XtraBars.Docking.DockManager mainDockManager;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel priceDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel detailDockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar toolsBar;
        private DevExpress.XtraBars.Bar statusBar;
        private DevExpress.XtraBars.BarStaticItem quantityStaticItem;
        private DevExpress.XtraBars.BarStaticItem minStaticItem;
        private DevExpress.XtraBars.BarStaticItem maxStaticItem;
        private DevExpress.XtraGrid.Columns.GridColumn discountGridColumn;
        private DevExpress.XtraBars.BarLargeButtonItem addbarLargeButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem quickaddbarLargeButtonItem;
        private DevExpress.XtraBars.BarStaticItem iconbarStaticItem;

    }
}
