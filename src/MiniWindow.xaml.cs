/*
 * A small draggable window that hosts a Windows Forms web browser, offers a search box with gray
 * placeholder text, and opens searches or the site in an external browser. The constructor wires
 * the button, drag, focus and close handlers. The Loaded handler sets the icon and builds the
 * browser, and closing runs the caller's callback. The placeholder string is repeated in the
 * constructor and in the focus and search handlers, so all copies must match exactly.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using Solredex.CC.DigitalHelper;
using Solredex.CC.AppResource;
using System.IO;
using System.Windows.Forms;

namespace Solredex.CC.Mini
{
    /// <summary>
    /// MiniWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MiniWindow : Window
    {
        #region 公共变量
        /// <summary>
        /// 关闭窗口后的回调
        /// </summary>
        public delegate void CloseMini();//事件委托
        /// <summary>
        /// Invoked from MiniWindow_Closed without a null check, so the owner has to assign it
        /// before this window closes.
        /// </summary>
        public CloseMini delegateCloseMini;//委托名称
        #endregion
        #region 构造函数
        public MiniWindow()
        {
            InitializeComponent();
            // Loaded fires once the window is laid out, so the icon and the hosted browser are
            // created there rather than in the constructor.
            this.Loaded += new RoutedEventHandler(MiniWindow_Loaded);//窗体加载后
            //初始化事件
            this.bnt_Minimize.Click += new RoutedEventHandler(bnt_Minimize_Click);
            this.bnt_Close.Click += new RoutedEventHandler(bnt_Close_Click);
            this.Closed += new EventHandler(MiniWindow_Closed);
            this.MouseDown += new MouseButtonEventHandler(MiniWindow_MouseDown);
            this.txt_LikeSelect.GotFocus += new RoutedEventHandler(txt_LikeSelect_GotFocus);
            this.txt_LikeSelect.LostFocus += new RoutedEventHandler(txt_LikeSelect_LostFocus);
            //初始化值
            this.txt_LikeSelect.Text = "请输入要搜索的内容";
            // The gray brush marks the placeholder state, and GotFocus switches the text back to
            // black.
            this.txt_LikeSelect.Foreground = new SolidColorBrush(Colors.Gray);
        }
        #endregion
        #region 事件执行
        /// <summary>
        /// 加载窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiniWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //设置图标
            MemoryStream logo = new MemoryStream();
            // The logo resource is written into a memory stream, which is passed with this window
            // to ImageConvert.SetWindowIcon.
            AppResource.Properties.Resources.Logo.Save(logo);
            ImageConvert.SetWindowIcon(this,logo);
            //初始化webbrowser
            System.Windows.Forms.WebBrowser myweb = new System.Windows.Forms.WebBrowser();
            myweb.Navigate(new Uri("http://mini.sitehost.example/"));
            myweb.IsWebBrowserContextMenuEnabled = false;//禁用右键菜单
            // Making the browser the child of winhost places the Windows Forms control inside the
            // WPF layout.
            this.winhost.Child = myweb;
        }
        /// <summary>
        /// 按下拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiniWindow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left button is down, so other
            // buttons are ignored here.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
        /// <summary>
        /// 失去焦点设置默认灰色文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_LikeSelect_LostFocus(object sender, RoutedEventArgs e)
        {
             //判断没有任何输入则显示默系信息
            if (string.IsNullOrEmpty(this.txt_LikeSelect.Text.Trim()))
            {
                //初始化值
                this.txt_LikeSelect.Text = "请输入要搜索的内容";                
            }
            //初始化值
            this.txt_LikeSelect.Foreground = new SolidColorBrush(Colors.Gray);
        }
        /// <summary>
        /// 获取焦点，去掉默认灰色文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_LikeSelect_GotFocus(object sender, RoutedEventArgs e)
        {
            //判断当前为灰色文字则去之
            if (this.txt_LikeSelect.Text.Trim() == "请输入要搜索的内容")
            {
                // The text is compared after trimming, so the placeholder is also cleared when it
                // has surrounding spaces.
                this.txt_LikeSelect.Text= "";              
            }
            //初始化值
            this.txt_LikeSelect.Foreground= new SolidColorBrush(Colors.Black);
        }
        /// <summary>
        /// 模糊搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bnt_LikeSelect_Click(object sender, RoutedEventArgs e)
        {
            // Both empty input and the untouched placeholder are rejected. For example, "  a b "
            // is trimmed to "a b" and then escaped to "a%20b".
            if (!string.IsNullOrEmpty(this.txt_LikeSelect.Text.Trim()) && this.txt_LikeSelect.Text.Trim()!="请输入要搜索的内容")
            {
                // Escaping keeps characters such as spaces or ampersands in the query from
                // breaking the URL's parameters.
                Help.ShowHelp(null, string.Format("http://www.sitehost.example/index.php?q={0}&key=1&m=search&c=index&a=init&typeid=1&siteid=1", Uri.EscapeDataString(this.txt_LikeSelect.Text.Trim())));
            }
        }
        /// <summary>
        /// 网站链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Starting a process with a URL hands it to the system's default browser.
            System.Diagnostics.Process.Start("http://www.sitehost.example");//启动网页
        }
        /// <summary>
        /// 关闭窗口事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bnt_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 最小化窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bnt_Minimize_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }
        /// <summary>
        /// 窗口关闭后重置最小化窗口为显示状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiniWindow_Closed(object sender, EventArgs e)
        {
            // The owner's callback runs only after the window has actually closed, whether it was
            // closed by the close button or another way.
            delegateCloseMini();//重置最小化窗口
        }

        #endregion
    }
}
