/*
 * Sets up the phone application. The constructor hooks the global unhandled-exception handler,
 * loads the XAML, and then creates a PhoneApplicationFrame for page-based navigation. The frame
 * only becomes RootVisual after its first Navigated event, and that handler then removes itself.
 * When a debugger is attached, navigation failures and unhandled exceptions break into it, the
 * frame-rate counter is shown, and idle detection is turned off.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;


namespace zaizaisuixinban
{
    public partial class App : Application
    {
        //手机应用程序框架
        public PhoneApplicationFrame RootFrame { get; private set; }

        //避免重复初始化
        private bool phoneApplicationInitialized = false;

        //构造函数
        public App()
        {
            //全局处理未捕获的异常。
            UnhandledException += Application_UnhandledException;

            //标准Silverlight初始化
            InitializeComponent();

            //特定于电话的初始化
            InitializePhoneApplication();
            // Both settings depend only on whether a debugger was attached when the constructor
            // ran, so a normal launch keeps the default counter and idle behaviour.
            if (Debugger.IsAttached)
            {
                //在调试时显示当前帧率计数器
                Current.Host.Settings.EnableFrameRateCounter = true;

                //防止空闲检测
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }
        //启动期间执行的代码（比如来自启动屏幕）
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // 应用程序被激活（置于前台）时执行的代码
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // 应用程序被停用（发送到后台）时执行的代码
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // 应用程序结束时执行的代码
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // 如果导航失败的话，则代码就会执行
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // Without a debugger nothing happens here, so the failure is left to the frame's
            // default handling.
            if (Debugger.IsAttached)
            {
                //导航失败时中断
                Debugger.Break();
            }
        }

        //代码执行未处理的异常
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // e.Handled is never set, so the exception stays unhandled after this method returns.
            if (Debugger.IsAttached)
            {
                //出现未处理的异常时中断
                Debugger.Break();
            }
        }

        #region 电话应用程序的初始化

        //避免重复初始化应用程序
        private void InitializePhoneApplication()
        {
            // Guards against a second call creating another frame and subscribing the handlers
            // twice.
            if (phoneApplicationInitialized)
                return;
            //使用帧来创建根可视对象，它是应用的根框架，可使其具备基于页的导航功能。
            RootFrame = new PhoneApplicationFrame();
            // RootVisual is deferred to the first completed navigation, so the frame is not shown
            // before a page has loaded.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            //处理导航故障
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            //确保未再次运行
            phoneApplicationInitialized = true;
        }

        //首次导航完成后将根框架设置为RootVisual
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            //设置相关属性
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            //删除此处理程序，因为它不再是必需的
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
        #endregion
    }
}
