/*
 * Shows the watched products in a grid, keeps that grid in step with add, delete and price-change
 * actions, and hides in the tray. The constructor places the price-history and navigation controls
 * and subscribes to grid and aggregator events. On the first request to become visible,
 * InitializeEnv opens the named pipe, fills the grid, starts price watching and adds any start-up
 * URL. The list bound as the grid's DataSource is the shared state: adds, deletes and price events
 * change it in place, then RefreshData redraws the grid and rewrites the status bar. URLs that
 * arrive on the pipe are posted to the UI thread, which reopens the listener before adding the
 * product without error messages.
 */
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.Practices.Prism.Events;
using PriceWatch.Data;
using PriceWatch.Infrastructure;
using PriceWatch.Infrastructure.Interfaces;
using PriceWatch.Parsers;
using PriceWatch.Properties;
using PriceWatch.Services;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace PriceWatch
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {

        #region 变量
        /// <summary>
        /// Guards SetVisibleCore so that InitializeEnv runs only on the first visibility request.
        /// </summary>
        bool _isLoaded;

        /// <summary>
        /// Hit info of a left press on a data row with no modifier keys held; MouseMove uses it to
        /// decide when a drag starts, and it is null otherwise.
        /// </summary>
        GridHitInfo _downHitInfo;
        /// <summary>
        /// Alert icon, loaded on first use by GetAlertImage and then reused by every alert.
        /// </summary>
        Image _alertImage;

        /// <summary>
        /// Assigned in InitGrid, so it stays null until the form is first made visible.
        /// </summary>
        IProductService _productService;

        /// <summary>
        /// The detail control is not built here; it is created on the first ActivePanelChanged of
        /// the dock manager.
        /// </summary>
        PriceHistoryControl priceControl;
        ProductDetailControl detailControl;
        NavigationTree navigationTree;
        #endregion

        #region 属性
        /// <summary>
        /// While true, SetVisibleCore keeps the form hidden; ShowWindow clears it.
        /// </summary>
        public bool IsBackground { get; set; }

        /// <summary>
        /// A product URL to add once InitializeEnv has run.
        /// </summary>
        public string AddUrl { get; set; }
        #endregion

        #region 构造函数
        public MainForm()
        {
            _isLoaded = false;
            InitializeComponent();
            priceControl = new PriceHistoryControl();
            priceControl.Dock = DockStyle.Fill;
            priceDockPanel.Controls.Add(priceControl);

            navigationTree = new NavigationTree();
            navigationTree.Dock = DockStyle.Fill;
            treeNavBarGroup.ControlContainer.Controls.Add(navigationTree);

            RegisterEvents();
        }

        private void LoadDetailControl()
        {
            detailControl = new ProductDetailControl();
            detailControl.Dock = DockStyle.Fill;
            detailDockPanel.Controls.Add(detailControl);
        }
        #endregion

        #region 事件注册及处理
        private void RegisterEvents()
        {
            productGridView.FocusedRowChanged += productGridView_FocusedRowChanged;
            productGridView.MouseDown += productGridView_MouseDown;
            productGridView.MouseMove += productGridView_MouseMove;

            // ThreadOption.UIThread makes both handlers run on the UI thread, so they can touch
            // the grid and bar items directly.
            IEventAggregator eventAggregator = SafeServiceLocator<IEventAggregator>.GetService();
            eventAggregator.GetEvent<ProductPriceChangedEvent>().Subscribe(OnProductPriceChanged, ThreadOption.UIThread);
            eventAggregator.GetEvent<ProductsChangedEvent>().Subscribe(OnProductsChanged, ThreadOption.UIThread);
        }

        void productGridView_MouseDown(object sender, MouseEventArgs e)
        {
            var ctl = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // Cleared first so a right click, a modifier click or a click outside a row cannot
            // start a drag from an earlier press.
            _downHitInfo = null;
            var downHitInfo = ctl.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None)
                return;
            // Only non-negative row handles are data rows, so presses on headers and empty space
            // are ignored.
            if (e.Button == MouseButtons.Left && downHitInfo.RowHandle >= 0)
                _downHitInfo = downHitInfo;
        }

        void productGridView_MouseMove(object sender, MouseEventArgs e)
        {
            var ctl = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (e.Button == MouseButtons.Left && _downHitInfo != null)
            {
               Size dragSize = SystemInformation.DragSize;
               // The drag threshold is a DragSize box centred on the press point; with a 4×4 size
               // and a press at (100, 50) the box covers x 98–101 and y 48–51, so moving to (103,
               // 50) starts the drag.
               Rectangle dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2,
                                                           _downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
               if (!dragRect.Contains(new Point(e.X, e.Y)))
               {
                   Object row = ctl.GetRow(_downHitInfo.RowHandle);
                   // The Product object itself is the drag data, offered only with the Link
                   // effect.
                   ctl.GridControl.DoDragDrop(row, DragDropEffects.Link);
                   _downHitInfo = null;
                   // Marks the mouse event handled so the grid does not also process this move.
                   DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;
               }
            }

        }

        void productGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            OnProductChanged(productGridView.GetRow(productGridView.FocusedRowHandle) as Product);
        }

        private void OnProductChanged(Product product)
        {
            // Called with null when no row is focused; the detail control is updated only after it
            // has been created.
            priceControl.ShowPriceHistory(product);

            if (detailControl != null)
            {
                detailControl.ShowPriceDetail(product);
            }
        }

        /// <summary>
        /// Replaces the grid's list; later adds, deletes and price updates cast DataSource to
        /// IList&lt;Product&gt; and call Add and Remove on it, so the list given here must support
        /// both.
        /// </summary>
        void OnProductsChanged(IList<Product> products)
        {
            mainGridControl.DataSource = products;
            RefreshData();
        }
        #endregion

        #region 方法和事件

        /// <summary>
        /// 重写方法，窗体加载结束后，在显示之前初始化grid
        /// </summary>
        /// <param name="value"></param>
        protected override void SetVisibleCore(bool value)
        {
            if (!_isLoaded)
            {
                _isLoaded = true;
                InitializeEnv();
            }

            // The requested value is ignored while IsBackground is true, so a background launch
            // stays in the tray even when the form is shown.
            base.SetVisibleCore(value && !IsBackground);
        }

        /// <summary>
        /// 初始化环境
        /// </summary>
        void InitializeEnv()
        {
            // Listens for URLs handed over by another launch of the program. The callback invokes
            // on the form's handle, which a start in the tray would not create otherwise.
            CreateHandle();
            // Must come after CreateHandle, because the pipe callback calls BeginInvoke on this
            // form.
            RegisterPipeListener();

            // Runs before WatchPrices, which needs the _productService that InitGrid assigns.
            InitGrid();

            //初始化导航树
            navigationTree.InitializeNodes();
             
            //开始监视网页
            _productService.WatchPrices();

            //如果有链接传入，则增加商品
            // Posted like the pipe's addresses, so an exception from adding the product does not
            // leave Application.Run and end the start.
            if (!string.IsNullOrEmpty(AddUrl))
            {
                // Alerts are allowed here, unlike the pipe path, so a bad start-up URL shows a
                // message.
                BeginInvoke(new System.Action<string, bool>(AddProduct), AddUrl, true);
            }

        }

       


        /// <summary>
        /// 注册监听pipe
        /// </summary>
        
        void RegisterPipeListener()
        {
            // Server end of the pipe, allowing up to three instances, opened for asynchronous
            // waiting.
            pipeStream = new NamedPipeServerStream("pricewatchpipe",
                                                 PipeDirection.InOut, 3,
                                                 PipeTransmissionMode.Byte,
                                                 PipeOptions.Asynchronous);
            pipeStream.BeginWaitForConnection(new AsyncCallback(pipeCallback), null);
        }

        void OnCallbackPipe(string url)
        {
            // Disposing the StreamReader in pipeCallback closes the previous pipe stream, so a new
            // one is needed; opening it before AddProduct lets another launch connect while the
            // product is being added.
            RegisterPipeListener();
            // Alerts are off, so an unusable URL from another launch is dropped without a message
            // box.
            AddProduct(url, false);
        }

        /// <summary>
        /// Runs on a thread-pool thread when a client connects; ReadToEnd returns only after the
        /// client closes its end, so the whole text the client sent is one URL.
        /// </summary>
        void pipeCallback(IAsyncResult ar)
        {
            pipeStream.EndWaitForConnection(ar);

            string message;
            using (StreamReader reader = new StreamReader(pipeStream))
            {
                message = reader.ReadToEnd();
            }

            //在UI线程中显示消息
            // Posted, not sent, so an exception from adding the product is not rethrown on this
            // thread, where nothing would catch it and the process would end.
            this.BeginInvoke(new System.Action<string>(OnCallbackPipe), message);
        }

        

        private NamedPipeServerStream pipeStream;


        private void InitGrid()
        {

            // The lookup shows website names by ID in the website column.
            repositoryItemWebsite.DataSource = SafeServiceLocator<IWebsiteService>.GetService().GetWebsites();
            _productService = SafeServiceLocator<IProductService>.GetService();
            OnProductsChanged(_productService.GetProducts());
        }

        #endregion

        #region 产品操作
        /// <summary>
        /// 价格网格中按钮的事件处理
        /// </summary>
        void repositoryItemButtons_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Acts on the focused row, not on a row taken from the click position; with no focused
            // product the click does nothing.
            Product product = productGridView.GetRow(productGridView.FocusedRowHandle) as Product;
            if (product != null)
            {
                if (e.Button.Kind == ButtonPredefines.Delete)
                {
                    DeleteProduct(product);
                }
                else if (e.Button.Kind == ButtonPredefines.Ellipsis)
                {
                    OpenProduct(product);
                }
            }
        }

        private void DeleteProduct(Product product)
        {
            // Nothing is deleted unless the user confirms.
            if (!Utils.AskMessage(string.Format("你确定想删除 【{0}】吗？", product.Title))) return;

            // The grid changes only when the service reports the delete succeeded.
            if (_productService.DeleteProduct(product.ID))
            {
                OnDeletedProduct(product);
            }
        }

        private void OpenProduct(Product product)
        {
            Utils.OpenAddress(product.Source);
        }

        /// <summary>
        /// 增加产品
        /// </summary>
        /// <param name="productUrl">产品地址</param>
        /// <param name="allowAlert">出错时，是否显示提示信息</param>
        private void AddProduct(string productUrl, bool allowAlert)
        {
            IParser parser = GetProductParser(productUrl);
            // A null parser, from an unsupported URL or a factory exception, is handled like a
            // page that is not a product page.
            if (parser == null || !parser.IsProductPage())
            {
                if (allowAlert) Utils.ShowMessage("请输入正确的网址。");
            }
            else
            {
                // The previous cursor is restored in finally, even when Parse or AddProduct
                // throws.
                Cursor oldCursor = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    //读取商品信息
                    Product product = parser.Parse();

                    //插入商口记录
                    if (_productService.AddProduct(product))
                    {
                        // When the service returns false, neither the grid nor an alert changes.
                        OnAddedProduct(product);
                    }
                }
                finally
                {
                    this.Cursor = oldCursor;
                }
             
            }
        }

        /// <summary>
        /// 增加后的界面处理方法
        /// </summary>
        /// <param name="product">产品</param>
        private void OnAddedProduct(Product product)
        {
            // Appends the product to the bound list and shows the add alert; it does not store the
            // product itself.
            IList<Product> products = (IList<Product>)mainGridControl.DataSource;
            products.Add(product);

            RefreshData();

            ShowAlertForAdd(product);
        }

        private void OnDeletedProduct(Product product)
        {
            IList<Product> products = (IList<Product>)mainGridControl.DataSource;
            // Removes the same object that was on the focused row.
            products.Remove(product);

            RefreshData();
        }

        /// <summary>
        /// 产品价格变更处理
        /// </summary>
        /// <param name="changedProducts">变化的产品列表</param>
        void OnProductPriceChanged(IList<ProductItem> changedProducts)
        {
            IList<Product> products = (IList<Product>)mainGridControl.DataSource;
            //更新产品
            foreach (var changedProduct in changedProducts)
            {

                // Matches on ID; changed items with no row in the grid are skipped, though the
                // alert still lists every item passed in.
                Product product = products.FirstOrDefault(p => p.ID == changedProduct.ID);
                if (product != null)
                {
                    // Only Price is copied; the grid's OriginalPrice and the discount computed
                    // from it keep their old base.
                    product.Price = changedProduct.Price;
                }
            }

            RefreshData();

            //改变提示信息
            ShowAlertForChange(changedProducts);
        }

        void RefreshData()
        {
            // Makes the grid re-read the list after the in-place changes made by its callers.
            mainGridControl.RefreshDataSource();

            //更新状态信息
            IList<Product> products = (IList<Product>)mainGridControl.DataSource;

            quantityStaticItem.Caption = string.Format("共有{0}件商品", products.Count);

            // Min and Max throw on an empty sequence, so an empty list shows the labels with no
            // amount; for prices 12.5 and 30 they show 12.5 and 30 in the current culture's
            // currency format.
            if (products.Count > 0)
            {
                minStaticItem.Caption = string.Format("最低价：{0:C}", products.Min(p => p.Price));
                maxStaticItem.Caption = string.Format("最高价：{0:C}", products.Max(p => p.Price));
            }
            else
            {
                minStaticItem.Caption = "最低价：";
                maxStaticItem.Caption = "最高价：";
            }
        }

        #endregion

        #region 信息提示

        /// <summary>
        /// 价格变化时的提示
        /// </summary>
        /// <param name="products">创建的提示</param>
        void ShowAlertForChange(IList<ProductItem> products)
        {
            AlertControl alert = new AlertControl();
            alert.AllowHtmlText = true;
            alert.AutoHeight = true;
            alert.GetDesiredAlertFormWidth += alert_GetDesiredAlertFormWidth;

            string caption = string.Format("有<size=12><color=red>{0}</color></size>个商品价格发生变化", products.Count);

            StringBuilder sb = new StringBuilder();
            foreach (ProductItem product in products)
            {
                // Each product takes two HTML lines: its title passed through Truncate(30), then
                // an indented old → new price line.
                sb.AppendFormat("{0}<br>", product.Title.Truncate(30));
                // The format indices run out of order: {1} is OriginalPrice, {2} Price and {3} the
                // colour, red when PriceDirection is 1 and green for any other value; "
                // ".PadLeft(10) gives ten spaces of indent.
                sb.AppendFormat("{0} {1:C} → <color={3}>{2:C}</color><br>",
                    " ".PadLeft(10), product.OriginalPrice, product.Price, product.PriceDirection == 1 ? "red" : "green");
            }

            alert.Show(this, caption, sb.ToString(), GetAlertImage());
        }

        private Image GetAlertImage()
        {
            if (_alertImage == null)
            {
                const string resourceName = @"PriceWatch.Resources";
                Assembly mainAssembly = typeof(MainForm).Assembly;

                // Builds the manifest resource name PriceWatch.Resources.app.ico from the two
                // parts.
                _alertImage = Image.FromStream(mainAssembly.GetManifestResourceStream(string.Format("{0}.{1}", resourceName, "app.ico")));
            }

            return _alertImage;
        }

        void alert_GetDesiredAlertFormWidth(object sender, AlertFormWidthEventArgs e)
        {
            // Both alert kinds use this fixed width of 280; AutoHeight lets the height follow the
            // text.
            e.Width = 280;
        }

        /// <summary>
        /// 增加商品成功时的提示
        /// </summary>
        /// <param name="product">增加的商品</param>
        void ShowAlertForAdd(Product product)
        {
            AlertControl alert = new AlertControl();
            alert.AllowHtmlText = true;
            alert.AutoHeight = true;
            alert.GetDesiredAlertFormWidth += alert_GetDesiredAlertFormWidth;

            string caption = "新商品增加成功";

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}<br>", product.Title.Truncate(30));
            sb.AppendFormat("{0} 价格： {1:C}", " ".PadLeft(10), product.Price);

            alert.Show(this, caption, sb.ToString(), GetAlertImage());
        }

        #endregion

        /// <summary>
        /// 根据URL创建合适的parser
        /// </summary>
        /// <param name="productUrl">产品URL地址</param>
        /// <returns>Parser</returns>
        IParser GetProductParser(string productUrl)
        {
            try
            {
                // Any exception from the factory is turned into null for AddProduct to handle.
                return ParserFactory.CreateParser(productUrl);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region 托盘事件
        /// <summary>
        /// 托盘双击打开窗口
        /// </summary>
        void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            ShowWindow();
        }

        void ShowWindow()
        {
            this.SuspendRedraw();
            try
            {
                // Restores from the minimized state the form was in when it went to the tray.
                this.WindowState = FormWindowState.Normal;
                if (IsBackground)
                {
                    // Cleared before showing, because the overridden SetVisibleCore hides the form
                    // while IsBackground is true.
                    IsBackground = false;
                    base.SetVisibleCore(true);
                    this.Visible = true;
                }
                else
                {
                    this.Show();
                }
                this.ShowInTaskbar = true;
            }
            finally
            {
                this.ResumeRedraw();
            }
        }

        /// <summary>
        /// 缩放窗口至托盘
        /// </summary>
        void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // The ShowInTaskbar test makes this act once per minimize, until ShowWindow sets
            // ShowInTaskbar back to true.
            if (this.WindowState == FormWindowState.Minimized && this.ShowInTaskbar)
            {
                this.Visible = false;
                this.ShowInTaskbar = false;
            }
        }



        void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            Application.Exit();
        }

        void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWindow();
        }

        private void QuickAdd()
        {
            // Clipboard text is used as the URL unchecked; AddProduct decides whether it is a
            // product page.
            string url = Clipboard.GetText();
            if (string.IsNullOrEmpty(url))
            {
                Utils.ShowMessage("请先复制商品的网站到剪贴板。");
            }
            else AddProduct(url, true);
        }

        #endregion

        private void mainDockManager_ActivePanelChanged(object sender, DevExpress.XtraBars.Docking.ActivePanelChangedEventArgs e)
        {
            // Builds the detail control on the first activation and fills it with the focused
            // product; after that OnProductChanged keeps it current.
            if(detailControl == null)
            {
                LoadDetailControl();
                detailControl.ShowPriceDetail( productGridView.GetRow(productGridView.FocusedRowHandle) as Product) ;
            }
        }



        private void quickAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickAdd();
        }

        private void quickaddbarLargeButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QuickAdd();
        }

        private void addbarLargeButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (AddProductForm f = new AddProductForm())
            {
                if(f.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's Product is appended to the grid and announced; the product
                    // service is not called here.
                    OnAddedProduct(f.Product);
                }
            }
        }

        private void iconbarStaticItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the studio's site from the toolbar's logo item.
            Utils.OpenAddress("http://www.qinghe-studio.example/?ref=pw");
        }

       
    }
}
