/*
 * The main ribbon window, built as a partial class. Its constructor reads five integer settings
 * from EmbeddedPayload and creates the tray icon, four child forms and the delayed-load queue. It
 * then runs the setup calls in a fixed order while a SplashScreenController is held. Static
 * properties share two form references across all instances, and two boolean properties compare
 * singleton instances by reference.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// 水晶炼金主窗体
    /// </summary>
    public sealed partial class MainRibbonForm : RibbonForm
    {
        #region 字段成员

        /// <summary>
        /// 科量计算窗体
        /// </summary>
        private static MainForm2 calculatorForm;
        /// <summary>
        /// Static like calculatorForm, so every instance of this window sees the same reference,
        /// which is read and set through DxForm.
        /// </summary>
        private static MainRibbonForm2 dxForm;
        private int pendingCount = 0;
        /// <summary>
        /// 窗口句柄
        /// </summary>
        private IntPtr savedHandle = IntPtr.Zero;
        private bool isLoaded = false;
        /// <summary>
        /// Being a HashSet, adding a file name that is already present leaves the set unchanged, so
        /// each name is kept at most once.
        /// </summary>
        private HashSet<string> recentFileNames = new HashSet<string>();
        /// <summary>
        /// IPC 通讯通道
        /// </summary>
        private static System.Runtime.Remoting.Channels.Ipc.IpcChannel ipcChannel;
        private DevExpress.XtraBars.BarButtonItem newButton;
        private DevExpress.XtraBars.BarButtonItem openButton;
        private DevExpress.XtraBars.BarButtonItem printItem;
        private DevExpress.XtraBars.BarButtonItem exportItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage viewPage;
        private DevExpress.XtraBars.Ribbon.RibbonPage filePage;
        private DevExpress.XtraBars.Ribbon.BackstageViewControl backstageView;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageClient;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageTab;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageSeparatorTop;
        private DevExpress.XtraBars.BarButtonItem closeButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageSaveButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstagePrintButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageExportButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageSeparatorMiddle;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageOptionsButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageHelpButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageSeparatorBottom;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageAboutButton;
        private DevExpress.XtraBars.Ribbon.RecentItemControl recentItemControl;
        private DevExpress.XtraBars.Ribbon.RecentStackPanel recentPanel;
        private DevExpress.XtraBars.BarButtonItem deleteItem;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageNewButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem aboutButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator backstageSeparatorRecent;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageCloseButton;
        private DevExpress.XtraBars.BarButtonItem undoButton;
        private DevExpress.XtraBars.BarButtonItem redoButton;
        private DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator ribbonSeparator;
        private DevExpress.XtraBars.Ribbon.BackstageViewButtonItem backstageLinkButton;
        private DevExpress.XtraBars.BarButtonItem copyItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup calculatorGroup;
        private DevExpress.XtraBars.BarButtonItem addButton;
        private DevExpress.XtraBars.BarButtonItem cutItem;
        private DevExpress.XtraBars.BarButtonItem multiplyButton;
        private DevExpress.XtraBars.BarButtonItem divideButton;
        private DevExpress.XtraBars.BarStaticItem statusLabel;
        private DevExpress.XtraBars.Ribbon.RibbonPage editPage;
        private DevExpress.XtraBars.BarButtonItem cutButton;
        private DevExpress.XtraBars.BarButtonItem copyButton;
        private DevExpress.XtraBars.BarButtonItem filterItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup editGroup;
        private DevExpress.XtraBars.BarStaticItem clockLabel;
        private DevExpress.XtraBars.BarButtonItem aboutButton2;

        /// <summary>
        /// These four child forms are created in the constructor before the setup calls run, so
        /// they are never null during setup.
        /// </summary>
        private ItemTreeForm mainView;
        private TreeListForm2 commandRouter;
        private MemoForm pageManager;
        private SpreadsheetForm2 currentItem;

        /// <summary>
        /// Starts at zero.
        /// </summary>
        private int lastIndex = 0;

        private SpreadsheetForm3 fourthChildForm;

        private WorkbookDialog fifthChildForm;

        /// <summary>
        /// 窗体通知图标
        /// </summary>
        private NotifyIcon trayIcon;

        private string cacheKey = "";
        private int historyLimit;
        private int fontSize;
        private int maxItems;
        private int pageLimit;
        private AlignmentLabels settings;
        /// <summary>
        /// Set in the constructor from the first payload value, and true for any non-zero value,
        /// not just 1.
        /// </summary>
        private bool isDebugMode;

        /// <summary>
        /// 延时装载队列
        /// </summary>
        private Queue<Tuple<ParameterizedThreadStart, Object>> pendingActions;

        private IContainer components;
        private RibbonControl ribbonControl;
        private RibbonStatusBar statusBar;
        private RibbonPage homePage;
        private RibbonPageGroup clipboardGroup;
        private MdiTabManager shortcutHandler;

        #endregion 字段成员

        #region 属性

        /// <summary>
        /// Computed on every access, so each read calls InstanceHolder007.GetInstance again and
        /// nothing is cached in this class.
        /// </summary>
        public Localizer Context => InstanceHolder007.GetInstance();

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public MainRibbonForm()
        {
            isDebugMode = EmbeddedPayload.ReadInt32(79896) != 0;
            // Each of these reads uses an offset four past the previous one, the size of an Int32,
            // and stores the value as read without a range check.
            historyLimit = EmbeddedPayload.ReadInt32(79900);
            fontSize = EmbeddedPayload.ReadInt32(79904);
            maxItems = EmbeddedPayload.ReadInt32(79908);
            pageLimit = EmbeddedPayload.ReadInt32(79912);

            // Created before the splash block, so it already exists when the setup methods below
            // run.
            settings = new AlignmentLabels();

            trayIcon = new NotifyIcon();
            mainView = new ItemTreeForm();
            commandRouter = new TreeListForm2();
            pageManager = new MemoForm();
            currentItem = new SpreadsheetForm2();
            // Created empty here, before the setup calls, so the queue already exists when they
            // run.
            pendingActions = new Queue<Tuple<ParameterizedThreadStart, object>>();

            // The using block disposes the controller once the last call returns, and also if any
            // of the calls throws.
            using (SplashScreenController x = new SplashScreenController())
            {
                // Runs before the ribbon is built. BuildRibbon, InitializeMainForm,
                // InitializeRibbon and CheckForUpdate then run in that order, each after the
                // previous one returns.
                x.TryInitializeFallback();
                BuildRibbon();
                InitializeMainForm();
                InitializeRibbon();
                CheckForUpdate();
            }
        }

        #endregion 构造函数

        /// <summary>
        /// Backed by a static field, so the value is shared by all instances. Because the class is
        /// sealed, the protected setter can only be used from inside this class.
        /// </summary>
        public static MainForm2 CalcForm { get => calculatorForm; protected set => calculatorForm = value; }
        public static MainRibbonForm2 DxForm { get => dxForm; protected set => dxForm = value; }

        /// <summary>
        /// Both sides are cast to object, so this is a reference comparison and any == operator
        /// defined on those types is bypassed. It is true only when AmberShelf.GetInstance for this
        /// window returns the exact instance that Marker034.GetInstance returns.
        /// </summary>
        public bool IsCalculatorOpen => (object)AmberShelf.GetInstance(this) == (object)Marker034.GetInstance();

        /// <summary>
        /// Same reference comparison as IsCalculatorOpen, but against AppSession.GetInstance. Both
        /// properties call GetInstance afresh on each read, so the result can change between reads.
        /// </summary>
        public bool IsDxFormOpen => (object)AmberShelf.GetInstance(this) == (object)AppSession.GetInstance();
    }
}
