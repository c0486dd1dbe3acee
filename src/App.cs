/*
 * Starts the WPF application with a mini window as its main window, and shuts the application down
 * once that window calls its close delegate.
 */
using System;
using System.Windows;

namespace Solredex.CC.Mini
{
    /// <summary>
    /// 程序入口
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// 打开迷你窗口，关闭后退出程序
        /// </summary>
        [STAThread]
        public static void Main()
        {
            App app = new App();
            MiniWindow mini = new MiniWindow();
            mini.delegateCloseMini = app.Shutdown;//关闭迷你窗口后退出程序
            // Run shows the window and blocks until Shutdown is called.
            app.Run(mini);
        }
    }
}
